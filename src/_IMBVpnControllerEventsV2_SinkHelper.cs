/*
 * Receives the IP address change call from the connection point and forwards the address type and
 * string to the delegate the provider stored, ignoring the call while it is null; m_dwCookie keeps
 * the Advise cookie for Unadvise.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop
{
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _IMBVpnControllerEventsV2_SinkHelper : _IMBVpnControllerEventsV2
	{
		public _IMBVpnControllerEventsV2_SystemIPAddressChangedCallbackEventHandler m_SystemIPAddressChangedCallbackDelegate;

		public int m_dwCookie;

		public void SystemIPAddressChangedCallback(_DrasaVikIPAddressType addressType, string address)
		{
			if (m_SystemIPAddressChangedCallbackDelegate != null)
			{
				m_SystemIPAddressChangedCallbackDelegate(addressType, address);
			}
		}

		internal _IMBVpnControllerEventsV2_SinkHelper()
		{
			m_dwCookie = 0;
			m_SystemIPAddressChangedCallbackDelegate = null;
		}
	}
}
