/*
 * Declares a one-method COM dispatch interface whose single in-argument is one BSTR, received as
 * managed text that this declaration does not parse.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("892BD056-D541-4554-A788-3C34445C075D")]
public interface IMBVpnControllerEventsV5
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void VPNConnectionRulesListChangedCallback([In][MarshalAs(UnmanagedType.BStr)] string pRulesJSON);
}
