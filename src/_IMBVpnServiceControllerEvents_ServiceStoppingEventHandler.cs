/*
 * Parameterless handler; the stub raises it first in Stop, before stopping its controllers.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnServiceControllerEvents_ServiceStoppingEventHandler();
