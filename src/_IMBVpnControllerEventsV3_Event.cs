/*
 * Event view of the V3 source interface; DNSServerOverrideChangedCallback handlers are added and
 * removed through the event provider named in the attribute.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnControllerEventsV3), typeof(_IMBVpnControllerEventsV3_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnControllerEventsV3_Event
{
    event _IMBVpnControllerEventsV3_DNSServerOverrideChangedCallbackEventHandler DNSServerOverrideChangedCallback;
}
