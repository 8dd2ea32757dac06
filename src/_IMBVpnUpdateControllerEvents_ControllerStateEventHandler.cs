/*
 * Handler type receiving the update controller's new state, Stopped to Updating.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnUpdateControllerEvents_ControllerStateEventHandler([In] _DrasaVikUpdateControllerState state);
