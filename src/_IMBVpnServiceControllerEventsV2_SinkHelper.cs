/*
 * This is the sink object passed to Advise. When ServiceAutoStartChangedCallback is called on it,
 * it forwards the boolean to its one stored delegate, and does nothing if none is set.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _IMBVpnServiceControllerEventsV2_SinkHelper : _IMBVpnServiceControllerEventsV2
{
    public _IMBVpnServiceControllerEventsV2_ServiceAutoStartChangedCallbackEventHandler m_ServiceAutoStartChangedCallbackDelegate;

    /// <summary>
    /// The cookie returned by Advise, kept so that remove can Unadvise exactly this sink.
    /// </summary>
    public int m_dwCookie;

    public void ServiceAutoStartChangedCallback(bool bAutoStart)
    {
        if (m_ServiceAutoStartChangedCallbackDelegate != null)
        {
            m_ServiceAutoStartChangedCallbackDelegate(bAutoStart);
        }
    }

    internal _IMBVpnServiceControllerEventsV2_SinkHelper()
    {
        m_dwCookie = 0;
        m_ServiceAutoStartChangedCallbackDelegate = null;
    }
}
