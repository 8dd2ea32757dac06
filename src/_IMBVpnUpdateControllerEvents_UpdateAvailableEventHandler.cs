/*
 * Handler type for an availability check: package type, availability flag, then the new version
 * string.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnUpdateControllerEvents_UpdateAvailableEventHandler([In] _DrasaVikUpdatePackageType updPkgType, [In] bool pUpdateAvailable, [In][MarshalAs(UnmanagedType.BStr)] string pNewVersion);
