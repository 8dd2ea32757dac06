/*
 * Receives the DNS server override change from the connection point and passes the server string
 * to the stored delegate, doing nothing while it is null; m_dwCookie holds the Advise cookie
 * needed for Unadvise.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop
{
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IMBVpnControllerEventsV3_SinkHelper : _IMBVpnControllerEventsV3
	{
		public _IMBVpnControllerEventsV3_DNSServerOverrideChangedCallbackEventHandler m_DNSServerOverrideChangedCallbackDelegate;

		public int m_dwCookie;

		public void DNSServerOverrideChangedCallback(string dnsServer)
		{
			if (m_DNSServerOverrideChangedCallbackDelegate != null)
			{
				m_DNSServerOverrideChangedCallbackDelegate(dnsServer);
			}
		}

		internal _IMBVpnControllerEventsV3_SinkHelper()
		{
			m_dwCookie = 0;
			m_DNSServerOverrideChangedCallbackDelegate = null;
		}
	}
}
