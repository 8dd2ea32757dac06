/*
 * Event view of the V7 source interface; VPNDriverTypeChangedCallback handlers are added and
 * removed through the event provider named in the attribute.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnControllerEventsV7), typeof(_IMBVpnControllerEventsV7_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnControllerEventsV7_Event
{
    event _IMBVpnControllerEventsV7_VPNDriverTypeChangedCallbackEventHandler VPNDriverTypeChangedCallback;
}
