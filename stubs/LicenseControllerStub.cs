// Stand-in for the native service's licence controller and the licence server behind it (this machine has
// neither, and no COM). It always refuses: it makes no key, activates nothing and lets nothing run, and the
// licence state stays Unlicensed. Its events run through the library's event providers and sink helpers.
using System;
using System.Collections.Generic;
using Draberia.Vpn.Interop;

namespace Draberia.Vpn.Stubs;

public class LicenseControllerStub : ComObjectStub, DrasaVikLicenseController
{
    private string key = "";

    public string MachineId { get; set; } = Environment.MachineName;
    public string InstallationToken { get; set; } = "";
    public string InstallationKey { get; set; } = "";
    public string ProductCode { get; set; } = "";
    public string LastContactDate { get; set; } = "";
    public string Staging { get; set; } = "";
    public string EntitlementStatus { get; set; } = "";
    public string EntitlementEndDate { get; set; } = "";
    public string EntitlementTermType { get; set; } = "";
    public string EntitlementAutoRenew { get; set; } = "";
    public int GraceTermDays { get; set; }
    public string EntitlementKey { get; set; } = "";
    public string EntitlementReferralKey { get; set; } = "";
    public string EntitlementSubscriptionId { get; set; } = "";
    public string EntitlementSubscriptionSecret { get; set; } = "";
    public string EntitlementFeatures { get; set; } = "";
    public string ExpirationDate { get; set; } = "";
    public int EntitlementVolumePurchased { get; set; }
    public int EntitlementVolumeUsed { get; set; }
    public int EntitlementTermLength { get; set; }
    public string EntitlementStartDate { get; set; } = "";
    public string EntitlementProductsCode { get; set; } = "";
    public string EntitlementProductsCustomerType { get; set; } = "";
    public string EntitlementProductsName { get; set; } = "";
    public int LastLicensingError { get; set; }
    public _DrasaVikSCLogLevel LogLevel { get; set; }
    public string RenewLink => "";
    public string UpgradeLink => "";
    public string TrialStatus { get; set; } = "";
    public string TrialStartDate { get; set; } = "";
    public string TrialEndDate { get; set; } = "";
    public bool TrialUsed { get; set; }

    public List<(string EventType, uint EventCounter, string EventTag, string Tags, string OccuredAt)> SentEvents { get; } = new();
    public (string URLBase, string DomainName) VOSOverride { get; private set; }
    public (string PrimaryDNS, string AlternateDNS) DNSOverride { get; private set; }

    public string Key
    {
        get => key;
        set
        {
            key = value;
            Raise<_IMBVpnLicenseControllerEvents>(sink => sink.LicenseConfigChanged(_DrasaVikLicenseConfigOptionName.Key, value));
        }
    }

    /// <summary>The licence server refuses every key, so the state never leaves Unlicensed.</summary>
    public _DrasaVikLicenseStateEnum LicenseState
    {
        get => _DrasaVikLicenseStateEnum.Unlicensed;
        set { }
    }

    public void Start(string pImplDLLPath, string pDataPath, string pProductCode, string pProductVersion, string pProductBuild, string pAffiliateName, string pAffiliateID)
    {
        ProductCode = pProductCode;
        Raise<_IMBVpnLicenseControllerEvents>(sink => sink.LicenseStateChanged(LicenseState));
    }

    public void Stop()
    {
    }

    private _DrasaVikLicenseControllerReturnCode Refuse()
    {
        Raise<_IMBVpnLicenseControllerEvents>(sink => sink.LicenseProcessingError(_DrasaVikLicenseControllerReturnCode.Refused));
        return _DrasaVikLicenseControllerReturnCode.Refused;
    }

    public void Check() => Refuse();

    public _DrasaVikLicenseControllerReturnCode Activate(string Key) => Refuse();

    public _DrasaVikLicenseControllerReturnCode ActivateV2(string Key, _DrasaVikLicenseRedeemMethod RedeemMethod) => Refuse();

    public _DrasaVikLicenseControllerReturnCode ActivateOneTimeCode(string OneTimeCode) => Refuse();

    public _DrasaVikLicenseControllerReturnCode GenerateOneTimeCode(out string ppOneTimeCode, out string ppTokenExpirationTime)
    {
        (ppOneTimeCode, ppTokenExpirationTime) = ("", "");
        return Refuse();
    }

    public void Unactivate(bool Uninstall)
    {
        Key = "";
        Raise<_IMBVpnLicenseControllerEvents>(sink => sink.LicenseStateChanged(LicenseState));
    }

    public bool CanIRun(string ProductCode) => false;

