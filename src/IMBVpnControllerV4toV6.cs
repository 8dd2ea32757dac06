/*
 * Declares managed views of three successive versions of a COM VPN controller interface, so .NET
 * code can call an unmanaged controller object through COM interop. Each version has its own
 * interface ID and inherits the previous one. Each also repeats every earlier member, in the same
 * order and with the same DispIds, before adding its new ones. Casting a controller object to one
 * of these types makes the runtime query the object for that version. Because the interfaces are
 * dual, calls can then go through the vtable or through IDispatch by DispId.
 */
namespace Draberia.Vpn.Interop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface ID the runtime passes to QueryInterface when an object is cast to
    /// this type, so it must match the unmanaged definition exactly. FNonExtensible marks the
    /// listed members as the complete set.
    /// </summary>
    [ComImport, Guid("E4E330B9-105D-4CAE-956A-BB9492C01ED7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMBVpnControllerV4 : IMBVpnControllerV3
    {
        /// <summary>
        /// A ComImport interface does not inherit its base's vtable slots, so every inherited
        /// member must be listed again in its original order. Moving, inserting or removing one
        /// would shift every later slot and send calls to the wrong unmanaged method. Strings cross
        /// as BSTRs and the license controller as an interface pointer.
        /// </summary>
        [DispId(1)]
        void Start([In, MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In, MarshalAs(UnmanagedType.BStr)] string pDataPath, [In, MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In, MarshalAs(UnmanagedType.BStr)] string pProductCode, [In, MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In, MarshalAs(UnmanagedType.BStr)] string pProductBuild);
        [DispId(2)]
        void Stop();
        [DispId(3)]
        int GetVPNServerRegionCount();
        /// <summary>
        /// The result arrives as a SAFEARRAY of BSTRs, which the marshaler copies into a new
        /// managed string array.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] GetVPNServerRegionIDs();
        /// <summary>
        /// One region ID goes in and four values come back through out parameters. The two BSTR
        /// outputs are converted to managed strings by the marshaler.
        /// </summary>
        [DispId(5)]
        void GetVPNServerRegionDetails([In, MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);
        /// <summary>
        /// The getter and setter share DispId 6, as a COM property's get and put do, and every
        /// property in these interfaces follows the same pattern.
        /// </summary>
        [DispId(6)]
        string SelectedVPNServerRegion { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        _DrasaVikConnectionState GetConnectionState();
        [DispId(8)]
        void Connect();
        [DispId(9)]
        void Disconnect();
        [DispId(10)]
        void PowerSuspendNotification();
        /// <summary>
        /// With no explicit MarshalAs, a bool in a COM interface method is marshaled as a
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(11)]
        void PowerResumeNotification(bool wasPowerSuspendCalled);
        /// <summary>
        /// LogLevel has only a setter, so managed code cannot read the current level back through
        /// this interface.
        /// </summary>
        [DispId(12)]
        _DrasaVikSCLogLevel LogLevel { [DispId(12)] [param: In] set; }
        [DispId(13)]
        bool AllowLocalTraffic { [DispId(13)] get; [DispId(13)] [param: In] set; }
        [DispId(14)]
        bool AllowIPv6Connections { [DispId(14)] get; [DispId(14)] [param: In] set; }
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);
        [DispId(16)]
        string DNSServerOverride { [DispId(16)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(16)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// V5 repeats all sixteen V4 members unchanged and appends DispIds 17 through 22, so its
    /// leading slots line up with V4's layout.
    /// </summary>
    [ComImport, Guid("30C333D2-1168-4F93-A13B-9365033F5015"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMBVpnControllerV5 : IMBVpnControllerV4
    {
        /// <summary>
        /// This is the same declaration as V4's Start, not an overload; it is repeated only to fill
        /// the matching vtable slot.
        /// </summary>
        [DispId(1)]
        void Start([In, MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In, MarshalAs(UnmanagedType.BStr)] string pDataPath, [In, MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In, MarshalAs(UnmanagedType.BStr)] string pProductCode, [In, MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In, MarshalAs(UnmanagedType.BStr)] string pProductBuild);
        [DispId(2)]
        void Stop();
        [DispId(3)]
        int GetVPNServerRegionCount();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] GetVPNServerRegionIDs();
        [DispId(5)]
        void GetVPNServerRegionDetails([In, MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);
        [DispId(6)]
        string SelectedVPNServerRegion { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        _DrasaVikConnectionState GetConnectionState();
        [DispId(8)]
        void Connect();
        [DispId(9)]
        void Disconnect();
        [DispId(10)]
        void PowerSuspendNotification();
        [DispId(11)]
        void PowerResumeNotification(bool wasPowerSuspendCalled);
        [DispId(12)]
        _DrasaVikSCLogLevel LogLevel { [DispId(12)] [param: In] set; }
        [DispId(13)]
        bool AllowLocalTraffic { [DispId(13)] get; [DispId(13)] [param: In] set; }
        [DispId(14)]
        bool AllowIPv6Connections { [DispId(14)] get; [DispId(14)] [param: In] set; }
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);
        [DispId(16)]
        string DNSServerOverride { [DispId(16)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(16)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// AutoConnect and KillSwitchEnabled are read-write boolean properties, marshaled as
        /// VARIANT_BOOL like the bool parameter above.
        /// </summary>
        [DispId(17)]
        bool AutoConnect { [DispId(17)] get; [DispId(17)] [param: In] set; }
        [DispId(18)]
        bool KillSwitchEnabled { [DispId(18)] get; [DispId(18)] [param: In] set; }
        /// <summary>
        /// RemoveConnectionRule takes the same target string and rule type as this method, but no
        /// action.
        /// </summary>
        [DispId(19)]
        void AddConnectionRule([In, MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);
        [DispId(20)]
        void RemoveConnectionRule([In, MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);
        /// <summary>
        /// The rules come back as a single BSTR rather than a SAFEARRAY, unlike
        /// GetVPNServerRegionIDs, so any structure must be parsed by the caller.
        /// </summary>
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetConnectionRules();
        [DispId(22)]
        void PrepareForUninstall();
    }

    /// <summary>
    /// V6 repeats all twenty-two V5 members and adds only GetDriverConfiguration, keeping the
    /// earlier slots in place.
    /// </summary>
    [ComImport, Guid("BC458D49-9B0F-4E77-B220-1BFB9549EAD3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMBVpnControllerV6 : IMBVpnControllerV5
    {
        [DispId(1)]
        void Start([In, MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In, MarshalAs(UnmanagedType.BStr)] string pDataPath, [In, MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In, MarshalAs(UnmanagedType.BStr)] string pProductCode, [In, MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In, MarshalAs(UnmanagedType.BStr)] string pProductBuild);
        [DispId(2)]
        void Stop();
        [DispId(3)]
        int GetVPNServerRegionCount();
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] GetVPNServerRegionIDs();
        [DispId(5)]
        void GetVPNServerRegionDetails([In, MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);
        [DispId(6)]
        string SelectedVPNServerRegion { [DispId(6)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        _DrasaVikConnectionState GetConnectionState();
        [DispId(8)]
        void Connect();
        [DispId(9)]
        void Disconnect();
        [DispId(10)]
        void PowerSuspendNotification();
        [DispId(11)]
        void PowerResumeNotification(bool wasPowerSuspendCalled);
        [DispId(12)]
        _DrasaVikSCLogLevel LogLevel { [DispId(12)] [param: In] set; }
        [DispId(13)]
        bool AllowLocalTraffic { [DispId(13)] get; [DispId(13)] [param: In] set; }
        [DispId(14)]
        bool AllowIPv6Connections { [DispId(14)] get; [DispId(14)] [param: In] set; }
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);
        [DispId(16)]
        string DNSServerOverride { [DispId(16)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(16)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(17)]
        bool AutoConnect { [DispId(17)] get; [DispId(17)] [param: In] set; }
        [DispId(18)]
        bool KillSwitchEnabled { [DispId(18)] get; [DispId(18)] [param: In] set; }
        [DispId(19)]
        void AddConnectionRule([In, MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);
        [DispId(20)]
        void RemoveConnectionRule([In, MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetConnectionRules();
        [DispId(22)]
        void PrepareForUninstall();
        /// <summary>
        /// This is the only member new in V6; it takes the last slot, after DispId 22, so the
        /// layout inherited from V5 is unchanged.
        /// </summary>
        [DispId(23)]
        _DrasaVikDriverType GetDriverConfiguration();
    }
}
