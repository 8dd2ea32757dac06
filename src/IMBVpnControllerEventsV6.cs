/*
 * Declares a one-method COM dispatch interface that passes a connection-mode enum and two region
 * id BSTRs. Its GUID and DispId 1 bind it on the COM side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("6BD83783-B63B-439D-A4B4-59C567487BF2")]
public interface IMBVpnControllerEventsV6
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void VPNSelectedServerRegionChangedCallbackV2([In] _DrasaVikConnectionMode connectionMode, [In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [In][MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);
}
