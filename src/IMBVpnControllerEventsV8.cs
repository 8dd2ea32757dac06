/*
 * Declares a COM dispatch interface with two void methods. DispId 1 takes a boolean and DispId 2
 * takes an auto-connect reason enum, both as in-parameters.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("633177ED-3682-4BC8-AEC2-14DD29DDD983")]
public interface IMBVpnControllerEventsV8
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void AutoConnectInsecureNetworksSettingsChangedCallback([In] bool newVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    void AutoConnectNotificationCallback([In] _DrasaVikAutoConnectReason newVal);
}
