/*
 * Handler type for an update option change; value is marshalled as a VARIANT object.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnUpdateControllerEvents_ConfigurationChangedEventHandler([In] _DrasaVikUpdateConfigOptions option, [In][MarshalAs(UnmanagedType.Struct)] object value);
