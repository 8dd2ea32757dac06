/*
 * Declares a COM interface with no members of its own, deriving from IMBVpnLicenseControllerV3
 * under a new Guid.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop
{
	[Guid("F44415FD-2E80-4102-82EB-3CF403FAAD7D")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IMBVpnLicenseControllerV4 : IMBVpnLicenseControllerV3
	{
	}
}
