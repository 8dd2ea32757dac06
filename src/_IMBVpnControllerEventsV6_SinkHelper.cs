/*
 * Receives the region change callback from COM and passes the mode and both strings unchanged to
 * the stored delegate, or ignores the call if none is set. m_dwCookie holds the Advise cookie that
 * is used for Unadvise.
 */
namespace Draberia.Vpn.Interop;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IMBVpnControllerEventsV6_SinkHelper : _IMBVpnControllerEventsV6
{
    public _IMBVpnControllerEventsV6_VPNSelectedServerRegionChangedCallbackV2EventHandler m_VPNSelectedServerRegionChangedCallbackV2Delegate;
    public int m_dwCookie;

    public void VPNSelectedServerRegionChangedCallbackV2(_DrasaVikConnectionMode connectionMode, string pRegionID, string pEntryRegionID)
    {
      if (m_VPNSelectedServerRegionChangedCallbackV2Delegate != null)
        m_VPNSelectedServerRegionChangedCallbackV2Delegate(connectionMode, pRegionID, pEntryRegionID);
      return;
    }

    internal _IMBVpnControllerEventsV6_SinkHelper()
    {
      m_dwCookie = 0;
      m_VPNSelectedServerRegionChangedCallbackV2Delegate = null;
    }
}
