/*
 * Handler type for progress: package type, phase, stage of stageCount, then an error code.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComVisible(false)]
public delegate void _IMBVpnUpdateControllerEvents_UpdateProgressEventHandler([In] _DrasaVikUpdatePackageType updPkgType, [In] _DrasaVikUpdatePhase phase, [In] int stage, [In] int stageCount, [In] int errorCode);
