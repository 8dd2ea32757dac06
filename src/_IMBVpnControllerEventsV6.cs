/*
 * Declares a sixth dispatch callback interface with a second form of the selected-region
 * notification, which sends identifiers instead of the names and coordinates used by the first
 * interface.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("3B401CDA-BD97-48ED-BA3A-014CD595EF36")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Naming Styles", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1201:Use method chaining.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1155:Use StringComparison when comparing strings.", Justification = "Generated code")]
public interface _IMBVpnControllerEventsV6
{
    /// <summary>
    /// Besides the region identifier, it sends an entry region identifier and the connection mode
    /// enum, both passed as given by the COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void VPNSelectedServerRegionChangedCallbackV2([In] _DrasaVikConnectionMode connectionMode, [In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [In][MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);
}
