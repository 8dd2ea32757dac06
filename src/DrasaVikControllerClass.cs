/*
 * Declares a managed class for a COM object. Creating DrasaVikControllerClass makes the runtime
 * instantiate the native object registered under the class GUID. Every member below is an extern
 * with no managed body, so each call goes into that object with strings sent as BSTRs, arrays as
 * SAFEARRAYs and numbers by value. The class answers to eleven numbered controller interfaces.
 * Each later interface block repeats the earlier members and adds a few, so the same operation is
 * reachable through whichever interface reference a caller holds. There are no fields, so
 * connection state, settings and rules live only in the native object and are read back through
 * its getters.
 */
namespace Draberia.Vpn.Interop;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// ComImport with this Guid makes new DrasaVikControllerClass() ask COM for the object registered
/// under that CLSID instead of building a managed object. If nothing is registered there, or its
/// server fails to load, construction throws a COMException rather than returning an instance.
/// ClassInterfaceType.None adds no class interface, so the object is reached only through the
/// interfaces listed on the declaration. The ComSourceInterfaces string names nine outgoing event
/// interfaces, each followed by a null character, with a second null closing the list. The runtime
/// splits the string at those characters, so an added name must keep the same layout.
/// </summary>
[ComImport]
[Guid("139B6797-596B-442B-8C15-2AF6CE0A923A")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[ComSourceInterfaces("Draberia.Vpn.Interop._IMBVpnControllerEvents\0Draberia.Vpn.Interop._IMBVpnControllerEventsV2\0Draberia.Vpn.Interop._IMBVpnControllerEventsV3\0Draberia.Vpn.Interop._IMBVpnControllerEventsV4\0Draberia.Vpn.Interop._IMBVpnControllerEventsV5\0Draberia.Vpn.Interop._IMBVpnControllerEventsV6\0Draberia.Vpn.Interop._IMBVpnControllerEventsV7\0Draberia.Vpn.Interop._IMBVpnControllerEventsV8\0Draberia.Vpn.Interop._IMBVpnControllerEventsV9\0\0")]
public class DrasaVikControllerClass : IMBVpnController, DrasaVikController, _IMBVpnControllerEvents_Event, IMBVpnControllerV2, IMBVpnControllerV3, IMBVpnControllerV4, IMBVpnControllerV5, IMBVpnControllerV6, IMBVpnControllerV7, IMBVpnControllerV8, IMBVpnControllerV9, IMBVpnControllerV10, IMBVpnControllerV11, _IMBVpnControllerEventsV2_Event, _IMBVpnControllerEventsV3_Event, _IMBVpnControllerEventsV4_Event, _IMBVpnControllerEventsV5_Event, _IMBVpnControllerEventsV6_Event, _IMBVpnControllerEventsV7_Event, _IMBVpnControllerEventsV8_Event, _IMBVpnControllerEventsV9_Event
{
    /// <summary>
    /// In C#, a public member also implements any listed interface that declares a matching member
    /// with no explicit entry in the class. Only V2 to V11 have explicit Start entries below, so
    /// this public Start serves the other listed interfaces that declare it. The five strings are
    /// sent as BSTRs, with a null string sent as a null BSTR, and the license controller is sent as
    /// an interface pointer. No member here uses PreserveSig, so a failing HRESULT from the native
    /// object is thrown as an exception rather than returned. DispId 1 is the number that
    /// late-bound IDispatch callers use for this call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    /// <summary>
    /// Takes no arguments and returns nothing, so success shows only as the absence of an
    /// exception. Any resulting state has to be read back afterwards, for example with
    /// GetConnectionState.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    public virtual extern void Stop();

    /// <summary>
    /// Returned as a 32-bit signed int straight from the native object. It comes from a separate
    /// native call from GetVPNServerRegionIDs, so indexing into that array is bounded by the
    /// array's own Length, not by this value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern int GetVPNServerRegionCount();

    /// <summary>
    /// The native side returns a SAFEARRAY of BSTRs, which the marshaller copies into a new
    /// string[]. For example, a three-element SAFEARRAY becomes a string[3]. The subtype must stay
    /// VT_BSTR, because the marshaller throws SafeArrayTypeMismatchException when the returned
    /// array's element type differs from the declared one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    public virtual extern string[] GetVPNServerRegionIDs();

    /// <summary>
    /// One ID goes in and four values come out. Country and city come back as BSTRs converted to
    /// strings. The two coordinates come back as 64-bit doubles written straight into the caller's
    /// variables. Longitude comes before latitude here, the reverse of the common
    /// latitude-then-longitude order, so a positional call that follows the habit swaps the two.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern void GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    /// <summary>
    /// Returns the _DrasaVikConnectionState value the native object reports at call time. Nothing is
    /// cached on this side, so two calls can return different values if the connection changes in
    /// between.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    public virtual extern _DrasaVikConnectionState GetConnectionState();

    /// <summary>
    /// Returns when the native call returns. Nothing in this declaration says the connection is up
    /// at that point, so code that needs the outcome reads GetConnectionState or
    /// GetConnectionDetails afterwards.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(8)]
    public virtual extern void Connect();

    /// <summary>
    /// Like Connect, it takes no arguments and returns nothing. A failure from the native side
    /// arrives as an exception, and the resulting state is read separately.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(9)]
    public virtual extern void Disconnect();

    /// <summary>
    /// Carries no data; the native object learns only that the call was made.
    /// PowerResumeNotification carries a wasPowerSuspendCalled flag, so callers can report whether
    /// this call came first.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(10)]
    public virtual extern void PowerSuspendNotification();

    /// <summary>
    /// The bool has no MarshalAs attribute, and in COM interop a bool defaults to VARIANT_BOOL, so
    /// true is sent as -1 and false as 0. By-value arguments are copied in only, so lacking [In]
    /// changes nothing here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(11)]
    public virtual extern void PowerResumeNotification(bool wasPowerSuspendCalled);

    /// <summary>
    /// The entries from here to AllowIPv6Connections repeat earlier members for IMBVpnControllerV2
    /// only. A call through a V2 reference uses these entries, while a call on the class itself
    /// uses the public members. Each block from V3 to V11 follows the same pattern. So a member
    /// added to an interface needs an entry in every block whose interface declares it, or the
    /// class no longer implements that interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV2.Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV2.Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMBVpnControllerV2.GetVPNServerRegionCount();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    extern string[] IMBVpnControllerV2.GetVPNServerRegionIDs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV2.GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    /// <summary>
    /// There is no public SelectedVPNServerRegion on the class, so code must cast to
    /// IMBVpnControllerV2 or a later interface to use it. The getter and setter each make a
    /// separate native call. Reading the property straight after setting it therefore asks the
    /// native object again rather than returning the string just written.
    /// </summary>
    extern string IMBVpnControllerV2.SelectedVPNServerRegion
    {
        // The native getter hands back a BSTR, which the marshaller turns into a managed string.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        // With [In] and BStr, the value is copied once into a BSTR for the call, and nothing the
        // native side does to it is copied back.
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionState IMBVpnControllerV2.GetConnectionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV2.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV2.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV2.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV2.PowerResumeNotification(bool wasPowerSuspendCalled);

    /// <summary>
    /// Write-only: no LogLevel declaration in this class has a getter, so the current level cannot
    /// be read back through any interface. Code that needs the level must keep the value it last
    /// set.
    /// </summary>
    extern _DrasaVikSCLogLevel IMBVpnControllerV2.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Bool properties such as this one cross as VARIANT_BOOL, the COM default for bool, in both
    /// directions. Like SelectedVPNServerRegion, it exists only on V2 and later interface
    /// references, not on the class.
    /// </summary>
    extern bool IMBVpnControllerV2.AllowLocalTraffic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Has the same shape as AllowLocalTraffic: one native call to read and one to write, with no
    /// managed copy of the value. If the setter throws, the class keeps no record of the attempted
    /// value.
    /// </summary>
    extern bool IMBVpnControllerV2.AllowIPv6Connections
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// This is the only GetSystemIPAddress without an interface prefix, and V3 to V11 have their
    /// own entries. So it serves the V2 interface and is also callable directly on the class. The
    /// _DrasaVikIPAddressType enum is passed by value as its underlying integer, and the result comes
    /// back as a BSTR converted to a string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

    /// <summary>
    /// The IMBVpnControllerV3 block repeats the V2 members, including GetSystemIPAddress, as
    /// explicit entries. Calls through a V3 reference land here, not on the public members.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV3.Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV3.Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMBVpnControllerV3.GetVPNServerRegionCount();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    extern string[] IMBVpnControllerV3.GetVPNServerRegionIDs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV3.GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    extern string IMBVpnControllerV3.SelectedVPNServerRegion
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionState IMBVpnControllerV3.GetConnectionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV3.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV3.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV3.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV3.PowerResumeNotification(bool wasPowerSuspendCalled);

    extern _DrasaVikSCLogLevel IMBVpnControllerV3.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV3.AllowLocalTraffic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV3.AllowIPv6Connections
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV3.GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

    /// <summary>
    /// The IMBVpnControllerV4 block repeats the V3 members and adds DNSServerOverride, which
    /// appears in the class only from this block onward.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV4.Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV4.Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMBVpnControllerV4.GetVPNServerRegionCount();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    extern string[] IMBVpnControllerV4.GetVPNServerRegionIDs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV4.GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    extern string IMBVpnControllerV4.SelectedVPNServerRegion
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionState IMBVpnControllerV4.GetConnectionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV4.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV4.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV4.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV4.PowerResumeNotification(bool wasPowerSuspendCalled);

    extern _DrasaVikSCLogLevel IMBVpnControllerV4.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV4.AllowLocalTraffic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV4.AllowIPv6Connections
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV4.GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

    /// <summary>
    /// A string property sent as a BSTR in both directions. Nothing on this side checks its format,
    /// so any string, including an empty one, reaches the native object unchanged. A rejection
    /// shows up only if the native side returns a failing HRESULT, which becomes an exception from
    /// the setter.
    /// </summary>
    extern string IMBVpnControllerV4.DNSServerOverride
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
    /// The IMBVpnControllerV5 block adds AutoConnect and KillSwitchEnabled as explicit properties.
    /// The connection-rule calls and PrepareForUninstall appear as public members right after this
    /// block and have no explicit V5 entry. A V5 reference calling them therefore reaches those
    /// public members.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV5.Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV5.Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMBVpnControllerV5.GetVPNServerRegionCount();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    extern string[] IMBVpnControllerV5.GetVPNServerRegionIDs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV5.GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    extern string IMBVpnControllerV5.SelectedVPNServerRegion
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionState IMBVpnControllerV5.GetConnectionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV5.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV5.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV5.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV5.PowerResumeNotification(bool wasPowerSuspendCalled);

    extern _DrasaVikSCLogLevel IMBVpnControllerV5.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV5.AllowLocalTraffic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV5.AllowIPv6Connections
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV5.GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

    extern string IMBVpnControllerV5.DNSServerOverride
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
    /// A bool setting crossing as VARIANT_BOOL. It is reachable only through V5 and later interface
    /// references, as is KillSwitchEnabled below.
    /// </summary>
    extern bool IMBVpnControllerV5.AutoConnect
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Setting it is a single native call with no managed fallback. If that call throws, no copy of
    /// the new value exists on this side, and the getter reports whatever the native object still
    /// holds.
    /// </summary>
    extern bool IMBVpnControllerV5.KillSwitchEnabled
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Takes the rule's target as a BSTR and its type and action as enums passed by value as
    /// integers. RemoveConnectionRule takes only the target and the type. So the action plays no
    /// part in choosing what to remove, and the target and type given there are what must match an
    /// added rule.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void AddConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);

    /// <summary>
    /// The target string crosses as a BSTR. How it is compared against stored rules, for example
    /// whether case matters, is decided entirely on the native side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void RemoveConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);

    /// <summary>
    /// Returns every rule as one BSTR rather than an array, so callers get a single string whose
    /// layout the native object defines and must parse it themselves.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetConnectionRules();

    /// <summary>
    /// Takes no arguments and returns nothing, and its whole effect lies in the native object. An
    /// exception is the only sign of failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void PrepareForUninstall();

    /// <summary>
    /// The IMBVpnControllerV6 block repeats the V5 members, now including the rule calls and
    /// PrepareForUninstall as explicit entries. It is followed by the public
    /// GetDriverConfiguration.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV6.Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV6.Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMBVpnControllerV6.GetVPNServerRegionCount();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    extern string[] IMBVpnControllerV6.GetVPNServerRegionIDs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV6.GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    extern string IMBVpnControllerV6.SelectedVPNServerRegion
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionState IMBVpnControllerV6.GetConnectionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV6.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV6.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV6.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV6.PowerResumeNotification(bool wasPowerSuspendCalled);

    extern _DrasaVikSCLogLevel IMBVpnControllerV6.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV6.AllowLocalTraffic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV6.AllowIPv6Connections
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV6.GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

    extern string IMBVpnControllerV6.DNSServerOverride
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern bool IMBVpnControllerV6.AutoConnect
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV6.KillSwitchEnabled
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV6.AddConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV6.RemoveConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV6.GetConnectionRules();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV6.PrepareForUninstall();

    /// <summary>
    /// Returns the current driver choice as an _DrasaVikDriverType. IsDriverAvailable and
    /// SetDriverConfiguration, declared after the V8 block, take the same enum.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern _DrasaVikDriverType GetDriverConfiguration();

    /// <summary>
    /// The IMBVpnControllerV7 block repeats the V6 members. The public members after it add the
    /// two-ID region selection, the detail call with a multi-hop flag, the connection mode and
    /// GetConnectionDetails.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV7.Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV7.Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMBVpnControllerV7.GetVPNServerRegionCount();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    extern string[] IMBVpnControllerV7.GetVPNServerRegionIDs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV7.GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    extern string IMBVpnControllerV7.SelectedVPNServerRegion
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionState IMBVpnControllerV7.GetConnectionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV7.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV7.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV7.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV7.PowerResumeNotification(bool wasPowerSuspendCalled);

    extern _DrasaVikSCLogLevel IMBVpnControllerV7.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV7.AllowLocalTraffic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV7.AllowIPv6Connections
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV7.GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

    extern string IMBVpnControllerV7.DNSServerOverride
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern bool IMBVpnControllerV7.AutoConnect
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV7.KillSwitchEnabled
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV7.AddConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV7.RemoveConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV7.GetConnectionRules();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV7.PrepareForUninstall();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikDriverType IMBVpnControllerV7.GetDriverConfiguration();

    /// <summary>
    /// Returns two IDs through out BSTR parameters: the region ID and the entry region ID. Out
    /// strings need no value from the caller, and each BSTR the native side returns is converted to
    /// a string. This pair of calls is separate from SelectedVPNServerRegion, which carries a
    /// single ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetSelectedRegionV2([MarshalAs(UnmanagedType.BStr)] out string ppRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppEntryRegionID);

    /// <summary>
    /// Sends both IDs in one native call, so the two are set together rather than one at a time. A
    /// null string is sent as a null BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetSelectedRegionV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [In][MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);

    /// <summary>
    /// Returns the same outputs as GetVPNServerRegionDetails, in the same longitude-then-latitude
    /// order, plus pSupportsMultiHop. That flag arrives as a VARIANT_BOOL and is converted to a
    /// bool, with any nonzero value read as true.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetVPNServerRegionDetailsV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop);

    /// <summary>
    /// Returns the _DrasaVikConnectionMode the native object holds. A read after SetConnectionMode
    /// asks the native side again rather than echoing the argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern _DrasaVikConnectionMode GetConnectionMode();

    /// <summary>
    /// The enum is passed by value as its underlying integer. C# lets any integer be cast to an
    /// enum, so a value outside the named members still compiles and is sent as it is; nothing here
    /// checks the range.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetConnectionMode([In] _DrasaVikConnectionMode mode);

    /// <summary>
    /// Gathers state, country, city, duration and both byte counters from one native call instead
    /// of separate ones. The duration and the two counters are 64-bit unsigned, so they are never
    /// negative and hold values far past the 32-bit limit. For example, 5,000,000,000 bytes fits
    /// here but would overflow a uint, whose maximum is 4,294,967,295.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetConnectionDetails(out _DrasaVikConnectionState pState, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out ulong pConnectionDurationInSeconds, out ulong pBytesReceived, out ulong pBytesSent);

    /// <summary>
    /// The IMBVpnControllerV8 block repeats the V7 members, including the two-ID region calls and
    /// GetConnectionDetails. The public IsDriverAvailable and SetDriverConfiguration follow it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMBVpnControllerV8.GetVPNServerRegionCount();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    extern string[] IMBVpnControllerV8.GetVPNServerRegionIDs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    extern string IMBVpnControllerV8.SelectedVPNServerRegion
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionState IMBVpnControllerV8.GetConnectionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.PowerResumeNotification(bool wasPowerSuspendCalled);

    extern _DrasaVikSCLogLevel IMBVpnControllerV8.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV8.AllowLocalTraffic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV8.AllowIPv6Connections
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV8.GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

    extern string IMBVpnControllerV8.DNSServerOverride
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern bool IMBVpnControllerV8.AutoConnect
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV8.KillSwitchEnabled
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.AddConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.RemoveConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV8.GetConnectionRules();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.PrepareForUninstall();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikDriverType IMBVpnControllerV8.GetDriverConfiguration();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.GetSelectedRegionV2([MarshalAs(UnmanagedType.BStr)] out string ppRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppEntryRegionID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.SetSelectedRegionV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [In][MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.GetVPNServerRegionDetailsV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionMode IMBVpnControllerV8.GetConnectionMode();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.SetConnectionMode([In] _DrasaVikConnectionMode mode);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV8.GetConnectionDetails(out _DrasaVikConnectionState pState, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out ulong pConnectionDurationInSeconds, out ulong pBytesReceived, out ulong pBytesSent);

    /// <summary>
    /// Returns a bool converted from the native VARIANT_BOOL for the given driver type. The two
    /// driver calls are independent: SetDriverConfiguration accepts any _DrasaVikDriverType without
    /// consulting this, so any availability check is up to the caller or the native object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsDriverAvailable([In] _DrasaVikDriverType driverType);

    /// <summary>
    /// Passes the enum by value. The stored choice is read back with GetDriverConfiguration, which
    /// makes its own native call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SetDriverConfiguration([In] _DrasaVikDriverType driverType);

    /// <summary>
    /// The IMBVpnControllerV9 block repeats the V8 members and ends with explicit IsDriverAvailable
    /// and SetDriverConfiguration entries. From V9 on, those two are reached through
    /// interface-specific entries rather than the public members.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMBVpnControllerV9.GetVPNServerRegionCount();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    extern string[] IMBVpnControllerV9.GetVPNServerRegionIDs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    extern string IMBVpnControllerV9.SelectedVPNServerRegion
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionState IMBVpnControllerV9.GetConnectionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.PowerResumeNotification(bool wasPowerSuspendCalled);

    extern _DrasaVikSCLogLevel IMBVpnControllerV9.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV9.AllowLocalTraffic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV9.AllowIPv6Connections
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV9.GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

    extern string IMBVpnControllerV9.DNSServerOverride
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern bool IMBVpnControllerV9.AutoConnect
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV9.KillSwitchEnabled
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.AddConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.RemoveConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV9.GetConnectionRules();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.PrepareForUninstall();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikDriverType IMBVpnControllerV9.GetDriverConfiguration();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.GetSelectedRegionV2([MarshalAs(UnmanagedType.BStr)] out string ppRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppEntryRegionID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.SetSelectedRegionV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [In][MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.GetVPNServerRegionDetailsV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionMode IMBVpnControllerV9.GetConnectionMode();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.SetConnectionMode([In] _DrasaVikConnectionMode mode);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.GetConnectionDetails(out _DrasaVikConnectionState pState, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out ulong pConnectionDurationInSeconds, out ulong pBytesReceived, out ulong pBytesSent);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern bool IMBVpnControllerV9.IsDriverAvailable([In] _DrasaVikDriverType driverType);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV9.SetDriverConfiguration([In] _DrasaVikDriverType driverType);

    /// <summary>
    /// The IMBVpnControllerV10 block repeats the V9 members and declares
    /// AutoConnectInsecureNetworks. The public PauseConnection follows the block.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMBVpnControllerV10.GetVPNServerRegionCount();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    extern string[] IMBVpnControllerV10.GetVPNServerRegionIDs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    extern string IMBVpnControllerV10.SelectedVPNServerRegion
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionState IMBVpnControllerV10.GetConnectionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.PowerResumeNotification(bool wasPowerSuspendCalled);

    extern _DrasaVikSCLogLevel IMBVpnControllerV10.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV10.AllowLocalTraffic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV10.AllowIPv6Connections
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV10.GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

    extern string IMBVpnControllerV10.DNSServerOverride
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern bool IMBVpnControllerV10.AutoConnect
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV10.KillSwitchEnabled
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.AddConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.RemoveConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV10.GetConnectionRules();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.PrepareForUninstall();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikDriverType IMBVpnControllerV10.GetDriverConfiguration();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.GetSelectedRegionV2([MarshalAs(UnmanagedType.BStr)] out string ppRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppEntryRegionID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.SetSelectedRegionV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [In][MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.GetVPNServerRegionDetailsV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionMode IMBVpnControllerV10.GetConnectionMode();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.SetConnectionMode([In] _DrasaVikConnectionMode mode);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.GetConnectionDetails(out _DrasaVikConnectionState pState, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out ulong pConnectionDurationInSeconds, out ulong pBytesReceived, out ulong pBytesSent);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern bool IMBVpnControllerV10.IsDriverAvailable([In] _DrasaVikDriverType driverType);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV10.SetDriverConfiguration([In] _DrasaVikDriverType driverType);

    /// <summary>
    /// Exists only on V10 and V11 references. It is a bool setting sent as VARIANT_BOOL, with one
    /// native call for each read and each write.
    /// </summary>
    extern bool IMBVpnControllerV10.AutoConnectInsecureNetworks
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Takes the pause length as a uint, so it can never be negative, and a caller holding an int
    /// must cast it. For example, a five-minute pause is passed as 300u, while an unchecked cast of
    /// -1 becomes 4,294,967,295. Zero is sent through like any other value, and what it does is
    /// decided by the native object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void PauseConnection([In] uint secondsToPause);

    /// <summary>
    /// The IMBVpnControllerV11 block is the last one in the class. It repeats the V10 members,
    /// including PauseConnection as an explicit entry, and declares ScheduledReconnectTickCount.
    /// The public GetVPNServerRegionDetailsV3 and SwitchToNewServer follow it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.Interface)] DrasaVikLicenseController pLicenseController, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IMBVpnControllerV11.GetVPNServerRegionCount();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
    extern string[] IMBVpnControllerV11.GetVPNServerRegionIDs();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.GetVPNServerRegionDetails([In][MarshalAs(UnmanagedType.BStr)] string pID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude);

    extern string IMBVpnControllerV11.SelectedVPNServerRegion
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionState IMBVpnControllerV11.GetConnectionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.Connect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.Disconnect();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.PowerSuspendNotification();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.PowerResumeNotification(bool wasPowerSuspendCalled);

    extern _DrasaVikSCLogLevel IMBVpnControllerV11.LogLevel
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV11.AllowLocalTraffic
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV11.AllowIPv6Connections
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV11.GetSystemIPAddress([In] _DrasaVikIPAddressType ipAddressType);

    extern string IMBVpnControllerV11.DNSServerOverride
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        [param: MarshalAs(UnmanagedType.BStr)]
        set;
    }

    extern bool IMBVpnControllerV11.AutoConnect
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    extern bool IMBVpnControllerV11.KillSwitchEnabled
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.AddConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type, [In] _DrasaVikConnectionRuleAction action);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.RemoveConnectionRule([In][MarshalAs(UnmanagedType.BStr)] string pTargetObject, [In] _DrasaVikConnectionRuleType type);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    extern string IMBVpnControllerV11.GetConnectionRules();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.PrepareForUninstall();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikDriverType IMBVpnControllerV11.GetDriverConfiguration();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.GetSelectedRegionV2([MarshalAs(UnmanagedType.BStr)] out string ppRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppEntryRegionID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.SetSelectedRegionV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [In][MarshalAs(UnmanagedType.BStr)] string pEntryRegionID);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.GetVPNServerRegionDetailsV2([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern _DrasaVikConnectionMode IMBVpnControllerV11.GetConnectionMode();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.SetConnectionMode([In] _DrasaVikConnectionMode mode);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.GetConnectionDetails(out _DrasaVikConnectionState pState, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out ulong pConnectionDurationInSeconds, out ulong pBytesReceived, out ulong pBytesSent);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern bool IMBVpnControllerV11.IsDriverAvailable([In] _DrasaVikDriverType driverType);

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.SetDriverConfiguration([In] _DrasaVikDriverType driverType);

    extern bool IMBVpnControllerV11.AutoConnectInsecureNetworks
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// V11's own PauseConnection entry; the public PauseConnection above serves V10 calls, so the
    /// same uint rules apply to both.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void IMBVpnControllerV11.PauseConnection([In] uint secondsToPause);

    /// <summary>
    /// Present only on V11 references, with both a getter and a setter. It is a 64-bit unsigned
    /// value passed by value in each direction. Nothing here converts it to a time span or a date,
    /// so the caller works with the raw number the native object stores.
    /// </summary>
    extern ulong IMBVpnControllerV11.ScheduledReconnectTickCount
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
        [MethodImpl(MethodImplOptions.InternalCall)]
        [param: In]
        set;
    }

    /// <summary>
    /// Adds pTotalServerCount, a 32-bit unsigned value, to the V2 detail outputs. All seven outputs
    /// come back from one native call, so a caller that needs only some of them still receives all
    /// of them. C# discards such as out _ let the caller drop the others.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetVPNServerRegionDetailsV3([In][MarshalAs(UnmanagedType.BStr)] string pRegionID, [MarshalAs(UnmanagedType.BStr)] out string ppCountry, [MarshalAs(UnmanagedType.BStr)] out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop, out uint pTotalServerCount);

    /// <summary>
    /// Takes no arguments and returns nothing, so the caller cannot name the target server; the
    /// native object chooses it. The resulting country and city can be read afterwards through
    /// GetConnectionDetails.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void SwitchToNewServer();

    public virtual extern event _IMBVpnControllerEvents_VPNConnectionStateChangedCallbackEventHandler VPNConnectionStateChangedCallback;

    public virtual extern event _IMBVpnControllerEvents_VPNSelectedServerRegionChangedCallbackEventHandler VPNSelectedServerRegionChangedCallback;

    public virtual extern event _IMBVpnControllerEvents_VPNServerRegionListChangedCallbackEventHandler VPNServerRegionListChangedCallback;

    public virtual extern event _IMBVpnControllerEvents_AllowLocalTrafficSettingChangedCallbackEventHandler AllowLocalTrafficSettingChangedCallback;

    public virtual extern event _IMBVpnControllerEvents_AllowIpv6SettingChangedCallbackEventHandler AllowIpv6SettingChangedCallback;

    public virtual extern event _IMBVpnControllerEventsV2_SystemIPAddressChangedCallbackEventHandler SystemIPAddressChangedCallback;

    public virtual extern event _IMBVpnControllerEventsV3_DNSServerOverrideChangedCallbackEventHandler DNSServerOverrideChangedCallback;

    public virtual extern event _IMBVpnControllerEventsV4_AutoConnectChangedCallbackEventHandler AutoConnectChangedCallback;

    public virtual extern event _IMBVpnControllerEventsV4_KillSwitchSettingChangedCallbackEventHandler KillSwitchSettingChangedCallback;

    public virtual extern event _IMBVpnControllerEventsV5_VPNConnectionRulesListChangedCallbackEventHandler VPNConnectionRulesListChangedCallback;

    public virtual extern event _IMBVpnControllerEventsV6_VPNSelectedServerRegionChangedCallbackV2EventHandler VPNSelectedServerRegionChangedCallbackV2;

    public virtual extern event _IMBVpnControllerEventsV7_VPNDriverTypeChangedCallbackEventHandler VPNDriverTypeChangedCallback;

    public virtual extern event _IMBVpnControllerEventsV8_AutoConnectInsecureNetworksSettingsChangedCallbackEventHandler AutoConnectInsecureNetworksSettingsChangedCallback;

    public virtual extern event _IMBVpnControllerEventsV8_AutoConnectNotificationCallbackEventHandler AutoConnectNotificationCallback;

    public virtual extern event _IMBVpnControllerEventsV9_ReconnectScheduledCallbackEventHandler ReconnectScheduledCallback;
}
