namespace Draberia.Vpn.Interop;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IMBVpnControllerEventsV6_SinkHelper : _IMBVpnControllerEventsV6
{
    public _IMBVpnControllerEventsV6_VPNSelectedServerRegionChangedCallbackV2EventHandler m_VPNSelectedServerRegionChangedCallbackV2Delegate;
    public int m_dwCookie;

    public void VPNSelectedServerRegionChangedCallbackV2(_DrasaVikConnectionMode connection_mode, string selected_server_region, string selected_server_country)
    {
      if (m_VPNSelectedServerRegionChangedCallbackV2Delegate != null)
        m_VPNSelectedServerRegionChangedCallbackV2Delegate(connection_mode, selected_server_region, selected_server_country);
      return;
    }

    internal _IMBVpnControllerEventsV6_SinkHelper()
    {
      m_dwCookie = 0;
      m_VPNSelectedServerRegionChangedCallbackV2Delegate = null;
    }
}
