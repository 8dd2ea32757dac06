/*
 * Declares the managed side of a dual COM interface for controlling a VPN service. Through it the
 * program starts and stops the service, lists server regions and chooses among them, connects and
 * disconnects, and reads connection state, traffic counters and duration. It also sets options
 * such as the kill switch, local traffic, IPv6, DNS override, auto-connect, connection rules and
 * the driver type. The runtime callable wrapper forwards each call to the COM object and converts
 * each BStr argument to and from a .NET string.
 */
namespace Draberia.Vpn.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the IID the COM object implements, or casting the object to this
    /// interface throws InvalidCastException. With the dual and dispatchable flags, late-bound
    /// callers reach members through their DispIds, while managed calls bind through the vtable in
    /// declaration order. Reordering members, or changing a DispId, therefore breaks calls into the
    /// existing component.
    /// </summary>
    [Guid("990AE42E-82A7-4ADC-A0DB-7073D38727C4")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [ComImport]
    public interface IMBVpnControllerV10 : IMBVpnControllerV9
    {
        /// <summary>
        /// The four strings cross as BSTRs and the license controller as a COM interface pointer,
        /// so the callee receives a live object it can call back into.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Start([In, MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In, MarshalAs(UnmanagedType.BStr)] string pDataPath, [In, MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In, MarshalAs(UnmanagedType.BStr)] string pProductCode, [In, MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In, MarshalAs(UnmanagedType.BStr)] string pProductBuild);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Stop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        int GetVPNServerRegionCount();
        /// <summary>
        /// The SafeArray of BSTR is copied into a new managed string array, so changing that array
        /// has no effect on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        string[] GetVPNServerRegionIDs();
        /// <summary>
        /// The outputs are filled by the callee; the marshaler copies each returned BSTR into a
        /// managed string and frees the native copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void GetVPNServerRegionDetails([In, MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);
        /// <summary>
        /// The getter and setter share DispId 6, as IDispatch property get and put do; the invoke
        /// flag tells them apart.
        /// </summary>
        [DispId(6)]
        string SelectedVPNServerRegion
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        _DrasaVikConnectionState GetConnectionState();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void Connect();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void Disconnect();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void PowerSuspendNotification();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void PowerResumeNotification(bool wasPowerSuspendCalled);
        /// <summary>
        /// Only a setter is declared, so managed code can write this level but cannot read it back.
        /// </summary>
        [DispId(12)]
        _DrasaVikSCLogLevel LogLevel
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In]
            set;
        }
        /// <summary>
        /// Bool values in this COM interface cross as VARIANT_BOOL, where true is -1 and false is
        /// 0.
        /// </summary>
        [DispId(13)]
        bool AllowLocalTraffic
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [param: In]
            set;
        }
        [DispId(14)]
        bool AllowIPv6Connections
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] [param: In]
            set;
        }
        /// <summary>
        /// The enum argument selects which kind of system address is returned, as a single BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);
        [DispId(0x10)]
        string DNSServerOverride
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x11)]
        bool AutoConnect
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] [param: In]
            set;
        }
        [DispId(0x12)]
        bool KillSwitchEnabled
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] [param: In]
            set;
        }
        /// <summary>
        /// A rule is keyed by target and rule type plus an action, while RemoveConnectionRule takes
        /// only target and type, so the action plays no part in picking what to remove.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13)]
        void AddConnectionRule([In, MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void RemoveConnectionRule([In, MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);
        /// <summary>
        /// All rules come back as one BSTR rather than an array, so callers must parse the string
        /// themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x15)]
        string GetConnectionRules();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x16)]
        void PrepareForUninstall();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x17)]
        _DrasaVikDriverType GetDriverConfiguration();
        /// <summary>
        /// Returns two region IDs at once, a region and an entry region, as a pair of out BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x18)]
        void GetSelectedRegionV2([MarshalAs(UnmanagedType.BStr)] out string ppRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppEntryRegionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x19)]
        void SetSelectedRegionV2([In, MarshalAs(UnmanagedType.BStr)] string pRegionID, [In, MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);
        /// <summary>
        /// Matches the earlier region-details call but adds a multi-hop flag as a sixth output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1a)]
        void GetVPNServerRegionDetailsV2([In, MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1b)]
        _DrasaVikConnectionMode GetConnectionMode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1c)]
        void SetConnectionMode([In] _DrasaVikConnectionMode mode);
        /// <summary>
        /// Duration and byte counts are unsigned 64-bit, so they cannot be negative and hold about
        /// 1.8e19 before wrapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1d)]
        void GetConnectionDetails(out _DrasaVikConnectionState pState, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out ulong pConnectionDurationInSeconds, out ulong pBytesReceived, out ulong pBytesSent);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        bool IsDriverAvailable([In] _DrasaVikDriverType driverType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1f)]
        void SetDriverConfiguration([In] _DrasaVikDriverType driverType);
        [DispId(0x20)]
        bool AutoConnectInsecureNetworks
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)] [param: In]
            set;
        }
        /// <summary>
        /// The pause length is unsigned, so an int cast here without checking turns -1 into
        /// 4294967295 seconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x21)]
        void PauseConnection([In] uint secondsToPause);
    }
}
