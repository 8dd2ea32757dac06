/*
 * Defines a value type that mirrors an unmanaged license record field for field, so the interop
 * marshaler can copy it between managed code and native or COM code. Sequential layout with 4-byte
 * packing fixes field order and alignment, so the declaration order must match the native
 * definition exactly; reordering, adding or removing a field shifts every later offset.
 */
using System;
using System.Runtime.InteropServices;

namespace Draberia.Vpn.Interop
{
    #region DRASAVIK_LICENSE_CONFIG

    /// <summary>
    /// The Guid identifies this structure as a COM type, so it has to stay the same as the
    /// identifier the native side uses for the record.
    /// </summary>
    [Guid("716ECE06-B679-433A-BC70-0F5C1D1091EC")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct DrasaVikLicenseConfig
    {
        /// <summary>
        /// Each BStr field is marshaled as a length-prefixed BSTR from the COM allocator, and a
        /// null string becomes a null pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string MachineId;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string InstallationToken;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Key;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Id;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string InstallationKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EntitlementStatus;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EntitlementEndDate;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EntitlementTermType;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EntitlementAutoRenew;
        
        /// <summary>
        /// Plain int fields need no attribute and take four bytes each, and Pack = 4 keeps them on
        /// four-byte boundaries.
        /// </summary>
        public int GraceTermDays;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EntitlementKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EntitlementReferralKey;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EntitlementSubscriptionId;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EntitlementSubscriptionSecret;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string TrialStatus;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string TrialStartDate;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string TrialEndDate;
        
        /// <summary>
        /// VariantBool makes this a two-byte VARIANT_BOOL, where true is -1 and false is 0, instead
        /// of the default four-byte Win32 BOOL.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool TrialUsed;
        
        /// <summary>
        /// With no attribute, the enum marshals as its underlying integer type.
        /// </summary>
        public _DrasaVikLicenseStateEnum LicenseState;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ProductCode;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string LastContactDate;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Staging;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EntitlementFeatures;
        
        public int CheckIntervalSeconds;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ExpirationDate;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string RenewLink;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string InProductUpgradeLink;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string OfflineUpgradeLink;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool UserCancelled;
        
        public int EntitlementVolumePurchased;
        public int EntitlementVolumeUsed;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string EntitlementEnhancedAutoRenew;
    }

    #endregion
}
