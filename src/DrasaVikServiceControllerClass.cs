/*
 * Wraps a COM coclass for .NET. Creating it with new asks COM for the object registered under the
 * class GUID, and because every member is extern with InternalCall, the runtime forwards each call
 * to that object instead of running managed code. The first controller interface is reached
 * through the public virtual members. The V2 interface is implemented explicitly and adds getters
 * for the VPN, license and update controllers, plus read-write settings. Five events come from the
 * two source interfaces named in ComSourceInterfaces, and ClassInterface None means callers work
 * only through these interfaces.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

/// <summary>The class DrasaVikServiceControllerClass is the component object for the service controller.</summary>
[ComImport]
[ComSourceInterfaces("Draberia.Vpn.Interop._IMBVpnServiceControllerEvents\0Draberia.Vpn.Interop._IMBVpnServiceControllerEventsV2\0\0")]
[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed)]
[Guid("FCA0F125-0DD4-4426-B385-5D7E92CF4448")]
[ClassInterface(ClassInterfaceType.None)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1175:Unused this parameter.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1242:Do not pass non-read-only struct by read-only reference.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Roslynator", "RCS1181:Convert comment to documentation comment.", Justification = "Generated code")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Generated code")]
public class DrasaVikServiceControllerClass : IMBVpnServiceController, DrasaVikServiceController, _IMBVpnServiceControllerEvents_Event, IMBVpnServiceControllerV2, _IMBVpnServiceControllerEventsV2_Event
{
    /// <summary>
    /// The public virtual members serve the first controller interface. Their DispId values must
    /// stay as listed, because late-bound callers invoke by dispatch identifier, and a changed
    /// number would reach a different member or none. Both folder paths cross as BSTRs, which the
    /// marshaler allocates and frees around the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void Start([In][MarshalAs(UnmanagedType.BStr)] string pCoreFolderPath, [In][MarshalAs(UnmanagedType.BStr)] string pDefsFolderPath, [In] bool startTray);

    /// <summary>
    /// Dispatch identifiers jump from 2 here to 13 on the next member; the gap is part of the
    /// dispatch contract, so these members must not be renumbered in sequence.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    public virtual extern void Stop([In] bool isShuttingDown);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(13)]
    public virtual extern void PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(14)]
    public virtual extern void PowerResumeNotification();

    /// <summary>
    /// The session identifier crosses as an unsigned 32-bit value, so a caller holding a signed int
    /// has to convert it explicitly.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    public virtual extern void SessionLogonNotification([In] uint sessionID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(16)]
    public virtual extern void PrepareForUninstall();

    /// <summary>
    /// Name and Desc cross as BSTRs and Delay as a signed 32-bit value; the wrapper applies no
    /// range check, so a negative Delay reaches the COM object unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(17)]
    public virtual extern void SetServiceConfig([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Desc, [In] int Delay);

    /// <summary>
    /// The explicit V2 members have the same signatures as the public ones. A call through an
    /// IMBVpnServiceControllerV2 reference uses this slot, while the same call on the class or the
    /// first interface uses the public virtual member. Both reach the same underlying object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnServiceControllerV2.Start([In][MarshalAs(UnmanagedType.BStr)] string pCoreFolderPath, [In][MarshalAs(UnmanagedType.BStr)] string pDefsFolderPath, [In] bool startTray);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnServiceControllerV2.Stop([In] bool isShuttingDown);

    /// <summary>
    /// The three controller getters are explicit, so they are reachable only after casting to
    /// IMBVpnServiceControllerV2. Each result is marshaled as an interface pointer and wrapped for
    /// managed use.
    /// </summary>
    extern DrasaVikController IMBVpnServiceControllerV2.VpnController
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    extern DrasaVikLicenseController IMBVpnServiceControllerV2.LicenseController
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    extern DrasaVikUpdateController IMBVpnServiceControllerV2.UpdateController
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// ProductCode, ProductVersion and ProductBuild are BSTR strings with both accessors, matching
    /// the string parameters of the update controller's Start. That Start also takes the license
    /// controller returned by the getter above.
    /// </summary>
    extern string IMBVpnServiceControllerV2.ProductVersion
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMBVpnServiceControllerV2.ProductBuild
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMBVpnServiceControllerV2.ProductCode
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMBVpnServiceControllerV2.InstallDir
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMBVpnServiceControllerV2.DataDir
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern string IMBVpnServiceControllerV2.LogFile
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    /// <summary>
    /// LogLevel carries the _DrasaVikSCLogLevel enum without MarshalAs. Setting it runs no managed
    /// code, so any LogLevelChanged notification can only come from the COM object.
    /// </summary>
    extern _DrasaVikSCLogLevel IMBVpnServiceControllerV2.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnServiceControllerV2.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnServiceControllerV2.PowerResumeNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnServiceControllerV2.SessionLogonNotification([In] uint sessionID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnServiceControllerV2.PrepareForUninstall();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnServiceControllerV2.SetServiceConfig([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Desc, [In] int Delay);

    /// <summary>
    /// Each event is extern: adding a handler makes the runtime connect a managed sink to the COM
    /// object's connection point for the source interface that declares the event.
    /// </summary>
    public virtual extern event _IMBVpnServiceControllerEvents_ServiceStoppingEventHandler ServiceStopping;

    public virtual extern event _IMBVpnServiceControllerEvents_LogLevelChangedEventHandler LogLevelChanged;

    public virtual extern event _IMBVpnServiceControllerEvents_LogFileChangedEventHandler LogFileChanged;

    public virtual extern event _IMBVpnServiceControllerEvents_ShutdownUIEventHandler ShutdownUI;

    /// <summary>
    /// Judging by its handler type, this event belongs to the second source interface listed in
    /// ComSourceInterfaces, while the four above belong to the first.
    /// </summary>
    public virtual extern event _IMBVpnServiceControllerEventsV2_ServiceAutoStartChangedCallbackEventHandler ServiceAutoStartChangedCallback;
}
