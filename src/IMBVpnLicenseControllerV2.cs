/*
 * Declares a COM interface with no members, usable only to check whether an object supports its
 * Guid.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop
{
	[Guid("558339B5-6047-453F-A6FD-29E807067126")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IMBVpnLicenseControllerV2
	{
	}
}
