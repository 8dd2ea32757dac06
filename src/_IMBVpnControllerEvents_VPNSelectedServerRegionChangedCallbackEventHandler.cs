/*
 * Handler type for a region change: three strings arriving as BSTRs (ID, country, city), then
 * longitude and latitude as doubles.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnControllerEvents_VPNSelectedServerRegionChangedCallbackEventHandler([In][MarshalAs(UnmanagedType.BStr)] string pID, [In][MarshalAs(UnmanagedType.BStr)] string pCountry, [In][MarshalAs(UnmanagedType.BStr)] string pCity, [In] double pServerRegionLongitude, [In] double pServerRegionLatitude);
