/*
 * Declares a third dispatch callback interface, identified by its own GUID, for one notification
 * that the DNS server override changed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("CDC828E3-51D6-4A9B-A553-7D52E44848EB")]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Naming Styles", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1201:Use method chaining.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1155:Use StringComparison when comparing strings.", Justification = "Generated code")]
public interface _IMBVpnControllerEventsV3
{
    /// <summary>
    /// The new value crosses as one BSTR; a null or empty string reaches the handler unchanged,
    /// since the declaration adds no check.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void DNSServerOverrideChangedCallback([In][MarshalAs(UnmanagedType.BStr)] string newVal);
}
