/*
 * Adds a second dispatch callback interface, with its own GUID, for a single notification that a
 * system IP address changed. Its DispId starts again at 1 because dispatch identifiers are scoped
 * to each interface.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("FE929F15-C227-4E89-B6F2-7C2603AF3743")]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Naming Styles", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1201:Use method chaining.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1155:Use StringComparison when comparing strings.", Justification = "Generated code")]
public interface _IMBVpnControllerEventsV2
{
    /// <summary>
    /// The address type arrives as an enum, and the new value as a BSTR string rather than a parsed
    /// address.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void SystemIPAddressChangedCallback([In] _DrasaVikIPAddressType ipAddressType, [In][MarshalAs(UnmanagedType.BStr)] string newVal);
}
