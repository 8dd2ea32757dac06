/*
 * Implements the driver type callback for COM and hands the driver type value to the stored
 * delegate, ignoring the call when no delegate is set. m_dwCookie keeps the Advise cookie for a
 * later Unadvise.
 */
namespace Draberia.Vpn.Interop;
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IMBVpnControllerEventsV7_SinkHelper : _IMBVpnControllerEventsV7
{
    public _IMBVpnControllerEventsV7_VPNDriverTypeChangedCallbackEventHandler m_VPNDriverTypeChangedCallbackDelegate;
    public int m_dwCookie;

    public void VPNDriverTypeChangedCallback(_DrasaVikDriverType driverType)
    {
      if (m_VPNDriverTypeChangedCallbackDelegate != null)
        m_VPNDriverTypeChangedCallbackDelegate(driverType);
      return;
    }

    internal _IMBVpnControllerEventsV7_SinkHelper()
    {
      m_dwCookie = 0;
      m_VPNDriverTypeChangedCallbackDelegate = null;
    }
}
