/*
 * Declares a COM dual interface through which managed code drives a native VPN controller object.
 * Through it a caller starts and stops the object with a library path, a data path, a license
 * controller and product strings, and lists server regions and their details. It also chooses a
 * region, connects and disconnects, forwards power events, and reads or sets traffic, DNS,
 * kill-switch and connection-rule options. No member has a managed body: the runtime routes each
 * call through the object's vtable, and a failing HRESULT surfaces as an exception rather than a
 * return code. Members follow the seven IUnknown and IDispatch slots in one sequence, so
 * declaration order is part of the contract.
 */
namespace Draberia.Vpn.Interop
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("31A95148-5319-4D52-BD7D-C765BCF512BC")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [ComImport]
    public interface IMBVpnControllerV7 : IMBVpnControllerV6
    {
        /// <summary>
        /// Slots are assigned from this declaration list alone, in order: Start is the first slot
        /// after IDispatch, Stop the second, and so on. Inserting a member anywhere but the end
        /// moves every later call onto a different native method.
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
        /// The native side returns a SAFEARRAY of BSTRs, which the marshaler turns into a managed
        /// string array; these IDs are the values that GetVPNServerRegionDetails and
        /// SelectedVPNServerRegion take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
        string[] GetVPNServerRegionIDs();
        /// <summary>
        /// Results come back through out parameters rather than a return value; country and city
        /// arrive as BSTRs converted to strings, and longitude precedes latitude in the argument
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void GetVPNServerRegionDetails([In, MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);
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
        /// Only a setter is declared, so this property takes one vtable slot instead of two, and
        /// the current level cannot be read through this interface.
        /// </summary>
        [DispId(12)]
        _DrasaVikSCLogLevel LogLevel
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] [param: In]
            set;
        }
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
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);
        /// <summary>
        /// DispId 0x10 is 16, continuing the run that ends at 15; the ids stay consecutive up to 23
        /// (0x17), with 20 written in decimal.
        /// </summary>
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
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13)]
        void AddConnectionRule([In, MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void RemoveConnectionRule([In, MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);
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
    }
}
