// Stand-in for the native service's update controller and the update server behind it (this machine has neither,
// and no COM). The server is a folder: a file <PackageType>-<version>.<ext> in "updates" under the data path
// (Product-2.1.0.zip, say) offers that package at that version; a download copies it to "downloads". Its events
// run through the library's event providers and sink helpers (see ComObjectStub).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Draberia.Vpn.Interop;

namespace Draberia.Vpn.Stubs;

/// <summary>
/// Start has to run first: it sets the data path that Offers and Update read, and it records the
/// product version as the installed Product version when that version parses. Update picks one
/// offer for each package type: the highest offered version above the installed one. It copies that
/// file into downloads and stores it in pending. GetUpdateDetails reads pending, InstallUpdate
/// moves the pending version into installed, and UpdateComplete drops it from pending. Definitions
/// has no installed version at first, so any offer whose version parses counts as new until one is
/// installed.
/// </summary>
public class UpdateControllerStub : ComObjectStub, DrasaVikUpdateController
{
    private readonly Dictionary<_DrasaVikUpdatePackageType, Version> installed = new();
    private readonly Dictionary<_DrasaVikUpdatePackageType, (string Path, Version Version)> pending = new();
    private string dataPath;

    public void Start(string pImplDLLPath, string pDataPath, DrasaVikLicenseController pLicenseController, string pProductCode, string pProductVersion, string pProductBuild)
    {
        dataPath = pDataPath;
        if (Version.TryParse(pProductVersion, out var productVersion))
            installed[_DrasaVikUpdatePackageType.Product] = productVersion;
        Raise<_IMBVpnUpdateControllerEvents>(sink => sink.ControllerState(_DrasaVikUpdateControllerState.Idle));
    }

    public void Stop() => Raise<_IMBVpnUpdateControllerEvents>(sink => sink.ControllerState(_DrasaVikUpdateControllerState.Stopped));

    public uint Update(bool chkInstaller)
    {
        Raise<_IMBVpnUpdateControllerEvents>(sink => sink.ControllerState(_DrasaVikUpdateControllerState.Updating));
        uint found = 0;
        var types = chkInstaller ? new[] { _DrasaVikUpdatePackageType.Product, _DrasaVikUpdatePackageType.Definitions } : new[] { _DrasaVikUpdatePackageType.Definitions };
        foreach (var type in types)
        {
            var offer = Offers(type).Where(o => !installed.TryGetValue(type, out var current) || o.Version > current).OrderByDescending(o => o.Version).FirstOrDefault();
            var version = offer.Version?.ToString() ?? "";
            Raise<_IMBVpnUpdateControllerEvents>(sink => sink.UpdateAvailable(type, offer.File != null, version));
            if (offer.File == null)
                continue;
            found++;
            var downloads = Directory.CreateDirectory(Path.Combine(dataPath, "downloads")).FullName;
            var path = Path.Combine(downloads, Path.GetFileName(offer.File));
            File.Copy(offer.File, path, true);
            Raise<_IMBVpnUpdateControllerEvents>(sink => sink.UpdateProgress(type, _DrasaVikUpdatePhase.Download, 1, 1, 0));
            Raise<_IMBVpnUpdateControllerEvents>(sink => sink.UpdateDownloaded(path, type, version, true));
            pending[type] = (path, offer.Version);
        }
        Raise<_IMBVpnUpdateControllerEvents>(sink => sink.ControllerState(_DrasaVikUpdateControllerState.Idle));
        return found;
    }

    private IEnumerable<(string File, Version Version)> Offers(_DrasaVikUpdatePackageType type)
    {
        var folder = Path.Combine(dataPath, "updates");
        if (!Directory.Exists(folder))
            yield break;
        foreach (var file in Directory.EnumerateFiles(folder, type + "-*"))
        {
            if (Version.TryParse(Path.GetFileNameWithoutExtension(file).Substring(type.ToString().Length + 1), out var version))
                yield return (file, version);
        }
    }

    public void GetUpdateDetails(_DrasaVikUpdatePackageType updPkgType, out bool pUpdatePending, out string filePath, out string pNewVersion)
    {
        pUpdatePending = pending.TryGetValue(updPkgType, out var update);
        (filePath, pNewVersion) = (update.Path ?? "", update.Version?.ToString() ?? "");
    }

    public void InstallUpdate(_DrasaVikUpdatePackageType updatePkgType)
    {
        if (!pending.TryGetValue(updatePkgType, out var update))
            return;
        Raise<_IMBVpnUpdateControllerEvents>(sink => sink.UpdateProgress(updatePkgType, _DrasaVikUpdatePhase.Install, 1, 1, 0));
        Raise<_IMBVpnUpdateControllerEvents>(sink => sink.UpdateApplied(update.Path, updatePkgType, update.Version.ToString(), true));
        installed[updatePkgType] = update.Version;
    }

    public void UpdateComplete(_DrasaVikUpdatePackageType updatePkgType) => pending.Remove(updatePkgType);

    public void PowerSuspendNotification()
    {
    }

    public void PowerResumeNotification(bool wasPowerSuspendCalled)
    {
    }

    public event _IMBVpnUpdateControllerEvents_ConfigurationChangedEventHandler ConfigurationChanged
    {
        add => Events<_IMBVpnUpdateControllerEvents_Event>().ConfigurationChanged += value;
        remove => Events<_IMBVpnUpdateControllerEvents_Event>().ConfigurationChanged -= value;
    }

    public event _IMBVpnUpdateControllerEvents_UpdateProgressEventHandler UpdateProgress
    {
        add => Events<_IMBVpnUpdateControllerEvents_Event>().UpdateProgress += value;
        remove => Events<_IMBVpnUpdateControllerEvents_Event>().UpdateProgress -= value;
    }

    public event _IMBVpnUpdateControllerEvents_ControllerStateEventHandler ControllerState
    {
        add => Events<_IMBVpnUpdateControllerEvents_Event>().ControllerState += value;
        remove => Events<_IMBVpnUpdateControllerEvents_Event>().ControllerState -= value;
    }

    public event _IMBVpnUpdateControllerEvents_UpdateAvailableEventHandler UpdateAvailable
    {
        add => Events<_IMBVpnUpdateControllerEvents_Event>().UpdateAvailable += value;
        remove => Events<_IMBVpnUpdateControllerEvents_Event>().UpdateAvailable -= value;
    }

    public event _IMBVpnUpdateControllerEvents_UpdateDownloadedEventHandler UpdateDownloaded
    {
        add => Events<_IMBVpnUpdateControllerEvents_Event>().UpdateDownloaded += value;
        remove => Events<_IMBVpnUpdateControllerEvents_Event>().UpdateDownloaded -= value;
    }

    public event _IMBVpnUpdateControllerEvents_UpdateAppliedEventHandler UpdateApplied
    {
        add => Events<_IMBVpnUpdateControllerEvents_Event>().UpdateApplied += value;
        remove => Events<_IMBVpnUpdateControllerEvents_Event>().UpdateApplied -= value;
    }
}
