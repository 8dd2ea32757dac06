/*
 * Declares the COM contracts for a native service controller and a native update controller, plus
 * three interfaces whose methods only take inputs and return nothing. The service controller
 * starts with core and definitions folder paths and a tray flag, stops with a shutdown flag, and
 * receives power and session notifications. Its second version also hands out the VPN, license and
 * update controllers and exposes product, folder and logging settings. The update controller
 * starts with the VPN controller's arguments and handles updates per package type, while its event
 * interface carries configuration, progress, state, availability, download and apply reports.
 */
namespace Draberia.Vpn.Interop
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;

    [Guid("630BF4AB-798E-46B4-A0FF-B8F96FB973C7")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMBVpnServiceController
    {
        /// <summary>
        /// Start and Stop hold DispIds 1 and 2, and the later members start at 13, leaving 3
        /// through 12 unused in this interface; IMBVpnServiceControllerV2 fills that gap with
        /// properties.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In][MarshalAs(UnmanagedType.BStr)] string pCoreFolderPath, [In][MarshalAs(UnmanagedType.BStr)] string pDefsFolderPath, [In] bool startTray);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop([In] bool isShuttingDown);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerSuspendNotification();

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerResumeNotification();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SessionLogonNotification([In] uint sessionID);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PrepareForUninstall();

        /// <summary>
        /// Name and Desc travel as BSTRs and Delay as a signed 32-bit int; nothing here limits
        /// Delay, so zero or negative values reach the native side unchanged.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetServiceConfig([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Desc, [In] int Delay);
    }

    /// <summary>
    /// Every method here takes only input values and returns void, and late-bound callers reach
    /// them by DispIds 1 to 4.
    /// </summary>
    [Guid("67EF8056-E573-4569-ACEE-423568A45D5C")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMBVpnServiceControllerEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ServiceStopping();

        /// <summary>
        /// The level uses the same enum as the LogLevel property of IMBVpnServiceControllerV2, and
        /// LogFileChanged matches that interface's LogFile property, a BSTR at DispId 11.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LogLevelChanged(_DrasaVikSCLogLevel level);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LogFileChanged([MarshalAs(UnmanagedType.BStr)] string LogFile);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShutdownUI();
    }

    /// <summary>
    /// This interface has its own Guid and does not derive from IMBVpnServiceControllerEvents, so
    /// its single method starts again at DispId 1 and the two interfaces are queried separately.
    /// </summary>
    [Guid("FDEBA5C6-5527-4DE7-882E-D2A8A231A851")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMBVpnServiceControllerEventsV2
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ServiceAutoStartChangedCallback([In] bool newValue);
    }

    /// <summary>
    /// A ComImport interface gets vtable slots only from the members it declares, so the inherited
    /// methods are redeclared with new. The resulting order runs Start, Stop, the ten properties
    /// for DispIds 3 to 12, then the notifications. This differs from the base interface, where
    /// PowerSuspendNotification directly follows Stop.
    /// </summary>
    [Guid("1D291F6D-D632-4EFA-A78B-60CC1C296962")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMBVpnServiceControllerV2 : IMBVpnServiceController
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Start([In][MarshalAs(UnmanagedType.BStr)] string pCoreFolderPath, [In][MarshalAs(UnmanagedType.BStr)] string pDefsFolderPath, [In] bool startTray);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Stop([In] bool isShuttingDown);

        /// <summary>
        /// The three controller properties are get-only and return interface pointers wrapped by
        /// the runtime; LicenseController has the type that Start on the VPN and update controllers
        /// expects as its third argument.
        /// </summary>
        [DispId(3)]
        DrasaVikController VpnController
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
        }

        [DispId(4)]
        DrasaVikLicenseController LicenseController
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
        }

        [DispId(5)]
        DrasaVikUpdateController UpdateController
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
        }

        /// <summary>
        /// ProductVersion, ProductBuild and ProductCode are read/write BSTR properties, each taking
        /// two slots (get, then set), and have the same types as the last three arguments of the
        /// controllers' Start.
        /// </summary>
        [DispId(6)]
        string ProductVersion
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(7)]
        string ProductBuild
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(8)]
        string ProductCode
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(8)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(9)]
        string InstallDir
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(9)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(10)]
        string DataDir
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(11)]
        string LogFile
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
        }

        [DispId(12)]
        _DrasaVikSCLogLevel LogLevel
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [param: In]
            set;
        }

        /// <summary>
        /// The redeclared notifications keep DispIds 13 to 17 as in the base interface, so
        /// late-bound calls are unaffected by their different vtable position.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void PowerSuspendNotification();

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void PowerResumeNotification();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SessionLogonNotification([In] uint sessionID);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void PrepareForUninstall();

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void SetServiceConfig([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.BStr)] string Desc, [In] int Delay);
    }

    /// <summary>
    /// DispIds skip 4, 5, 9 and 10, but vtable order still follows declaration order, so Update is
    /// the third slot after IDispatch even though the ids of its neighbours jump.
    /// </summary>
    [Guid("3C7A3F67-C74B-42C0-AB67-9287284850AB")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMBVpnUpdateController
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        uint Update([In] bool chkInstaller);

        /// <summary>
        /// For one package type, reports through out parameters whether an update is pending,
        /// together with a file path and the new version; the same package-type enum selects the
        /// package in InstallUpdate and UpdateComplete.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetUpdateDetails([In] _DrasaVikUpdatePackageType updPkgType, out bool pUpdatePending, [MarshalAs(UnmanagedType.BStr)] out string filePath, [MarshalAs(UnmanagedType.BStr)] out string pNewVersion);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InstallUpdate([In] _DrasaVikUpdatePackageType updatePkgType);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateComplete([In] _DrasaVikUpdatePackageType updatePkgType);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerSuspendNotification();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerResumeNotification(bool wasPowerSuspendCalled);
    }

    [Guid("D8614330-5088-4488-975D-F93F8459E34D")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMBVpnUpdateControllerEvents
    {
        /// <summary>
        /// The value is marshaled as a VARIANT and arrives as object, so a handler has to check its
        /// runtime type before casting.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ConfigurationChanged([In] _DrasaVikUpdateConfigOptions option, [In][MarshalAs(UnmanagedType.Struct)] object value);

        /// <summary>
        /// Progress is given as stage out of stageCount for one package type and phase, for example
        /// stage 2 of stageCount 5, with errorCode as a separate signed int.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateProgress([In] _DrasaVikUpdatePackageType updPkgType, [In] _DrasaVikUpdatePhase phase, [In] int stage, [In] int stageCount, [In] int errorCode);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ControllerState([In] _DrasaVikUpdateControllerState state);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateAvailable([In] _DrasaVikUpdatePackageType updPkgType, [In] bool pUpdateAvailable, [In][MarshalAs(UnmanagedType.BStr)] string pNewVersion);

        /// <summary>
        /// UpdateDownloaded and UpdateApplied share one parameter order: file path, package type,
        /// new version, then a success flag. This differs from UpdateAvailable, where the package
        /// type comes first.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateDownloaded([In][MarshalAs(UnmanagedType.BStr)] string pFilePath, [In] _DrasaVikUpdatePackageType updPkgType, [In][MarshalAs(UnmanagedType.BStr)] string pNewVersion, [In] bool downloadSuccessful);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateApplied([In][MarshalAs(UnmanagedType.BStr)] string pFilePath, [In] _DrasaVikUpdatePackageType updPkgType, [In][MarshalAs(UnmanagedType.BStr)] string pNewVersion, [In] bool successful);
    }
}
