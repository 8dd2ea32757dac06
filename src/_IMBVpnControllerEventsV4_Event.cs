/*
 * Event view of the V4 source interface; handlers for both events, auto-connect and kill-switch
 * changes, go through the one event provider named in the attribute.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnControllerEventsV4), typeof(_IMBVpnControllerEventsV4_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnControllerEventsV4_Event
{
    event _IMBVpnControllerEventsV4_AutoConnectChangedCallbackEventHandler AutoConnectChangedCallback;
    event _IMBVpnControllerEventsV4_KillSwitchSettingChangedCallbackEventHandler KillSwitchSettingChangedCallback;
}
