/*
 * Event view of the four service callbacks: adding a handler makes the named event provider advise
 * a sink on the connection point of the source interface, and that sink turns each callback into a
 * call to the matching event.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnServiceControllerEvents), typeof(_IMBVpnServiceControllerEvents_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnServiceControllerEvents_Event
{
    event _IMBVpnServiceControllerEvents_ServiceStoppingEventHandler ServiceStopping;
    event _IMBVpnServiceControllerEvents_LogLevelChangedEventHandler LogLevelChanged;
    event _IMBVpnServiceControllerEvents_LogFileChangedEventHandler LogFileChanged;
    event _IMBVpnServiceControllerEvents_ShutdownUIEventHandler ShutdownUI;
}
