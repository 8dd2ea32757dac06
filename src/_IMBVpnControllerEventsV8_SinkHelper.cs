/*
 * Implements two callbacks for COM, the insecure network auto-connect setting change and the
 * auto-connect notification, and forwards each argument to its own delegate. A callback whose
 * delegate is null returns without doing anything, so a sink can carry one delegate and ignore the
 * other event.
 */
namespace Draberia.Vpn.Interop;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IMBVpnControllerEventsV8_SinkHelper : _IMBVpnControllerEventsV8
{
    public _IMBVpnControllerEventsV8_AutoConnectInsecureNetworksSettingsChangedCallbackEventHandler m_AutoConnectInsecureNetworksSettingsChangedCallbackDelegate;
    public _IMBVpnControllerEventsV8_AutoConnectNotificationCallbackEventHandler m_AutoConnectNotificationCallbackDelegate;
    /// <summary>
    /// Stays 0 until whoever registers the sink stores the Advise cookie here.
    /// </summary>
    public int m_dwCookie;

    public void AutoConnectInsecureNetworksSettingsChangedCallback(bool newVal)
    {
      if (m_AutoConnectInsecureNetworksSettingsChangedCallbackDelegate != null)
        m_AutoConnectInsecureNetworksSettingsChangedCallbackDelegate(newVal);
      return;
    }
    public void AutoConnectNotificationCallback(_DrasaVikAutoConnectReason reason)
    {
      if (m_AutoConnectNotificationCallbackDelegate != null)
        m_AutoConnectNotificationCallbackDelegate(reason);
      return;
    }

    internal _IMBVpnControllerEventsV8_SinkHelper()
    {
      m_dwCookie = 0;
      m_AutoConnectInsecureNetworksSettingsChangedCallbackDelegate = null;
      m_AutoConnectNotificationCallbackDelegate = null;
    }
}
