/*
 * Event view of the V9 source interface; ReconnectScheduledCallback handlers are added and removed
 * through the event provider named in the attribute.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnControllerEventsV9), typeof(_IMBVpnControllerEventsV9_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnControllerEventsV9_Event
{
    event _IMBVpnControllerEventsV9_ReconnectScheduledCallbackEventHandler ReconnectScheduledCallback;
}