    public string GetVpnPartnerServerList() => "";

    public string RegisterClientVpnPublicKey(string pPublicKey) => "";

    public string UnregisterClientVpnPublicKey(string pPublicKey) => "";

    public void PowerSuspendNotification()
    {
    }

    public void PowerResumeNotification(bool wasPowerSuspendCalled)
    {
    }

    public DrasaVikLicenseConfig GetLicenseConfig() => new()
    {
        MachineId = MachineId, InstallationToken = InstallationToken, Key = Key, InstallationKey = InstallationKey,
        EntitlementStatus = EntitlementStatus, EntitlementEndDate = EntitlementEndDate, EntitlementTermType = EntitlementTermType,
        EntitlementAutoRenew = EntitlementAutoRenew, GraceTermDays = GraceTermDays, EntitlementKey = EntitlementKey,
        EntitlementReferralKey = EntitlementReferralKey, EntitlementSubscriptionId = EntitlementSubscriptionId,
        EntitlementSubscriptionSecret = EntitlementSubscriptionSecret, TrialStatus = TrialStatus, TrialStartDate = TrialStartDate,
        TrialEndDate = TrialEndDate, TrialUsed = TrialUsed, LicenseState = LicenseState, ProductCode = ProductCode,
        LastContactDate = LastContactDate, Staging = Staging, EntitlementFeatures = EntitlementFeatures, ExpirationDate = ExpirationDate,
        RenewLink = RenewLink, InProductUpgradeLink = UpgradeLink, EntitlementVolumePurchased = EntitlementVolumePurchased,
        EntitlementVolumeUsed = EntitlementVolumeUsed,
    };

    public void SetLicenseConfig(ref DrasaVikLicenseConfig pLicenseConfig)
    {
        var c = pLicenseConfig;
        (MachineId, InstallationToken, Key, InstallationKey) = (c.MachineId, c.InstallationToken, c.Key, c.InstallationKey);
        (EntitlementStatus, EntitlementEndDate, EntitlementTermType, EntitlementAutoRenew) = (c.EntitlementStatus, c.EntitlementEndDate, c.EntitlementTermType, c.EntitlementAutoRenew);
        (GraceTermDays, EntitlementKey, EntitlementReferralKey) = (c.GraceTermDays, c.EntitlementKey, c.EntitlementReferralKey);
        (EntitlementSubscriptionId, EntitlementSubscriptionSecret) = (c.EntitlementSubscriptionId, c.EntitlementSubscriptionSecret);
        (TrialStatus, TrialStartDate, TrialEndDate, TrialUsed) = (c.TrialStatus, c.TrialStartDate, c.TrialEndDate, c.TrialUsed);
        (ProductCode, LastContactDate, Staging, EntitlementFeatures, ExpirationDate) = (c.ProductCode, c.LastContactDate, c.Staging, c.EntitlementFeatures, c.ExpirationDate);
        (EntitlementVolumePurchased, EntitlementVolumeUsed) = (c.EntitlementVolumePurchased, c.EntitlementVolumeUsed);
    }

    public void SendEvent(string EventType, uint EventCounter, string EventTag, string Tags, string OccuredAt) => SentEvents.Add((EventType, EventCounter, EventTag, Tags, OccuredAt));

    public void SetVOSOverride(string pURLBase, string pDomainName) => VOSOverride = (pURLBase, pDomainName);

    public void SetDNSOverride(string pPrimaryDNS, string pAlternateDNS) => DNSOverride = (pPrimaryDNS, pAlternateDNS);

    public event _IMBVpnLicenseControllerEvents_LicenseStateChangedEventHandler LicenseStateChanged
    {
        add => Events<_IMBVpnLicenseControllerEvents_Event>().LicenseStateChanged += value;
        remove => Events<_IMBVpnLicenseControllerEvents_Event>().LicenseStateChanged -= value;
    }

    public event _IMBVpnLicenseControllerEvents_LicenseConfigChangedEventHandler LicenseConfigChanged
    {
        add => Events<_IMBVpnLicenseControllerEvents_Event>().LicenseConfigChanged += value;
        remove => Events<_IMBVpnLicenseControllerEvents_Event>().LicenseConfigChanged -= value;
    }

    public event _IMBVpnLicenseControllerEvents_LicenseProcessingErrorEventHandler LicenseProcessingError
    {
        add => Events<_IMBVpnLicenseControllerEvents_Event>().LicenseProcessingError += value;
        remove => Events<_IMBVpnLicenseControllerEvents_Event>().LicenseProcessingError -= value;
    }
}
