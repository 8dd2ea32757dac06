/*
 * Handler type for a download result; as in UpdateApplied, the file path comes first and the
 * success flag last.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnUpdateControllerEvents_UpdateDownloadedEventHandler([In][MarshalAs(UnmanagedType.BStr)] string pFilePath, [In] _DrasaVikUpdatePackageType updPkgType, [In][MarshalAs(UnmanagedType.BStr)] string pNewVersion, [In] bool downloadSuccessful);
