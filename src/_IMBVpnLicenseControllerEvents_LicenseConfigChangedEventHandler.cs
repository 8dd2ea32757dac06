/*
 * Handler type for a licence option change; value arrives as a VARIANT object, a string in the
 * stub.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnLicenseControllerEvents_LicenseConfigChangedEventHandler([In] _DrasaVikLicenseConfigOptionName optionName, [In][MarshalAs(UnmanagedType.Struct)] object value);
