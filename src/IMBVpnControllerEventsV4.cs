/*
 * Declares a COM dispatch interface with two void methods, DispIds 1 and 2, each taking one
 * boolean. Its GUID keeps it distinct from the other event interfaces.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("4187A96B-E7F5-43A1-BC41-238256C0D49D")]
public interface IMBVpnControllerEventsV4
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void AutoConnectChangedCallback([In] bool newVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    void KillSwitchSettingChangedCallback([In] bool newVal);
}
