/*
 * Drives the licence and update controllers through a started ServiceControllerStub and records
 * each event they raise as text in heard, which the tests compare in full, order included. The
 * update tests build a throwaway data folder of offered package files and follow packages through
 * discovery, download, install and completion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Draberia.Vpn.Interop;
using Draberia.Vpn.Stubs;
using Xunit;

namespace Draberia.Vpn.Interop.Tests;

public class LicenseAndUpdateTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own service and an empty
    /// heard list.
    /// </summary>
    private readonly IMBVpnServiceControllerV2 service = (IMBVpnServiceControllerV2)new ServiceControllerStub();
    private readonly List<string> heard = new();

    private void Start(string data)
    {
        (service.ProductCode, service.ProductVersion, service.ProductBuild) = ("DVPN", "2.0.0", "100");
        service.Start("/opt/drasavik", data, false);
    }

    [Fact]
    public void TheLicenceServerRefusesEveryActivation()
    {
        Start(Path.Combine(AppContext.BaseDirectory, "data"));
        var licence = (IMBVpnLicenseControllerV5)service.LicenseController;
        // Handlers attach after Start, so only events from the calls below are recorded.
        service.LicenseController.LicenseStateChanged += state => heard.Add($"state {state}");
        service.LicenseController.LicenseConfigChanged += (option, value) => heard.Add($"{option} '{value}'");
        service.LicenseController.LicenseProcessingError += code => heard.Add($"error {code}");

        licence.Key = "ABCD-EFGH-IJKL";
        var answers = new[] { licence.Activate(licence.Key), licence.ActivateV2(licence.Key, _DrasaVikLicenseRedeemMethod.Key), licence.ActivateOneTimeCode("123456"), licence.GenerateOneTimeCode(out var code, out var expiry) };
        licence.Check();
        licence.LicenseState = _DrasaVikLicenseStateEnum.Licensed;
        var config = licence.GetLicenseConfig();
        config.LicenseState = _DrasaVikLicenseStateEnum.Licensed;
        licence.SetLicenseConfig(ref config);
        licence.Unactivate(false);

        Assert.All(answers, answer => Assert.Equal(_DrasaVikLicenseControllerReturnCode.Refused, answer));
        Assert.Equal(("", ""), (code, expiry));
        Assert.False(licence.CanIRun("DVPN"));
        Assert.Equal(("", _DrasaVikLicenseStateEnum.Unlicensed), (licence.Key, licence.LicenseState));
        Assert.Equal((Environment.MachineName, "ABCD-EFGH-IJKL", _DrasaVikLicenseStateEnum.Unlicensed, "DVPN"), (config.MachineId, config.Key, licence.GetLicenseConfig().LicenseState, licence.ProductCode));
        // The five error entries line up with the four calls in answers plus Check.
        Assert.Equal(new[]
        {
            "Key 'ABCD-EFGH-IJKL'", "error Refused", "error Refused", "error Refused", "error Refused", "error Refused",
            "Key 'ABCD-EFGH-IJKL'", "Key ''", "state Unlicensed",
        }, heard);
    }

    private DrasaVikUpdateController StartWithUpdates(params string[] packages)
    {
        // A fresh temporary folder per call keeps the files of one test out of the next.
        var data = Directory.CreateTempSubdirectory().FullName;
        // regions.csv is copied in too, because VpnControllerStub.Start reads it from the data
        // path and File.ReadLines throws when the file is missing.
        File.Copy(Path.Combine(AppContext.BaseDirectory, "data", "regions.csv"), Path.Combine(data, "regions.csv"));
        Directory.CreateDirectory(Path.Combine(data, "updates"));
        foreach (var package in packages)
            File.WriteAllText(Path.Combine(data, "updates", package), package);
        Start(data);
        var updates = service.UpdateController;
        // Attached after Start, these handlers miss the Idle raised on Start, which is why the
        // expected lists begin with Updating.
        updates.ControllerState += state => heard.Add($"{state}");
        updates.UpdateAvailable += (type, available, version) => heard.Add($"{type} available {available} {version}");
        updates.UpdateProgress += (type, phase, stage, count, error) => heard.Add($"{type} {phase} {stage}/{count} {error}");
        updates.UpdateDownloaded += (path, type, version, ok) => heard.Add($"{type} downloaded {File.ReadAllText(path)} {version} {ok}");
        updates.UpdateApplied += (path, type, version, ok) => heard.Add($"{type} applied {Path.GetFileName(path)} {version} {ok}");
        updates.ConfigurationChanged += (option, value) => heard.Add($"{option} {value}");
        return updates;
    }

    [Fact]
    public void UpdatesAreFoundDownloadedAndInstalled()
    {
        // Product offers 1.9.0, 2.1.0 and 2.0.5, and Update takes the highest above the installed
        // version, 2.1.0; Definitions has nothing installed, so 7.2 is offered.
        var updates = StartWithUpdates("Product-1.9.0.zip", "Product-2.1.0.zip", "Product-2.0.5.zip", "Definitions-7.2.dat");

        var found = updates.Update(true);
        updates.GetUpdateDetails(_DrasaVikUpdatePackageType.Product, out var pending, out var path, out var version);
        updates.InstallUpdate(_DrasaVikUpdatePackageType.Product);
        // Now 2.1.0 is installed and nothing is pending, so the second Update finds no newer
        // Product but offers Definitions 7.2 again, since it was never installed: foundAgain is 1.
        updates.UpdateComplete(_DrasaVikUpdatePackageType.Product);
        updates.GetUpdateDetails(_DrasaVikUpdatePackageType.Product, out var pendingAfterwards, out _, out _);
        var foundAgain = updates.Update(true);
        ((UpdateControllerStub)updates).Raise<_IMBVpnUpdateControllerEvents>(sink => sink.ConfigurationChanged(_DrasaVikUpdateConfigOptions.AutoUpdate, true));
        updates.Stop();

        Assert.Equal((2u, true, "2.1.0", false, 1u), (found, pending, version, pendingAfterwards, foundAgain));
        Assert.Equal("Product-2.1.0.zip", File.ReadAllText(path));
        // With no offer, the version is empty, hence the trailing space in "Product available
        // False ".
        Assert.Equal(new[]
        {
            "Updating",
            "Product available True 2.1.0", "Product Download 1/1 0", "Product downloaded Product-2.1.0.zip 2.1.0 True",
            "Definitions available True 7.2", "Definitions Download 1/1 0", "Definitions downloaded Definitions-7.2.dat 7.2 True",
            "Idle",
            "Product Install 1/1 0", "Product applied Product-2.1.0.zip 2.1.0 True",
            "Updating", "Product available False ", "Definitions available True 7.2", "Definitions Download 1/1 0", "Definitions downloaded Definitions-7.2.dat 7.2 True", "Idle",
            "AutoUpdate True", "Stopped",
        }, heard);
    }

    [Fact]
    public void AnUpdateWithoutTheInstallerCheckSkipsTheProduct()
    {
        var updates = StartWithUpdates("Product-3.0.0.zip", "Definitions-7.2.dat");

        Assert.Equal(1u, updates.Update(false));
        Assert.Equal(new[] { "Updating", "Definitions available True 7.2", "Definitions Download 1/1 0", "Definitions downloaded Definitions-7.2.dat 7.2 True", "Idle" }, heard);
    }
}
