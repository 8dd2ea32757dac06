/*
 * Receives the two callbacks from the COM event source and forwards each to its delegate when one
 * is set; otherwise the callback does nothing. The attributes give COM no class interface and hide
 * the class in type libraries.
 */
namespace Draberia.Vpn.Interop;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IMBVpnControllerEventsV4_SinkHelper : _IMBVpnControllerEventsV4
{
    public _IMBVpnControllerEventsV4_AutoConnectChangedCallbackEventHandler m_AutoConnectChangedCallbackDelegate;
    public _IMBVpnControllerEventsV4_KillSwitchSettingChangedCallbackEventHandler m_KillSwitchSettingChangedCallbackDelegate;
    /// <summary>
    /// Cookie returned by Advise, which the provider later passes to Unadvise. It stays 0 until
    /// Advise returns.
    /// </summary>
    public int m_dwCookie;

    public void AutoConnectChangedCallback(bool newVal)
    {
      if (m_AutoConnectChangedCallbackDelegate != null)
        m_AutoConnectChangedCallbackDelegate(newVal);
      return;
    }
    public void KillSwitchSettingChangedCallback(bool newVal)
    {
      if (m_KillSwitchSettingChangedCallbackDelegate != null)
        m_KillSwitchSettingChangedCallbackDelegate(newVal);
      return;
    }

    internal _IMBVpnControllerEventsV4_SinkHelper()
    {
      m_dwCookie = 0;
      m_AutoConnectChangedCallbackDelegate = null;
      m_KillSwitchSettingChangedCallbackDelegate = null;
    }
}
