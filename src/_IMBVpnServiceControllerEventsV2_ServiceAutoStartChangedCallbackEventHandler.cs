/*
 * Handler type receiving the new service auto-start flag.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnServiceControllerEventsV2_ServiceAutoStartChangedCallbackEventHandler([In] bool newValue);
