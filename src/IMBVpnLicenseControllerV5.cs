/*
 * Declares, for managed callers, a COM dual interface to a native license controller; the runtime
 * binds to it by its IID and marshals each call across the COM boundary, strings as BSTRs. Its
 * members cover starting and stopping the controller, key and one-time-code activation, client
 * public key registration, power notifications, event reporting, and many entitlement and trial
 * properties. Declaration order fixes each member's vtable slot and each DispId fixes its
 * late-bound dispatch number, so both must match the native type library; reordering or
 * renumbering members sends calls to the wrong native method.
 */
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop;

/// <summary>
/// There is no managed implementation: an instance comes from casting a COM object, which queries
/// it for this IID, and the cast throws InvalidCastException when the object lacks the interface.
/// </summary>
[ComImport]
[Guid("DC6E7CF9-8141-4360-B589-28B8F5077763")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IMBVpnLicenseControllerV5 : IMBVpnLicenseControllerV4
{
	/// <summary>
	/// PreserveSig is not set, so every method's native HRESULT is checked by the runtime and a
	/// failure code is raised as an exception instead of being returned.
	/// </summary>
	[DispId(1)]
	void Start(
		[MarshalAs(UnmanagedType.BStr)][In] string pImplDLLPath,
		[MarshalAs(UnmanagedType.BStr)][In] string pDataPath,
		[MarshalAs(UnmanagedType.BStr)][In] string pProductCode,
		[MarshalAs(UnmanagedType.BStr)][In] string pProductVersion,
		[MarshalAs(UnmanagedType.BStr)][In] string pProductBuild,
		[MarshalAs(UnmanagedType.BStr)][In] string pAffiliateName,
		[MarshalAs(UnmanagedType.BStr)][In] string pAffiliateID
	);

	[DispId(2)]
	void Stop();

	[DispId(3)]
	void Check();

	/// <summary>
	/// The returned enum is the native out-retval value, separate from the HRESULT, so a call can
	/// complete normally and still report an unsuccessful code here.
	/// </summary>
	[DispId(4)]
	_DrasaVikLicenseControllerReturnCode Activate([MarshalAs(UnmanagedType.BStr)][In] string Key);

	[DispId(5)]
	void Unactivate([In] bool Uninstall);

	/// <summary>
	/// In COM interop a bool return defaults to VARIANT_BOOL, so the native side must use that
	/// type, not a 4-byte BOOL.
	/// </summary>
	[DispId(6)]
	bool CanIRun([MarshalAs(UnmanagedType.BStr)][In] string ProductCode);

	/// <summary>
	/// The marshaler copies the returned BSTR into a managed string and frees the native BSTR, so
	/// callers release nothing.
	/// </summary>
	[DispId(7)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetVpnPartnerServerList();

	[DispId(8)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string RegisterClientVpnPublicKey([MarshalAs(UnmanagedType.BStr)][In] string pPublicKey);

	[DispId(9)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string UnregisterClientVpnPublicKey([MarshalAs(UnmanagedType.BStr)][In] string pPublicKey);

	/// <summary>
	/// Each accessor takes its own vtable slot, getter before setter as declared; both share DispId
	/// 10 because IDispatch tells them apart by invoke kind (property get versus property put).
	/// </summary>
	[DispId(10)]
	string MachineId
	{
		[DispId(10)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(10)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(11)]
	string InstallationToken
	{
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(11)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(12)]
	string Key
	{
		[DispId(12)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(12)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(13)]
	string InstallationKey
	{
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(13)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	/// <summary>
	/// The enum crosses the boundary as its underlying integer, so its member values must match the
	/// native enumeration.
	/// </summary>
	[DispId(14)]
	_DrasaVikLicenseStateEnum LicenseState
	{
		[DispId(14)]
		get;
		[DispId(14)]
		[param: In]
		set;
	}

	[DispId(15)]
	string ProductCode
	{
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(15)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(16)]
	string LastContactDate
	{
		[DispId(16)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(16)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(17)]
	string Staging
	{
		[DispId(17)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(17)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(18)]
	void PowerSuspendNotification();

	/// <summary>
	/// This parameter carries no MarshalAs, so it also goes as a VARIANT_BOOL.
	/// </summary>
	[DispId(19)]
	void PowerResumeNotification(bool wasPowerSuspendCalled);

	/// <summary>
	/// The struct comes back by value, so its managed field layout must match the native definition
	/// exactly or the fields read back scrambled.
	/// </summary>
	[DispId(20)]
	DrasaVikLicenseConfig GetLicenseConfig();

	/// <summary>
	/// The ref parameter passes the struct by pointer, and [In] marks it as input to the callee.
	/// </summary>
	[DispId(21)]
	void SetLicenseConfig([In] ref DrasaVikLicenseConfig pLicenseConfig);

	/// <summary>
	/// EventCounter is an unsigned 32-bit value; the other four arguments are BSTR strings.
	/// </summary>
	[DispId(22)]
	void SendEvent(
		[MarshalAs(UnmanagedType.BStr)][In] string EventType,
		[In] uint EventCounter,
		[MarshalAs(UnmanagedType.BStr)][In] string EventTag,
		[MarshalAs(UnmanagedType.BStr)][In] string Tags,
		[MarshalAs(UnmanagedType.BStr)][In] string OccuredAt
	);

	[DispId(23)]
	string EntitlementStatus
	{
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(23)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(24)]
	string EntitlementEndDate
	{
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(24)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(25)]
	string EntitlementTermType
	{
		[DispId(25)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(25)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(26)]
	string EntitlementAutoRenew
	{
		[DispId(26)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(26)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(27)]
	int GraceTermDays
	{
		[DispId(27)]
		get;
		[DispId(27)]
		[param: In]
		set;
	}

	[DispId(28)]
	string EntitlementKey
	{
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(28)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(29)]
	string EntitlementReferralKey
	{
		[DispId(29)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(29)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(30)]
	string EntitlementSubscriptionId
	{
		[DispId(30)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(30)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(31)]
	string EntitlementSubscriptionSecret
	{
		[DispId(31)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(31)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(32)]
	string EntitlementFeatures
	{
		[DispId(32)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(32)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(33)]
	string ExpirationDate
	{
		[DispId(33)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(33)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(34)]
	int EntitlementVolumePurchased
	{
		[DispId(34)]
		get;
		[DispId(34)]
		[param: In]
		set;
	}

	[DispId(35)]
	int EntitlementVolumeUsed
	{
		[DispId(35)]
		get;
		[DispId(35)]
		[param: In]
		set;
	}

	[DispId(36)]
	int EntitlementTermLength
	{
		[DispId(36)]
		get;
		[DispId(36)]
		[param: In]
		set;
	}

	[DispId(37)]
	string EntitlementStartDate
	{
		[DispId(37)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(37)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(38)]
	string EntitlementProductsCode
	{
		[DispId(38)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(38)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(39)]
	string EntitlementProductsCustomerType
	{
		[DispId(39)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(39)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(40)]
	string EntitlementProductsName
	{
		[DispId(40)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(40)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(41)]
	int LastLicensingError
	{
		[DispId(41)]
		get;
		[DispId(41)]
		[param: In]
		set;
	}

	/// <summary>
	/// Only a setter is declared, so the log level can be changed through this interface but not
	/// read back.
	/// </summary>
	[DispId(42)]
	_DrasaVikSCLogLevel LogLevel
	{
		[DispId(42)]
		[param: In]
		set;
	}

	/// <summary>
	/// Read-only here: no setter is declared, so managed code cannot assign this property.
	/// </summary>
	[DispId(43)]
	string RenewLink
	{
		[DispId(43)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(44)]
	string UpgradeLink
	{
		[DispId(44)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	[DispId(45)]
	string TrialStatus
	{
		[DispId(45)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(45)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(46)]
	string TrialStartDate
	{
		[DispId(46)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(46)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(47)]
	string TrialEndDate
	{
		[DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
		[DispId(47)]
		[param: In]
		[param: MarshalAs(UnmanagedType.BStr)]
		set;
	}

	[DispId(48)]
	bool TrialUsed
	{
		[DispId(48)]
		get;
		[DispId(48)]
		[param: In]
		set;
	}

	/// <summary>
	/// These parameters lack [In], but by-value strings already marshal in only, so they behave
	/// like the other string arguments.
	/// </summary>
	[DispId(49)]
	void SetVOSOverride(
		[MarshalAs(UnmanagedType.BStr)]
		string pURLBase,
		[MarshalAs(UnmanagedType.BStr)]
		string pDomainName
	);

	[DispId(50)]
	void SetDNSOverride(
		[MarshalAs(UnmanagedType.BStr)]
		string pPrimaryDNS,
		[MarshalAs(UnmanagedType.BStr)]
		string pAlternateDNS
	);

	[DispId(51)]
	_DrasaVikLicenseControllerReturnCode ActivateV2(
		[MarshalAs(UnmanagedType.BStr)][In] string Key,
		[In] _DrasaVikLicenseRedeemMethod RedeemMethod
	);

	/// <summary>
	/// The callee allocates both out BSTRs; the marshaler turns them into managed strings and frees
	/// them, and they are set only when the call returns without an exception.
	/// </summary>
	[DispId(52)]
	_DrasaVikLicenseControllerReturnCode GenerateOneTimeCode(
		[MarshalAs(UnmanagedType.BStr)] out string ppOneTimeCode,
		[MarshalAs(UnmanagedType.BStr)] out string ppTokenExpirationTime
	);

	[DispId(53)]
	_DrasaVikLicenseControllerReturnCode ActivateOneTimeCode([MarshalAs(UnmanagedType.BStr)][In] string OneTimeCode);
}
