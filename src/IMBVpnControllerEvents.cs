/*
 * Declares a COM dual dispatch interface whose five void methods take only in-parameters: a state
 * with a status code, a region description, or one changed boolean setting. Its GUID and DispIds
 * identify it to COM and must not change.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("A07E047A-4F60-48EA-980C-C5B1A150F39D")]
public interface IMBVpnControllerEvents
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void VPNConnectionStateChangedCallback([In] _DrasaVikConnectionState newState, [In] _DrasaVikStatusCode statusCode);

    /// <summary>
    /// Longitude and latitude travel as doubles beside three BSTRs, which are converted to managed
    /// strings.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    void VPNSelectedServerRegionChangedCallback([In][MarshalAs(UnmanagedType.BStr)] string pID, [In][MarshalAs(UnmanagedType.BStr)] string pCountry, [In][MarshalAs(UnmanagedType.BStr)] string pCity, [In] double pServerRegionLongitude, [In] double pServerRegionLatitude);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    void VPNServerRegionListChangedCallback();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void AllowLocalTrafficSettingChangedCallback([In] bool newValue);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    void AllowIpv6SettingChangedCallback([In] bool newValue);
}
