/*
 * Declares the managed view of a COM dual interface so .NET code can drive a native VPN controller
 * object: configure it, list server regions, pick a region, connect or disconnect, manage traffic
 * rules and read connection details. Each member is a runtime-implemented stub, so every call
 * crosses into the COM object and nothing runs in managed code. Because PreserveSig is not set, a
 * failing HRESULT from any member becomes a managed exception, and the native [out, retval] slot
 * becomes the C# return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop
{
    /// <summary>
    /// With no InterfaceType attribute, the runtime treats this as dual: the vtable comes after the
    /// IDispatch slots, in the order the members are declared here. Reordering, inserting or
    /// removing a member shifts every later slot, so early-bound calls reach the wrong native
    /// method.
    /// </summary>
    [Guid("69FD07F7-F016-4E06-BD21-271A2896822E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IMBVpnControllerV11 : IMBVpnControllerV10
    {
        /// <summary>
        /// Each string argument is passed as a BSTR. The license controller is passed as an
        /// interface pointer, so the native side receives the COM object behind it.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Stop();

        /// <summary>
        /// The native HRESULT return is hidden, and the int comes from the retval parameter. A
        /// failure throws instead of returning a count, so callers never see zero because of an
        /// error.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetVPNServerRegionCount();

        /// <summary>
        /// The SAFEARRAY of BSTRs is copied into a new managed string array, and the native array
        /// is released after marshaling.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        string[] GetVPNServerRegionIDs();

        /// <summary>
        /// Country and city come back as BSTRs allocated by the native side. The marshaler copies
        /// them into managed strings and frees the originals.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

        /// <summary>
        /// The property and both accessors share DispId 6. Late-bound IDispatch callers reach the
        /// getter and setter through one id, told apart only by the invoke kind.
        /// </summary>
        [DispId(6)]
        string SelectedVPNServerRegion
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The enum is passed as its underlying integer value. A value the managed enum does not
        /// define still arrives unchanged, rather than causing an error.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        _DrasaVikConnectionState GetConnectionState();

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disconnect();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerSuspendNotification();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PowerResumeNotification(bool wasPowerSuspendCalled);

        /// <summary>
        /// No getter is declared, so the current level cannot be read back through this interface.
        /// </summary>
        [DispId(12)]
        _DrasaVikSCLogLevel LogLevel
        {
            [DispId(12)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The bool properties here use the COM default, VARIANT_BOOL, so true crosses the boundary
        /// as -1, not 1.
        /// </summary>
        [DispId(13)]
        bool AllowLocalTraffic
        {
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(13)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(14)]
        bool AllowIPv6Connections
        {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The address type selects which address the native side formats into the returned BSTR.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

        [DispId(16)]
        string DNSServerOverride
        {
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(17)]
        bool AutoConnect
        {
            [DispId(17)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(17)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        [DispId(18)]
        bool KillSwitchEnabled
        {
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// A rule is keyed by its target string and rule type. RemoveConnectionRule takes only
        /// those two values, not the action.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);

        /// <summary>
        /// All rules come back as a single BSTR rather than an array, so the caller must parse
        /// whatever format the native side produces.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetConnectionRules();

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PrepareForUninstall();

        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        _DrasaVikDriverType GetDriverConfiguration();

        /// <summary>
        /// This returns two region ids in one call, paired with SetSelectedRegionV2, which takes
        /// the same two values.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSelectedRegionV2([MarshalAs(UnmanagedType.BStr)] out string ppRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppEntryRegionID);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSelectedRegionV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [In][MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);

        /// <summary>
        /// This matches GetVPNServerRegionDetails, with one more out value for multi-hop support.
        /// It keeps its own DispId, so both forms stay callable.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetVPNServerRegionDetailsV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        _DrasaVikConnectionMode GetConnectionMode();

        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetConnectionMode([In] _DrasaVikConnectionMode mode);

        /// <summary>
        /// All six values are filled in one call. The two ulong counters marshal as unsigned 64-bit
        /// integers, so large byte totals do not wrap the way a 32-bit value would.
        /// </summary>
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetConnectionDetails(out _DrasaVikConnectionState pState, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out ulong pConnectionDurationInSeconds, out ulong pBytesReceived, out ulong pBytesSent);

        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsDriverAvailable([In] _DrasaVikDriverType driverType);

        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetDriverConfiguration([In] _DrasaVikDriverType driverType);

        [DispId(32)]
        bool AutoConnectInsecureNetworks
        {
            [DispId(32)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(32)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The pause length is an unsigned 32-bit number of seconds, so negative values cannot be
        /// expressed.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PauseConnection([In] uint secondsToPause);

        /// <summary>
        /// This is a 64-bit tick count, readable and writable. Its unit and reference point are
        /// defined by the native object, not checked here.
        /// </summary>
        [DispId(34)]
        ulong ScheduledReconnectTickCount
        {
            [DispId(34)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(34)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// This extends the V2 details call with a server count as a seventh out value. Earlier
        /// details methods keep their slots ahead of it.
        /// </summary>
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetVPNServerRegionDetailsV3([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop, out uint pTotalServerCount);

        /// <summary>
        /// This has no arguments or return value, so any failure reaches the caller only as the
        /// exception translated from the HRESULT.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SwitchToNewServer();
    }
}
