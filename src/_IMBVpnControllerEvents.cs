/*
 * Declares the dispatch-only callback interface through which the VPN controller reports
 * connection state, selected region, region list changes and two setting changes to a managed
 * sink. Each method is invoked through IDispatch by its DispId, so numbers, parameter order and
 * types must stay as declared.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

/// <summary>
/// The Guid is the interface identifier that a connection point matches against;
/// InterfaceIsIDispatch means callbacks arrive through Invoke rather than a vtable.
/// </summary>
[ComImport]
[Guid("6E479C0F-D2AE-4F69-A69A-3AEF5ED4FA3F")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Naming Styles", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1201:Use method chaining.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1155:Use StringComparison when comparing strings.", Justification = "Generated code")]
public interface _IMBVpnControllerEvents
{
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void VPNConnectionStateChangedCallback([In] _DrasaVikConnectionState newState, [In] _DrasaVikStatusCode statusCode);
    /// <summary>
    /// Region coordinates arrive as doubles and the three region strings as BSTRs. PreserveSig
    /// keeps each callback's signature as declared, with no HRESULT-to-exception translation.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void VPNSelectedServerRegionChangedCallback([In][MarshalAs(UnmanagedType.BStr)] string pID, [In][MarshalAs(UnmanagedType.BStr)] string pCountry, [In][MarshalAs(UnmanagedType.BStr)] string pCity, [In] double pServerRegionLongitude, [In] double pServerRegionLatitude);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    void VPNServerRegionListChangedCallback();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    void AllowLocalTrafficSettingChangedCallback([In] bool newValue);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(5)]
    void AllowIpv6SettingChangedCallback([In] bool newValue);
}
