/*
 * Dispatch source interface of the update controller, with six callbacks matched by DispId 1 to 6:
 * configuration changes, progress, controller state, availability, download result and apply
 * result. Every parameter is input only. Strings arrive as BSTRs, and the configuration value
 * arrives as a VARIANT.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[Guid("A75CFDFF-7C9A-488A-95F0-B58D394DCEBC")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[TypeLibType(TypeLibTypeFlags.FDispatchable)]
public interface _IMBVpnUpdateControllerEvents
{
    /// <summary>
    /// value is a VARIANT, so its .NET type depends on the option and on the sender.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void ConfigurationChanged([In] _DrasaVikUpdateConfigOptions option, [In][MarshalAs(UnmanagedType.Struct)] object value);
    /// <summary>
    /// Progress comes as stage out of stageCount for one package type and phase, and errorCode
    /// travels on the same call, because this interface has no separate error callback.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void UpdateProgress([In] _DrasaVikUpdatePackageType updPkgType, [In] _DrasaVikUpdatePhase phase, [In] int stage, [In] int stageCount, [In] int errorCode);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    void ControllerState([In] _DrasaVikUpdateControllerState state);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    void UpdateAvailable([In] _DrasaVikUpdatePackageType updPkgType, [In] bool pUpdateAvailable, [In][MarshalAs(UnmanagedType.BStr)] string pNewVersion);
    /// <summary>
    /// The download and apply results share one argument order (file path, package type, new
    /// version, success flag), unlike UpdateAvailable, which starts with the package type.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(5)]
    void UpdateDownloaded([In][MarshalAs(UnmanagedType.BStr)] string pFilePath, [In] _DrasaVikUpdatePackageType updPkgType, [In][MarshalAs(UnmanagedType.BStr)] string pNewVersion, [In] bool downloadSuccessful);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(6)]
    void UpdateApplied([In][MarshalAs(UnmanagedType.BStr)] string pFilePath, [In] _DrasaVikUpdatePackageType updPkgType, [In][MarshalAs(UnmanagedType.BStr)] string pNewVersion, [In] bool successful);
}
