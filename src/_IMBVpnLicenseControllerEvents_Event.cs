/*
 * Event view of the licence source interface: each of its three events mirrors one callback with
 * the same arguments. Subscription runs through the named event provider, which the licence
 * controller stub's event accessors also use.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComEventInterface(typeof(_IMBVpnLicenseControllerEvents), typeof(_IMBVpnLicenseControllerEvents_EventProvider))]
[ComVisible(false)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IMBVpnLicenseControllerEvents_Event
{
    event _IMBVpnLicenseControllerEvents_LicenseStateChangedEventHandler LicenseStateChanged;
    event _IMBVpnLicenseControllerEvents_LicenseConfigChangedEventHandler LicenseConfigChanged;
    event _IMBVpnLicenseControllerEvents_LicenseProcessingErrorEventHandler LicenseProcessingError;
}
