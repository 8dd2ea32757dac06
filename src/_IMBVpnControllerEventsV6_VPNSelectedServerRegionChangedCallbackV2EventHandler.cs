/*
 * Handler type whose three parameters, a connection mode enum and two BSTR identifiers, match
 * VPNSelectedServerRegionChangedCallbackV2 in order; hidden from COM.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnControllerEventsV6_VPNSelectedServerRegionChangedCallbackV2EventHandler([In] _DrasaVikConnectionMode connectionMode, [In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [In][MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);
