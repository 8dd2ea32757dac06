/*
 * Event view of the V5 source interface; VPNConnectionRulesListChangedCallback handlers are added
 * and removed through the event provider named in the attribute.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnControllerEventsV5), typeof(_IMBVpnControllerEventsV5_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnControllerEventsV5_Event
{
    event _IMBVpnControllerEventsV5_VPNConnectionRulesListChangedCallbackEventHandler VPNConnectionRulesListChangedCallback;
}
