/*
 * Wraps the update controller coclass the same way. new creates the COM object by its class GUID,
 * each extern InternalCall member forwards to it, and the six events arrive through the single
 * source interface listed in ComSourceInterfaces. Start receives an implementation DLL path, a
 * data path, a license controller and the product code, version and build; the remaining members
 * check for, query and install updates.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

/// <summary>The class DrasaVikUpdateControllerClass is the component object for the update controller.</summary>
[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[ComSourceInterfaces("Draberia.Vpn.Interop._IMBVpnUpdateControllerEvents\0\0")]
[Guid("E760176E-943B-4663-A7F1-D0FE85EA8CE0")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1242:Do not pass non-read-only struct by read-only reference.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1175:Unused this parameter.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1181:Convert comment to documentation comment.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Generated code")]
public class DrasaVikUpdateControllerClass : IMBVpnUpdateController, DrasaVikUpdateController, _IMBVpnUpdateControllerEvents_Event
{
    /// <summary>
    /// The license controller crosses as an interface pointer, so the object returned by the
    /// service controller's V2 LicenseController getter can be passed straight through; the five
    /// strings cross as BSTRs.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    public virtual extern void Stop();

    /// <summary>
    /// Update returns an unsigned 32-bit result set by the COM object; the wrapper passes it back
    /// without interpreting it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern uint Update([In] bool chkInstaller);

    /// <summary>
    /// Results come back through three out parameters: the callee allocates the two BSTRs, and the
    /// marshaler copies them into managed strings and frees the native copies.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    public virtual extern void GetUpdateDetails([In] _DrasaVikUpdatePackageType updPkgType, out bool pUpdatePending, [MarshalAs(UnmanagedType.BStr)] out string filePath, [MarshalAs(UnmanagedType.BStr)] out string pNewVersion);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    public virtual extern void InstallUpdate([In] _DrasaVikUpdatePackageType updatePkgType);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(8)]
    public virtual extern void UpdateComplete([In] _DrasaVikUpdatePackageType updatePkgType);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    public virtual extern void PowerSuspendNotification();

    /// <summary>
    /// Unlike the service controller's resume call, this one takes a flag telling the object
    /// whether the suspend call was made.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(12)]
    public virtual extern void PowerResumeNotification(bool wasPowerSuspendCalled);

    /// <summary>
    /// Adding a handler to any of these events connects a sink to the connection point for
    /// _IMBVpnUpdateControllerEvents.
    /// </summary>
    public virtual extern event _IMBVpnUpdateControllerEvents_ConfigurationChangedEventHandler ConfigurationChanged;

    public virtual extern event _IMBVpnUpdateControllerEvents_UpdateProgressEventHandler UpdateProgress;

    public virtual extern event _IMBVpnUpdateControllerEvents_ControllerStateEventHandler ControllerState;

    public virtual extern event _IMBVpnUpdateControllerEvents_UpdateAvailableEventHandler UpdateAvailable;

    public virtual extern event _IMBVpnUpdateControllerEvents_UpdateDownloadedEventHandler UpdateDownloaded;

    public virtual extern event _IMBVpnUpdateControllerEvents_UpdateAppliedEventHandler UpdateApplied;
}
