/*
 * COM sink for the license controller whose three event methods each forward to the matching
 * delegate field and do nothing while that field is null. The provider fills one delegate per
 * helper, so a helper serves a single handler of a single event. m_dwCookie keeps the Advise
 * cookie used for Unadvise.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop
{
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IMBVpnLicenseControllerEvents_SinkHelper : _IMBVpnLicenseControllerEvents
	{
		public _IMBVpnLicenseControllerEvents_LicenseStateChangedEventHandler m_LicenseStateChangedDelegate;

		public _IMBVpnLicenseControllerEvents_LicenseConfigChangedEventHandler m_LicenseConfigChangedDelegate;

		public _IMBVpnLicenseControllerEvents_LicenseProcessingErrorEventHandler m_LicenseProcessingErrorDelegate;

		public int m_dwCookie;

		public void LicenseStateChanged(_DrasaVikLicenseStateEnum state)
		{
			if (m_LicenseStateChangedDelegate != null)
			{
				m_LicenseStateChangedDelegate(state);
			}
		}

		public void LicenseConfigChanged(_DrasaVikLicenseConfigOptionName optionName, object value)
		{
			if (m_LicenseConfigChangedDelegate != null)
			{
				m_LicenseConfigChangedDelegate(optionName, value);
			}
		}

		public void LicenseProcessingError(_DrasaVikLicenseControllerReturnCode returnCode)
		{
			if (m_LicenseProcessingErrorDelegate != null)
			{
				m_LicenseProcessingErrorDelegate(returnCode);
			}
		}

		internal _IMBVpnLicenseControllerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_LicenseStateChangedDelegate = null;
			m_LicenseConfigChangedDelegate = null;
			m_LicenseProcessingErrorDelegate = null;
		}
	}
}
