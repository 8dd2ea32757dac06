/*
 * Declares a COM dual interface that managed code calls through, with the runtime marshalling each
 * call by its attributes: BSTRs become strings, and a SAFEARRAY of BSTRs becomes a string array.
 * The [Guid] and each DispId are what bind a member to the object on the other side, so they must
 * stay exactly as written.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("5CDCB85C-2F3B-4426-82D1-AFB54C6BFFD2")]
public interface IMBVpnController
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    void Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    int GetVPNServerRegionCount();

    /// <summary>
    /// The SAFEARRAY of BSTR is converted into a new managed string[] when the call returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    string[] GetVPNServerRegionIDs();

    /// <summary>
    /// Country and city come back as out BSTRs, and longitude and latitude as out doubles, all for
    /// the one region ID passed in.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    /// <summary>
    /// Dispatch ids jump from 5 to 7 here. Keep them as they are, because dispatch callers bind by
    /// number and not by position.
    /// </summary>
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
}
