/*
 * Event view of the V6 source interface; VPNSelectedServerRegionChangedCallbackV2 handlers are
 * added and removed through the event provider named in the attribute.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnControllerEventsV6), typeof(_IMBVpnControllerEventsV6_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnControllerEventsV6_Event
{
    event _IMBVpnControllerEventsV6_VPNSelectedServerRegionChangedCallbackV2EventHandler VPNSelectedServerRegionChangedCallbackV2;
}
