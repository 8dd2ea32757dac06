/*
 * Declares a seventh dispatch callback interface, under its own GUID, that reports a change of VPN
 * driver type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("94CF5AC6-BF08-45C1-B6B6-2E795C2B032D")]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Naming Styles", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1201:Use method chaining.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1155:Use StringComparison when comparing strings.", Justification = "Generated code")]
public interface _IMBVpnControllerEventsV7
{
    /// <summary>
    /// The driver type crosses as the _DrasaVikDriverType enum, so the handler receives the value
    /// without any string conversion.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void VPNDriverTypeChangedCallback([In] _DrasaVikDriverType driverType);
}
