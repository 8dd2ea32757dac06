/*
 * Event view of the V2 service source interface; the service controller stub forwards its
 * ServiceAutoStartChangedCallback accessors to this interface's event provider.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnServiceControllerEventsV2), typeof(_IMBVpnServiceControllerEventsV2_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnServiceControllerEventsV2_Event
{
    event _IMBVpnServiceControllerEventsV2_ServiceAutoStartChangedCallbackEventHandler ServiceAutoStartChangedCallback;
}
