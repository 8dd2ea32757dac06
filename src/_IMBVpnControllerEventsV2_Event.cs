/*
 * Lets .NET code subscribe to the V2 source interface; the runtime routes
 * SystemIPAddressChangedCallback handlers through the named event provider.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnControllerEventsV2), typeof(_IMBVpnControllerEventsV2_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnControllerEventsV2_Event
{
    event _IMBVpnControllerEventsV2_SystemIPAddressChangedCallbackEventHandler SystemIPAddressChangedCallback;
}
