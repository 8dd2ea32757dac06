/*
 * Declares a ninth dispatch callback interface whose only method reports that a reconnect has been
 * scheduled.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[Guid("7FED3B2E-CF81-4871-9C29-F3E3B7E2FDB0")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Naming Styles", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1201:Use method chaining.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1155:Use StringComparison when comparing strings.", Justification = "Generated code")]
public interface _IMBVpnControllerEventsV9
{
    /// <summary>
    /// The scheduled value is a 64-bit unsigned integer, so a handler that stores it in a signed or
    /// 32-bit field must convert it with care to avoid truncation.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void ReconnectScheduledCallback([In] ulong tickCountScheduled);
}
