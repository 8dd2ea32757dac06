/*
 * Event view of the V8 source interface; handlers for both events, the insecure-network settings
 * change and the auto-connect notification, go through the one event provider named in the
 * attribute.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnControllerEventsV8), typeof(_IMBVpnControllerEventsV8_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnControllerEventsV8_Event
{
    event _IMBVpnControllerEventsV8_AutoConnectInsecureNetworksSettingsChangedCallbackEventHandler AutoConnectInsecureNetworksSettingsChangedCallback;
    event _IMBVpnControllerEventsV8_AutoConnectNotificationCallbackEventHandler AutoConnectNotificationCallback;
}
