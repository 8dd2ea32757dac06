/*
 * Handler type receiving the new licence state; the stub sends Unlicensed.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnLicenseControllerEvents_LicenseStateChangedEventHandler([In] _DrasaVikLicenseStateEnum state);
