/*
 * Declares managed views of three dual COM interfaces for a VPN controller, so .NET code can call
 * the COM object either through vtable slots or through IDispatch by DispId. The runtime does not
 * place inherited COM members in a derived interface's vtable, so each interface redeclares the
 * members it inherits, marked new and in the base order, to keep slot positions matching the
 * native definition. Casting a COM object to one of these interfaces makes the runtime call
 * QueryInterface with that interface's GUID.
 */
namespace Draberia.Vpn.Interop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the identity used for that cast. FDual makes every member reachable by vtable
    /// slot and by DispId, and FNonExtensible means IDispatch exposes only the members described
    /// here.
    /// </summary>
    [ComImport, Guid("5159BF2F-8FC6-42FD-B317-1C092BE6F04C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IMBVpnControllerV12 : IMBVpnControllerV11
    {
        /// <summary>
        /// Declaration order is vtable order, so members must stay in this sequence with these
        /// exact signatures. The BStr strings cross as BSTRs, and the license controller is passed
        /// as a COM interface pointer.
        /// </summary>
        [DispId(1)]
        new void Start([In, MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In, MarshalAs(UnmanagedType.BStr)] string pDataPath, [In, MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In, MarshalAs(UnmanagedType.BStr)] string pProductCode, [In, MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In, MarshalAs(UnmanagedType.BStr)] string pProductBuild);
        [DispId(2)]
        new void Stop();
        [DispId(3)]
        new int GetVPNServerRegionCount();
        /// <summary>
        /// The region IDs come back as a SAFEARRAY of BSTRs, which the marshaller turns into a
        /// managed string array.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        new string[] GetVPNServerRegionIDs();
        /// <summary>
        /// Without PreserveSig, a failed HRESULT surfaces as a COM exception, and the caller then
        /// receives no values through the out parameters.
        /// </summary>
        [DispId(5)]
        new void GetVPNServerRegionDetails([In, MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);
        /// <summary>
        /// The property and both of its accessors share one DispId, which IDispatch treats as a
        /// single member called with get or put flags.
        /// </summary>
        [DispId(6)]
        new string SelectedVPNServerRegion { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        new _DrasaVikConnectionState GetConnectionState();
        [DispId(8)]
        new void Connect();
        [DispId(9)]
        new void Disconnect();
        [DispId(10)]
        new void PowerSuspendNotification();
        [DispId(11)]
        new void PowerResumeNotification([In] bool wasPowerSuspendCalled);
        /// <summary>
        /// LogLevel has only a setter, so the level can be written but not read back through this
        /// interface.
        /// </summary>
        [DispId(12)]
        new _DrasaVikSCLogLevel LogLevel { [DispId(12)] [param: In] set; }
        /// <summary>
        /// Unannotated bool values use the COM interop default, VARIANT_BOOL, where true travels as
        /// -1 rather than 1.
        /// </summary>
        [DispId(13)]
        new bool AllowLocalTraffic { [DispId(13)] get; [DispId(13)] [param: In] set; }
        [DispId(14)]
        new bool AllowIPv6Connections { [DispId(14)] get; [DispId(14)] [param: In] set; }
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);
        [DispId(16)]
        new string DNSServerOverride { [DispId(16)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(16)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// From here the DispIds are written in hexadecimal, and 0x11 is 17, so the sequence
        /// continues directly after 16.
        /// </summary>
        [DispId(0x11)]
        new bool AutoConnect { [DispId(0x11)] get; [DispId(0x11)] [param: In] set; }
        [DispId(0x12)]
        new bool KillSwitchEnabled { [DispId(0x12)] get; [DispId(0x12)] [param: In] set; }
        [DispId(0x13)]
        new void AddConnectionRule([In, MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);
        [DispId(0x14)]
        new void RemoveConnectionRule([In, MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);
        [DispId(0x15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetConnectionRules();
        [DispId(0x16)]
        new void PrepareForUninstall();
        [DispId(0x17)]
        new _DrasaVikDriverType GetDriverConfiguration();
        [DispId(0x18)]
        new void GetSelectedRegionV2([MarshalAs(UnmanagedType.BStr)] out string ppRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppEntryRegionID);
        [DispId(0x19)]
        new void SetSelectedRegionV2([In, MarshalAs(UnmanagedType.BStr)] string pRegionID, [In, MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);
        [DispId(0x1a)]
        new void GetVPNServerRegionDetailsV2([In, MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop);
        [DispId(0x1b)]
        new _DrasaVikConnectionMode GetConnectionMode();
        [DispId(0x1c)]
        new void SetConnectionMode([In] _DrasaVikConnectionMode mode);
        /// <summary>
        /// State, location, connection duration and both byte counters arrive together in one call,
        /// with the duration and counters as 64-bit unsigned values.
        /// </summary>
        [DispId(0x1d)]
        new void GetConnectionDetails(out _DrasaVikConnectionState pState, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out ulong pConnectionDurationInSeconds, out ulong pBytesReceived, out ulong pBytesSent);
        /// <summary>
        /// DispId(30) equals 0x1e, so the numbering stays continuous between 0x1d and 0x1f.
        /// </summary>
        [DispId(30)]
        new bool IsDriverAvailable([In] _DrasaVikDriverType driverType);
        [DispId(0x1f)]
        new void SetDriverConfiguration([In] _DrasaVikDriverType driverType);
        [DispId(0x20)]
        new bool AutoConnectInsecureNetworks { [DispId(0x20)] get; [DispId(0x20)] [param: In] set; }
        [DispId(0x21)]
        new void PauseConnection([In] uint secondsToPause);
        /// <summary>
        /// This tick count is read and written as a 64-bit unsigned value, while PauseConnection
        /// above takes its length as a 32-bit unsigned number of seconds.
        /// </summary>
        [DispId(0x22)]
        new ulong ScheduledReconnectTickCount { [DispId(0x22)] get; [DispId(0x22)] [param: In] set; }
        [DispId(0x23)]
        new void GetVPNServerRegionDetailsV3([In, MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop, out uint pTotalServerCount);
        [DispId(0x24)]
        new void SwitchToNewServer();
        /// <summary>
        /// This is the last slot, at DispId 0x25, which is 37. Members added later must go after it
        /// so that every earlier slot keeps its position.
        /// </summary>
        [DispId(0x25)]
        new void PrepareForServiceUpdate([In] bool allowHybridReconnect);
    }

    /// <summary>
    /// The members redeclared here carry DispIds 1 through 15 and match the first fifteen members
    /// of IMBVpnControllerV12 in name, signature and DispId.
    /// </summary>
    [Guid("A1128DA8-AF5E-460C-95C0-DEFFE375E21E"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport]
    public interface IMBVpnControllerV2 : IMBVpnController
    {
        /// <summary>
        /// As in the other interfaces, order and signatures must mirror the native definition
        /// exactly. A mismatch calls the wrong vtable slot without any compile-time error.
        /// </summary>
        [DispId(1)]
        new void Start([In, MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In, MarshalAs(UnmanagedType.BStr)] string pDataPath, [In, MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In, MarshalAs(UnmanagedType.BStr)] string pProductCode, [In, MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In, MarshalAs(UnmanagedType.BStr)] string pProductBuild);
        [DispId(2)]
        new void Stop();
        [DispId(3)]
        new int GetVPNServerRegionCount();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        new string[] GetVPNServerRegionIDs();
        [DispId(5)]
        new void GetVPNServerRegionDetails([In, MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);
        [DispId(6)]
        new string SelectedVPNServerRegion { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        new _DrasaVikConnectionState GetConnectionState();
        [DispId(8)]
        new void Connect();
        [DispId(9)]
        new void Disconnect();
        [DispId(10)]
        new void PowerSuspendNotification();
        [DispId(11)]
        new void PowerResumeNotification([In] bool wasPowerSuspendCalled);
        [DispId(12)]
        new _DrasaVikSCLogLevel LogLevel { [DispId(12)] [param: In] set; }
        [DispId(13)]
        new bool AllowLocalTraffic { [DispId(13)] get; [DispId(13)] [param: In] set; }
        [DispId(14)]
        new bool AllowIPv6Connections { [DispId(14)] get; [DispId(14)] [param: In] set; }
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);
    }

    /// <summary>
    /// This interface has its own GUID and redeclares the same fifteen members as
    /// IMBVpnControllerV2 with the same DispIds, so through either interface those calls land at
    /// the same slot positions.
    /// </summary>
    [Guid("9AFA07B6-A402-4589-B1AC-1DF53738C79F"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface IMBVpnControllerV3 : IMBVpnControllerV2
    {
        [DispId(1)]
        new void Start([In, MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In, MarshalAs(UnmanagedType.BStr)] string pDataPath, [In, MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In, MarshalAs(UnmanagedType.BStr)] string pProductCode, [In, MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In, MarshalAs(UnmanagedType.BStr)] string pProductBuild);
        [DispId(2)]
        new void Stop();
        [DispId(3)]
        new int GetVPNServerRegionCount();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        new string[] GetVPNServerRegionIDs();
        [DispId(5)]
        new void GetVPNServerRegionDetails([In, MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);
        [DispId(6)]
        new string SelectedVPNServerRegion { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        new _DrasaVikConnectionState GetConnectionState();
        [DispId(8)]
        new void Connect();
        [DispId(9)]
        new void Disconnect();
        [DispId(10)]
        new void PowerSuspendNotification();
        /// <summary>
        /// This bool has no [In] attribute, but a by-value parameter is marshalled in only either
        /// way, so the call matches the one in IMBVpnControllerV2.
        /// </summary>
        [DispId(11)]
        new void PowerResumeNotification(bool wasPowerSuspendCalled);
        [DispId(12)]
        new _DrasaVikSCLogLevel LogLevel { [DispId(12)] [param: In] set; }
        [DispId(13)]
        new bool AllowLocalTraffic { [DispId(13)] get; [DispId(13)] [param: In] set; }
        [DispId(14)]
        new bool AllowIPv6Connections { [DispId(14)] get; [DispId(14)] [param: In] set; }
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);
    }
}
