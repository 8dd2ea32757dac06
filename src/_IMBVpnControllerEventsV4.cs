/*
 * Declares a fourth dispatch callback interface carrying two boolean setting notifications,
 * auto-connect and kill switch, each with its own DispId within this interface.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("ECD20313-8A7B-4B9F-A7F7-DC0376926AB6")]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Naming Styles", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1201:Use method chaining.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1155:Use StringComparison when comparing strings.", Justification = "Generated code")]
public interface _IMBVpnControllerEventsV4
{
    /// <summary>
    /// Both callbacks pass only the new value, so a sink that needs the previous setting must keep
    /// it itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void AutoConnectChangedCallback([In] bool newVal);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void KillSwitchSettingChangedCallback([In] bool newVal);
}
