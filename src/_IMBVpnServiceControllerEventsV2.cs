/*
 * Separate dispatch source interface with its own GUID and a single callback, DispId 1, carrying
 * the new auto-start flag. Its sinks are advised on a connection point of their own.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("DADF3364-AABF-4D97-B030-1F8B3D82C8B4")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
public interface _IMBVpnServiceControllerEventsV2
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void ServiceAutoStartChangedCallback([In] bool newValue);
}
