/*
 * Declares a fifth dispatch callback interface whose only method announces that the connection
 * rules list changed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("65AEA497-9367-4221-BCC9-5D7582851572")]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Naming Styles", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1201:Use method chaining.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1155:Use StringComparison when comparing strings.", Justification = "Generated code")]
public interface _IMBVpnControllerEventsV5
{
    /// <summary>
    /// The whole list arrives as one BSTR string rather than a collection, so the handler receives
    /// it as text to read itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void VPNConnectionRulesListChangedCallback([In][MarshalAs(UnmanagedType.BStr)] string pRulesJSON);
}
