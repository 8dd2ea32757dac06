/*
 * Declares an eighth dispatch callback interface with two auto-connect notifications: one for the
 * insecure-networks setting and one that carries an auto-connect reason.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("DD0E3B5E-24E2-4529-9C1A-18A948D455A2")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Naming Styles", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1201:Use method chaining.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1155:Use StringComparison when comparing strings.", Justification = "Generated code")]
public interface _IMBVpnControllerEventsV8
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void AutoConnectInsecureNetworksSettingsChangedCallback([In] bool newVal);
    /// <summary>
    /// Although named newVal, this parameter is a _DrasaVikAutoConnectReason enum, unlike the
    /// boolean newVal in the callback above.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void AutoConnectNotificationCallback([In] _DrasaVikAutoConnectReason newVal);
}
