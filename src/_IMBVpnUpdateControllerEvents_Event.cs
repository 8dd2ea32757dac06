/*
 * Event view of the update source interface: its six events match the six callbacks one for one
 * with identical arguments. Handlers are added through these events, and the runtime's event
 * provider advises the sink that receives the native calls.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnUpdateControllerEvents), typeof(_IMBVpnUpdateControllerEvents_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnUpdateControllerEvents_Event
{
    event _IMBVpnUpdateControllerEvents_ConfigurationChangedEventHandler ConfigurationChanged;
    event _IMBVpnUpdateControllerEvents_UpdateProgressEventHandler UpdateProgress;
    event _IMBVpnUpdateControllerEvents_ControllerStateEventHandler ControllerState;
    event _IMBVpnUpdateControllerEvents_UpdateAvailableEventHandler UpdateAvailable;
    event _IMBVpnUpdateControllerEvents_UpdateDownloadedEventHandler UpdateDownloaded;
    event _IMBVpnUpdateControllerEvents_UpdateAppliedEventHandler UpdateApplied;
}
