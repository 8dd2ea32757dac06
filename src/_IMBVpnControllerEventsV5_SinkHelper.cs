/*
 * Implements the rules list callback for COM and forwards the string to the stored delegate when
 * one is set; with no delegate the call is ignored. The cookie field holds the Advise cookie that
 * the provider later passes to Unadvise.
 */
namespace Draberia.Vpn.Interop;
using System;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IMBVpnControllerEventsV5_SinkHelper : _IMBVpnControllerEventsV5
{
    public _IMBVpnControllerEventsV5_VPNConnectionRulesListChangedCallbackEventHandler m_VPNConnectionRulesListChangedCallbackDelegate;
    public int m_dwCookie;

    public void VPNConnectionRulesListChangedCallback(string pRulesJSON)
    {
      if (m_VPNConnectionRulesListChangedCallbackDelegate != null)
        m_VPNConnectionRulesListChangedCallbackDelegate(pRulesJSON);
      return;
    }

    internal _IMBVpnControllerEventsV5_SinkHelper()
    {
      m_dwCookie = 0;
      m_VPNConnectionRulesListChangedCallbackDelegate = null;
    }
}
