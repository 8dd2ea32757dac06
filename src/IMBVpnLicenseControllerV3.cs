/*
 * Declares the managed view of a dual COM interface through which .NET code drives a native
 * license controller: starting and stopping it, activating, checking and unactivating, registering
 * VPN public keys, and reading or writing license, entitlement and trial fields. Because it is
 * marked ComImport, no member has a managed body, and each call goes to the COM object the runtime
 * wraps. String arguments and results cross as BSTRs. Every member carries a DispId, so late-bound
 * IDispatch callers and early-bound vtable callers reach the same member. It extends
 * IMBVpnLicenseControllerV2.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop
{
	/// <summary>
	/// The GUID is the interface identifier used in QueryInterface, so it has to equal the one the
	/// native object answers to. A mismatch makes the cast to this interface fail at run time with
	/// InvalidCastException. FDual means members are reached both through vtable slots, in
	/// declaration order, and through IDispatch by DispId. Reordering members or renumbering
	/// DispIds therefore changes which native entry point a call lands on.
	/// </summary>
	[Guid("B3691B88-A9BE-4D7C-98BF-1DEACEE2D31B")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IMBVpnLicenseControllerV3 : IMBVpnLicenseControllerV2
	{
		/// <summary>
		/// Takes seven BSTR inputs in this fixed order. The runtime converts each managed string to
		/// a BSTR for the call and frees it afterwards. No PreserveSig is set, so a failing HRESULT
		/// from the native side surfaces as a managed exception rather than a return value.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Start([In][MarshalAs(UnmanagedType.BStr)] string pImplDLLPath, [In][MarshalAs(UnmanagedType.BStr)] string pDataPath, [In][MarshalAs(UnmanagedType.BStr)] string pProductCode, [In][MarshalAs(UnmanagedType.BStr)] string pProductVersion, [In][MarshalAs(UnmanagedType.BStr)] string pProductBuild, [In][MarshalAs(UnmanagedType.BStr)] string pAffiliateName, [In][MarshalAs(UnmanagedType.BStr)] string pAffiliateID);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Stop();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Check();

		/// <summary>
		/// The outcome of activation comes back as an enum value that callers inspect. A failing
		/// HRESULT from the call itself would still throw before any code is returned.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		_DrasaVikLicenseControllerReturnCode Activate([In][MarshalAs(UnmanagedType.BStr)] string Key);

		/// <summary>
		/// A bool in a COM interface without MarshalAs is marshaled as VARIANT_BOOL, so true
		/// crosses as -1 and false as 0. The same holds for CanIRun, PowerResumeNotification and
		/// TrialUsed.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Unactivate([In] bool Uninstall);

		/// <summary>
		/// The product code to test is passed in as an argument and is separate from the
		/// ProductCode property further down.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool CanIRun([In][MarshalAs(UnmanagedType.BStr)] string ProductCode);

		/// <summary>
		/// The list comes back as a single BSTR. The marshaler copies it into a managed string and
		/// releases the native buffer, so callers own only the managed copy.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetVpnPartnerServerList();

		/// <summary>
		/// Registration and unregistration use separate DispIds, 8 and 9. Both take the key as a
		/// BSTR and return a string produced by the native side.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string RegisterClientVpnPublicKey([In][MarshalAs(UnmanagedType.BStr)] string pPublicKey);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string UnregisterClientVpnPublicKey([In][MarshalAs(UnmanagedType.BStr)] string pPublicKey);

		/// <summary>
		/// A property's getter and setter share one DispId, which is how IDispatch tells a property
		/// get from a put: the same id is invoked with a different flag. Every read-write property
		/// here follows this pattern.
		/// </summary>
		[DispId(10)]
		string MachineId
		{
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(10)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(11)]
		string InstallationToken
		{
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(11)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(12)]
		string Key
		{
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(12)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(13)]
		string InstallationKey
		{
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// This enum crosses without a MarshalAs attribute, so it moves as its underlying integer.
		/// Renumbering the managed enum's members would make values from the native side read as
		/// different states.
		/// </summary>
		[DispId(14)]
		_DrasaVikLicenseStateEnum LicenseState
		{
			[DispId(14)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(14)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(15)]
		string ProductCode
		{
			[DispId(15)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(15)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(16)]
		string LastContactDate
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
		string Staging
		{
			[DispId(17)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(17)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PowerSuspendNotification();

		/// <summary>
		/// Suspend and resume are separate calls. The flag tells the native side whether
		/// PowerSuspendNotification was delivered before this resume.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void PowerResumeNotification(bool wasPowerSuspendCalled);

		/// <summary>
		/// Returns the structure by value, so the caller gets a copy. Changing that copy has no
		/// effect on the native side until it is passed back through SetLicenseConfig.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		DrasaVikLicenseConfig GetLicenseConfig();

		/// <summary>
		/// The struct is passed by reference and marked In, so the native side receives a pointer
		/// to it, while the marshaler is told no data needs to flow back.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetLicenseConfig([In] ref DrasaVikLicenseConfig pLicenseConfig);

		/// <summary>
		/// EventCounter is an unsigned 32-bit value, ranging from 0 to 4294967295. OccuredAt is
		/// passed as a plain string, so its date format depends on what caller and native code
		/// agree on.
		/// </summary>
		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendEvent([In][MarshalAs(UnmanagedType.BStr)] string EventType, [In] uint EventCounter, [In][MarshalAs(UnmanagedType.BStr)] string EventTag, [In][MarshalAs(UnmanagedType.BStr)] string Tags, [In][MarshalAs(UnmanagedType.BStr)] string OccuredAt);

		[DispId(23)]
		string EntitlementStatus
		{
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(23)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(24)]
		string EntitlementEndDate
		{
			[DispId(24)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(24)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(25)]
		string EntitlementTermType
		{
			[DispId(25)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(25)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(26)]
		string EntitlementAutoRenew
		{
			[DispId(26)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(26)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Numeric fields like this one and the volume, term-length and error properties are 32-bit
		/// ints. They need no MarshalAs attribute to cross.
		/// </summary>
		[DispId(27)]
		int GraceTermDays
		{
			[DispId(27)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(27)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(28)]
		string EntitlementKey
		{
			[DispId(28)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(28)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(29)]
		string EntitlementReferralKey
		{
			[DispId(29)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(29)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(30)]
		string EntitlementSubscriptionId
		{
			[DispId(30)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(30)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(31)]
		string EntitlementSubscriptionSecret
		{
			[DispId(31)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(31)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(32)]
		string EntitlementFeatures
		{
			[DispId(32)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(32)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(33)]
		string ExpirationDate
		{
			[DispId(33)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(33)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(34)]
		int EntitlementVolumePurchased
		{
			[DispId(34)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(34)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(35)]
		int EntitlementVolumeUsed
		{
			[DispId(35)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(35)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(36)]
		int EntitlementTermLength
		{
			[DispId(36)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(36)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(37)]
		string EntitlementStartDate
		{
			[DispId(37)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(37)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(38)]
		string EntitlementProductsCode
		{
			[DispId(38)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(38)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(39)]
		string EntitlementProductsCustomerType
		{
			[DispId(39)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(39)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(40)]
		string EntitlementProductsName
		{
			[DispId(40)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(40)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(41)]
		int LastLicensingError
		{
			[DispId(41)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(41)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Write-only: there is no getter, so the current level cannot be read back through this
		/// interface.
		/// </summary>
		[DispId(42)]
		_DrasaVikSCLogLevel LogLevel
		{
			[DispId(42)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Read-only, like UpgradeLink: callers can fetch the link but cannot assign it here.
		/// </summary>
		[DispId(43)]
		string RenewLink
		{
			[DispId(43)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(44)]
		string UpgradeLink
		{
			[DispId(44)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(45)]
		string TrialStatus
		{
			[DispId(45)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(45)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(46)]
		string TrialStartDate
		{
			[DispId(46)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(46)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(47)]
		string TrialEndDate
		{
			[DispId(47)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(47)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(48)]
		bool TrialUsed
		{
			[DispId(48)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(48)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Unlike the other string parameters, these two carry no In attribute. A BSTR passed by
		/// value still defaults to flowing only into the call, so both strings reach the native
		/// side just as the others do.
		/// </summary>
		[DispId(49)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetVOSOverride([MarshalAs(UnmanagedType.BStr)] string pURLBase, [MarshalAs(UnmanagedType.BStr)] string pDomainName);
	}
}
