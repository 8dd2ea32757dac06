// Stand-in for the native VPN service's service controller (this machine has no such service and no COM), where
// Windows would create new DrasaVikServiceController(). Start creates and starts the stand-in controllers it hands
// out; its events run through the library's event providers and sink helpers (see ComObjectStub).
using Draberia.Vpn.Interop;

namespace Draberia.Vpn.Stubs;

public class ServiceControllerStub : ComObjectStub, DrasaVikServiceController, IMBVpnServiceControllerV2, _IMBVpnServiceControllerEventsV2_Event
{
    private VpnControllerStub vpn;
    private LicenseControllerStub licence;
    private UpdateControllerStub update;
    private string logFile;
    private _DrasaVikSCLogLevel logLevel;
    private bool powerSuspended;

    public string ProductVersion { get; set; }
    public string ProductBuild { get; set; }
    public string ProductCode { get; set; }
    public string InstallDir { get; set; }
    public string DataDir { get; set; }

    public (string Name, string Desc, int Delay) ServiceConfig { get; private set; }
    public uint LogonSessionId { get; private set; }

    public DrasaVikController VpnController => vpn;
    public DrasaVikLicenseController LicenseController => licence;
    public DrasaVikUpdateController UpdateController => update;

    public string LogFile
    {
        get => logFile;
        set
        {
            logFile = value;
            Raise<_IMBVpnServiceControllerEvents>(sink => sink.LogFileChanged(value));
        }
    }

    public _DrasaVikSCLogLevel LogLevel
    {
        get => logLevel;
        set
        {
            logLevel = value;
            Raise<_IMBVpnServiceControllerEvents>(sink => sink.LogLevelChanged(value));
            if (vpn != null)
                vpn.LogLevel = value;
        }
    }

    public void Start(string pCoreFolderPath, string pDefsFolderPath, bool startTray)
    {
        InstallDir ??= pCoreFolderPath;
        DataDir ??= pDefsFolderPath;
        licence = new LicenseControllerStub();
        licence.Start(pCoreFolderPath, DataDir, ProductCode, ProductVersion, ProductBuild, "", "");
        vpn = new VpnControllerStub { LogLevel = logLevel };
        vpn.Start(pCoreFolderPath, DataDir, licence, ProductCode, ProductVersion, ProductBuild);
        update = new UpdateControllerStub();
        update.Start(pCoreFolderPath, DataDir, licence, ProductCode, ProductVersion, ProductBuild);
    }

    public void Stop(bool isShuttingDown)
    {
        Raise<_IMBVpnServiceControllerEvents>(sink => sink.ServiceStopping());
        vpn?.Stop();
        licence?.Stop();
        update?.Stop();
    }

    public void PowerSuspendNotification()
    {
        powerSuspended = true;
        vpn?.PowerSuspendNotification();
        licence?.PowerSuspendNotification();
        update?.PowerSuspendNotification();
    }

    public void PowerResumeNotification()
    {
        vpn?.PowerResumeNotification(powerSuspended);
        licence?.PowerResumeNotification(powerSuspended);
        update?.PowerResumeNotification(powerSuspended);
        powerSuspended = false;
    }

    public void SessionLogonNotification(uint sessionID) => LogonSessionId = sessionID;

    public void PrepareForUninstall()
    {
        Raise<_IMBVpnServiceControllerEvents>(sink => sink.ShutdownUI());
        vpn?.PrepareForUninstall();
    }

    public void SetServiceConfig(string Name, string Desc, int Delay) => ServiceConfig = (Name, Desc, Delay);

    public event _IMBVpnServiceControllerEvents_ServiceStoppingEventHandler ServiceStopping
    {
        add => Events<_IMBVpnServiceControllerEvents_Event>().ServiceStopping += value;
        remove => Events<_IMBVpnServiceControllerEvents_Event>().ServiceStopping -= value;
    }

    public event _IMBVpnServiceControllerEvents_LogLevelChangedEventHandler LogLevelChanged
    {
        add => Events<_IMBVpnServiceControllerEvents_Event>().LogLevelChanged += value;
        remove => Events<_IMBVpnServiceControllerEvents_Event>().LogLevelChanged -= value;
    }

    public event _IMBVpnServiceControllerEvents_LogFileChangedEventHandler LogFileChanged
    {
        add => Events<_IMBVpnServiceControllerEvents_Event>().LogFileChanged += value;
        remove => Events<_IMBVpnServiceControllerEvents_Event>().LogFileChanged -= value;
    }

    public event _IMBVpnServiceControllerEvents_ShutdownUIEventHandler ShutdownUI
    {
        add => Events<_IMBVpnServiceControllerEvents_Event>().ShutdownUI += value;
        remove => Events<_IMBVpnServiceControllerEvents_Event>().ShutdownUI -= value;
    }

    public event _IMBVpnServiceControllerEventsV2_ServiceAutoStartChangedCallbackEventHandler ServiceAutoStartChangedCallback
    {
        add => Events<_IMBVpnServiceControllerEventsV2_Event>().ServiceAutoStartChangedCallback += value;
        remove => Events<_IMBVpnServiceControllerEventsV2_Event>().ServiceAutoStartChangedCallback -= value;
    }
}
