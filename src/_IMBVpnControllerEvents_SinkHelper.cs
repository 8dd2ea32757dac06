/*
 * Serves as the COM sink object advised on the controller's connection point, with one public
 * method per event that forwards its arguments to a matching delegate field. The provider sets
 * exactly one of the five delegates per instance, so one helper stands for one handler of one
 * event, and its other four methods return without effect. ClassInterfaceType.None exposes only
 * the implemented event interface to COM, and the hidden type-library flag keeps the class out of
 * type browsers.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop
{
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IMBVpnControllerEvents_SinkHelper : _IMBVpnControllerEvents
	{
		public _IMBVpnControllerEvents_VPNConnectionStateChangedCallbackEventHandler m_VPNConnectionStateChangedCallbackDelegate;

		public _IMBVpnControllerEvents_VPNSelectedServerRegionChangedCallbackEventHandler m_VPNSelectedServerRegionChangedCallbackDelegate;

		public _IMBVpnControllerEvents_VPNServerRegionListChangedCallbackEventHandler m_VPNServerRegionListChangedCallbackDelegate;

		public _IMBVpnControllerEvents_AllowLocalTrafficSettingChangedCallbackEventHandler m_AllowLocalTrafficSettingChangedCallbackDelegate;

		public _IMBVpnControllerEvents_AllowIpv6SettingChangedCallbackEventHandler m_AllowIpv6SettingChangedCallbackDelegate;

		/// <summary>
		/// Cookie from Advise, written by the provider right after advising and passed to Unadvise
		/// on removal or Dispose.
		/// </summary>
		public int m_dwCookie;

		public void VPNConnectionStateChangedCallback(_DrasaVikConnectionState state, _DrasaVikStatusCode statusCode)
		{
			if (m_VPNConnectionStateChangedCallbackDelegate != null)
			{
				m_VPNConnectionStateChangedCallbackDelegate(state, statusCode);
			}
		}

		public void VPNSelectedServerRegionChangedCallback(string pID, string pCountry, string pCity, double pServerRegionLongitude, double pServerRegionLatitude)
		{
			if (m_VPNSelectedServerRegionChangedCallbackDelegate != null)
			{
				m_VPNSelectedServerRegionChangedCallbackDelegate(pID, pCountry, pCity, pServerRegionLongitude, pServerRegionLatitude);
			}
		}

		public void VPNServerRegionListChangedCallback()
		{
			if (m_VPNServerRegionListChangedCallbackDelegate != null)
			{
				m_VPNServerRegionListChangedCallbackDelegate();
			}
		}

		public void AllowLocalTrafficSettingChangedCallback(bool allowed)
		{
			if (m_AllowLocalTrafficSettingChangedCallbackDelegate != null)
			{
				m_AllowLocalTrafficSettingChangedCallbackDelegate(allowed);
			}
		}

		public void AllowIpv6SettingChangedCallback(bool allowed)
		{
			if (m_AllowIpv6SettingChangedCallbackDelegate != null)
			{
				m_AllowIpv6SettingChangedCallbackDelegate(allowed);
			}
		}

		/// <summary>
		/// Internal, so helpers are created only within the assembly; every field starts empty
		/// until the provider fills one delegate and the cookie.
		/// </summary>
		internal _IMBVpnControllerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_VPNConnectionStateChangedCallbackDelegate = null;
			m_VPNSelectedServerRegionChangedCallbackDelegate = null;
			m_VPNServerRegionListChangedCallbackDelegate = null;
			m_AllowLocalTrafficSettingChangedCallbackDelegate = null;
			m_AllowIpv6SettingChangedCallbackDelegate = null;
		}
	}
}
