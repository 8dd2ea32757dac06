/*
 * Handler type mirroring VPNConnectionRulesListChangedCallback, taking the rules as a single
 * string; not visible to COM.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnControllerEventsV5_VPNConnectionRulesListChangedCallbackEventHandler([In][MarshalAs(UnmanagedType.BStr)] string pRulesJSON);
