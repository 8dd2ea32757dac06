// Stand-in for the native service's VPN controller (this machine has no such service and no COM). It keeps its
// state in fields and answers from what it was given: server regions from regions.csv in the data folder, a
// connection that only changes state (no tunnel is built), settings, rules and the driver choice. Its events run
// through the library's event providers and sink helpers (see ComObjectStub).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using Draberia.Vpn.Interop;

namespace Draberia.Vpn.Stubs;

/// <summary>
/// Start has to come before any region is used: until it loads regions.csv the list is empty, and
/// Find throws ArgumentException for any id it does not hold, so selecting a region or reading its
/// details fails. Connect and Disconnect run synchronously and raise each intermediate state in
/// turn. Connect with no region selected only reports Disconnected with an Error status, and
/// Disconnect raises nothing when already Disconnected. PauseConnection calls Connect again through
/// a one-shot Timer, which Connect, Stop or another pause disposes. Every setting setter stores its
/// value and raises its callback, even for an unchanged value. Rules are keyed by target and type,
/// so adding one replaces an earlier rule for the same pair, and every change raises the whole list
/// as JSON.
/// </summary>
public class VpnControllerStub : ComObjectStub, DrasaVikController, IMBVpnControllerV12, _IMBVpnControllerEventsV2_Event, _IMBVpnControllerEventsV3_Event, _IMBVpnControllerEventsV4_Event, _IMBVpnControllerEventsV5_Event, _IMBVpnControllerEventsV6_Event, _IMBVpnControllerEventsV7_Event, _IMBVpnControllerEventsV8_Event, _IMBVpnControllerEventsV9_Event
{
    private sealed record Region(string Id, string Country, string City, double Longitude, double Latitude, bool MultiHop, uint Servers);

    private sealed record Rule(string Target, _DrasaVikConnectionRuleType Type, _DrasaVikConnectionRuleAction Action);

    private List<Region> regions = new();
    private readonly List<Rule> rules = new();
    private string selectedRegion = "";
    private string entryRegion = "";
    private _DrasaVikConnectionMode connectionMode;
    private _DrasaVikConnectionState state;
    private DateTime connectedAt;
    private bool connectedBeforeSuspend;
    private bool allowLocalTraffic, allowIPv6Connections, autoConnect, killSwitchEnabled, autoConnectInsecureNetworks;
    private string dnsServerOverride = "";
    private _DrasaVikDriverType driver;
    private Timer reconnectTimer;

    public _DrasaVikSCLogLevel LogLevel { get; set; }

    public ulong ScheduledReconnectTickCount { get; set; }

    public void Start(string pImplDLLPath, string pDataPath, DrasaVikLicenseController pLicenseController, string pProductCode, string pProductVersion, string pProductBuild)
    {
        regions = File.ReadLines(Path.Combine(pDataPath, "regions.csv")).Skip(1).Where(line => line.Trim() != "").Select(line => line.Split(',')).Select(f => new Region(f[0], f[1], f[2], double.Parse(f[3], CultureInfo.InvariantCulture), double.Parse(f[4], CultureInfo.InvariantCulture), bool.Parse(f[5]), uint.Parse(f[6]))).ToList();
        Raise<_IMBVpnControllerEvents>(sink => sink.VPNServerRegionListChangedCallback());
        if (autoConnect)
        {
            Connect();
            Raise<_IMBVpnControllerEventsV8>(sink => sink.AutoConnectNotificationCallback(_DrasaVikAutoConnectReason.Startup));
        }
    }

    public void Stop()
    {
        reconnectTimer?.Dispose();
        Disconnect();
    }

    public int GetVPNServerRegionCount() => regions.Count;

    public string[] GetVPNServerRegionIDs() => regions.Select(region => region.Id).ToArray();

    private Region Find(string id) => regions.FirstOrDefault(region => region.Id == id) ?? throw new ArgumentException($"Unknown server region '{id}'.", nameof(id));

    public void GetVPNServerRegionDetails(string pID, out string ppCountry, out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude) =>
        GetVPNServerRegionDetailsV2(pID, out ppCountry, out ppCity, out pServerRegionLongitude, out pServerRegionLatitude, out _);

    public void GetVPNServerRegionDetailsV2(string pRegionID, out string ppCountry, out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop) =>
        GetVPNServerRegionDetailsV3(pRegionID, out ppCountry, out ppCity, out pServerRegionLongitude, out pServerRegionLatitude, out pSupportsMultiHop, out _);

    public void GetVPNServerRegionDetailsV3(string pRegionID, out string ppCountry, out string ppCity, out double pServerRegionLongitude, out double pServerRegionLatitude, out bool pSupportsMultiHop, out uint pTotalServerCount)
    {
        var region = Find(pRegionID);
        (ppCountry, ppCity, pServerRegionLongitude, pServerRegionLatitude, pSupportsMultiHop, pTotalServerCount) = (region.Country, region.City, region.Longitude, region.Latitude, region.MultiHop, region.Servers);
    }

    public string SelectedVPNServerRegion
    {
        get => selectedRegion;
        set
        {
            var region = Find(value);
            selectedRegion = value;
            Raise<_IMBVpnControllerEvents>(sink => sink.VPNSelectedServerRegionChangedCallback(region.Id, region.Country, region.City, region.Longitude, region.Latitude));
        }
    }

    public void GetSelectedRegionV2(out string ppRegionID, out string ppEntryRegionID) => (ppRegionID, ppEntryRegionID) = (selectedRegion, entryRegion);

    public void SetSelectedRegionV2(string pRegionID, string pEntryRegionID)
    {
        Find(pRegionID);
        (selectedRegion, entryRegion) = (pRegionID, pEntryRegionID);
        Raise<_IMBVpnControllerEventsV6>(sink => sink.VPNSelectedServerRegionChangedCallbackV2(connectionMode, selectedRegion, entryRegion));
    }

    public _DrasaVikConnectionMode GetConnectionMode() => connectionMode;

    public void SetConnectionMode(_DrasaVikConnectionMode mode)
    {
        connectionMode = mode;
        Raise<_IMBVpnControllerEventsV6>(sink => sink.VPNSelectedServerRegionChangedCallbackV2(connectionMode, selectedRegion, entryRegion));
    }

    public _DrasaVikConnectionState GetConnectionState() => state;

    private void SetState(_DrasaVikConnectionState newState, _DrasaVikStatusCode statusCode)
    {
        state = newState;
        Raise<_IMBVpnControllerEvents>(sink => sink.VPNConnectionStateChangedCallback(newState, statusCode));
    }

    public void Connect()
    {
        reconnectTimer?.Dispose();
        if (selectedRegion == "")
        {
            SetState(_DrasaVikConnectionState.Disconnected, _DrasaVikStatusCode.Error);
            return;
        }
        SetState(_DrasaVikConnectionState.Connecting, _DrasaVikStatusCode.Success);
        connectedAt = DateTime.UtcNow;
        SetState(_DrasaVikConnectionState.Connected, _DrasaVikStatusCode.Success);
    }

    public void Disconnect()
    {
        if (state == _DrasaVikConnectionState.Disconnected)
            return;
        SetState(_DrasaVikConnectionState.Disconnecting, _DrasaVikStatusCode.Success);
        SetState(_DrasaVikConnectionState.Disconnected, _DrasaVikStatusCode.Success);
    }

    public void GetConnectionDetails(out _DrasaVikConnectionState pState, out string ppCountry, out string ppCity, out ulong pConnectionDurationInSeconds, out ulong pBytesReceived, out ulong pBytesSent)
    {
        var connected = state == _DrasaVikConnectionState.Connected;
        var region = connected ? Find(selectedRegion) : null;
        (pState, ppCountry, ppCity) = (state, region?.Country ?? "", region?.City ?? "");
        pConnectionDurationInSeconds = connected ? (ulong)(DateTime.UtcNow - connectedAt).TotalSeconds : 0;
        (pBytesReceived, pBytesSent) = (0, 0);
    }

    public void SwitchToNewServer()
    {
        if (state != _DrasaVikConnectionState.Connected)
            return;
        Disconnect();
        Connect();
    }

    public void PauseConnection(uint secondsToPause)
    {
        Disconnect();
        ScheduledReconnectTickCount = (ulong)Environment.TickCount64 + secondsToPause * 1000UL;
        Raise<_IMBVpnControllerEventsV9>(sink => sink.ReconnectScheduledCallback(ScheduledReconnectTickCount));
        reconnectTimer?.Dispose();
        reconnectTimer = new Timer(_ => Connect(), null, secondsToPause * 1000L, Timeout.Infinite);
    }

    public void PowerSuspendNotification()
    {
        connectedBeforeSuspend = state == _DrasaVikConnectionState.Connected;
        Disconnect();
    }

    public void PowerResumeNotification(bool wasPowerSuspendCalled)
    {
        if (connectedBeforeSuspend)
            Connect();
        connectedBeforeSuspend = false;
    }

    public bool AllowLocalTraffic
    {
        get => allowLocalTraffic;
        set
        {
            allowLocalTraffic = value;
            Raise<_IMBVpnControllerEvents>(sink => sink.AllowLocalTrafficSettingChangedCallback(value));
        }
    }

    public bool AllowIPv6Connections
    {
        get => allowIPv6Connections;
        set
        {
            allowIPv6Connections = value;
            Raise<_IMBVpnControllerEvents>(sink => sink.AllowIpv6SettingChangedCallback(value));
        }
    }

    public string DNSServerOverride
    {
        get => dnsServerOverride;
        set
        {
            dnsServerOverride = value;
            Raise<_IMBVpnControllerEventsV3>(sink => sink.DNSServerOverrideChangedCallback(value));
        }
    }

    public bool AutoConnect
    {
        get => autoConnect;
        set
        {
            autoConnect = value;
            Raise<_IMBVpnControllerEventsV4>(sink => sink.AutoConnectChangedCallback(value));
        }
    }

    public bool KillSwitchEnabled
    {
        get => killSwitchEnabled;
        set
        {
            killSwitchEnabled = value;
            Raise<_IMBVpnControllerEventsV4>(sink => sink.KillSwitchSettingChangedCallback(value));
        }
    }

    public bool AutoConnectInsecureNetworks
    {
        get => autoConnectInsecureNetworks;
        set
        {
            autoConnectInsecureNetworks = value;
            Raise<_IMBVpnControllerEventsV8>(sink => sink.AutoConnectInsecureNetworksSettingsChangedCallback(value));
        }
    }

    public string GetSystemIPAddress(_DrasaVikIPAddressType ipAddressType)
    {
        var family = ipAddressType == _DrasaVikIPAddressType.IPv6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork;
        return NetworkInterface.GetAllNetworkInterfaces()
            .Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .SelectMany(nic => nic.GetIPProperties().UnicastAddresses)
            .Select(unicast => unicast.Address)
            .FirstOrDefault(address => address.AddressFamily == family && !IPAddress.IsLoopback(address))?.ToString() ?? "";
    }

    public void AddConnectionRule(string pTargetObject, _DrasaVikConnectionRuleType type, _DrasaVikConnectionRuleAction action)
    {
        rules.RemoveAll(rule => rule.Target == pTargetObject && rule.Type == type);
        rules.Add(new Rule(pTargetObject, type, action));
        RulesChanged();
    }

    public void RemoveConnectionRule(string pTargetObject, _DrasaVikConnectionRuleType type)
    {
        if (rules.RemoveAll(rule => rule.Target == pTargetObject && rule.Type == type) == 0)
            throw new ArgumentException($"No {type} rule for '{pTargetObject}'.", nameof(pTargetObject));
        RulesChanged();
    }

    public string GetConnectionRules() => JsonSerializer.Serialize(rules.Select(rule => new { target = rule.Target, type = rule.Type.ToString(), action = rule.Action.ToString() }));

    private void RulesChanged()
    {
        var json = GetConnectionRules();
        Raise<_IMBVpnControllerEventsV5>(sink => sink.VPNConnectionRulesListChangedCallback(json));
    }

    public _DrasaVikDriverType GetDriverConfiguration() => driver;

    public bool IsDriverAvailable(_DrasaVikDriverType driverType) => Enum.IsDefined(driverType);

    public void SetDriverConfiguration(_DrasaVikDriverType driverType)
    {
        driver = driverType;
        Raise<_IMBVpnControllerEventsV7>(sink => sink.VPNDriverTypeChangedCallback(driverType));
    }

    public void PrepareForUninstall()
    {
        Disconnect();
        rules.Clear();
        RulesChanged();
        KillSwitchEnabled = false;
    }

    public void PrepareForServiceUpdate(bool allowHybridReconnect)
    {
        if (!allowHybridReconnect)
            Disconnect();
    }

    public event _IMBVpnControllerEvents_VPNConnectionStateChangedCallbackEventHandler VPNConnectionStateChangedCallback
    {
        add => Events<_IMBVpnControllerEvents_Event>().VPNConnectionStateChangedCallback += value;
        remove => Events<_IMBVpnControllerEvents_Event>().VPNConnectionStateChangedCallback -= value;
    }

    public event _IMBVpnControllerEvents_VPNSelectedServerRegionChangedCallbackEventHandler VPNSelectedServerRegionChangedCallback
    {
        add => Events<_IMBVpnControllerEvents_Event>().VPNSelectedServerRegionChangedCallback += value;
        remove => Events<_IMBVpnControllerEvents_Event>().VPNSelectedServerRegionChangedCallback -= value;
    }

    public event _IMBVpnControllerEvents_VPNServerRegionListChangedCallbackEventHandler VPNServerRegionListChangedCallback
    {
        add => Events<_IMBVpnControllerEvents_Event>().VPNServerRegionListChangedCallback += value;
        remove => Events<_IMBVpnControllerEvents_Event>().VPNServerRegionListChangedCallback -= value;
    }

    public event _IMBVpnControllerEvents_AllowLocalTrafficSettingChangedCallbackEventHandler AllowLocalTrafficSettingChangedCallback
    {
        add => Events<_IMBVpnControllerEvents_Event>().AllowLocalTrafficSettingChangedCallback += value;
        remove => Events<_IMBVpnControllerEvents_Event>().AllowLocalTrafficSettingChangedCallback -= value;
    }

    public event _IMBVpnControllerEvents_AllowIpv6SettingChangedCallbackEventHandler AllowIpv6SettingChangedCallback
    {
        add => Events<_IMBVpnControllerEvents_Event>().AllowIpv6SettingChangedCallback += value;
        remove => Events<_IMBVpnControllerEvents_Event>().AllowIpv6SettingChangedCallback -= value;
    }

    public event _IMBVpnControllerEventsV2_SystemIPAddressChangedCallbackEventHandler SystemIPAddressChangedCallback
    {
        add => Events<_IMBVpnControllerEventsV2_Event>().SystemIPAddressChangedCallback += value;
        remove => Events<_IMBVpnControllerEventsV2_Event>().SystemIPAddressChangedCallback -= value;
    }

    public event _IMBVpnControllerEventsV3_DNSServerOverrideChangedCallbackEventHandler DNSServerOverrideChangedCallback
    {
        add => Events<_IMBVpnControllerEventsV3_Event>().DNSServerOverrideChangedCallback += value;
        remove => Events<_IMBVpnControllerEventsV3_Event>().DNSServerOverrideChangedCallback -= value;
    }

    public event _IMBVpnControllerEventsV4_AutoConnectChangedCallbackEventHandler AutoConnectChangedCallback
    {
        add => Events<_IMBVpnControllerEventsV4_Event>().AutoConnectChangedCallback += value;
        remove => Events<_IMBVpnControllerEventsV4_Event>().AutoConnectChangedCallback -= value;
    }

    public event _IMBVpnControllerEventsV4_KillSwitchSettingChangedCallbackEventHandler KillSwitchSettingChangedCallback
    {
        add => Events<_IMBVpnControllerEventsV4_Event>().KillSwitchSettingChangedCallback += value;
        remove => Events<_IMBVpnControllerEventsV4_Event>().KillSwitchSettingChangedCallback -= value;
    }

    public event _IMBVpnControllerEventsV5_VPNConnectionRulesListChangedCallbackEventHandler VPNConnectionRulesListChangedCallback
    {
        add => Events<_IMBVpnControllerEventsV5_Event>().VPNConnectionRulesListChangedCallback += value;
        remove => Events<_IMBVpnControllerEventsV5_Event>().VPNConnectionRulesListChangedCallback -= value;
    }

    public event _IMBVpnControllerEventsV6_VPNSelectedServerRegionChangedCallbackV2EventHandler VPNSelectedServerRegionChangedCallbackV2
    {
        add => Events<_IMBVpnControllerEventsV6_Event>().VPNSelectedServerRegionChangedCallbackV2 += value;
        remove => Events<_IMBVpnControllerEventsV6_Event>().VPNSelectedServerRegionChangedCallbackV2 -= value;
    }

    public event _IMBVpnControllerEventsV7_VPNDriverTypeChangedCallbackEventHandler VPNDriverTypeChangedCallback
    {
        add => Events<_IMBVpnControllerEventsV7_Event>().VPNDriverTypeChangedCallback += value;
        remove => Events<_IMBVpnControllerEventsV7_Event>().VPNDriverTypeChangedCallback -= value;
    }

    public event _IMBVpnControllerEventsV8_AutoConnectInsecureNetworksSettingsChangedCallbackEventHandler AutoConnectInsecureNetworksSettingsChangedCallback
    {
        add => Events<_IMBVpnControllerEventsV8_Event>().AutoConnectInsecureNetworksSettingsChangedCallback += value;
        remove => Events<_IMBVpnControllerEventsV8_Event>().AutoConnectInsecureNetworksSettingsChangedCallback -= value;
    }

    public event _IMBVpnControllerEventsV8_AutoConnectNotificationCallbackEventHandler AutoConnectNotificationCallback
    {
        add => Events<_IMBVpnControllerEventsV8_Event>().AutoConnectNotificationCallback += value;
        remove => Events<_IMBVpnControllerEventsV8_Event>().AutoConnectNotificationCallback -= value;
    }

    public event _IMBVpnControllerEventsV9_ReconnectScheduledCallbackEventHandler ReconnectScheduledCallback
    {
        add => Events<_IMBVpnControllerEventsV9_Event>().ReconnectScheduledCallback += value;
        remove => Events<_IMBVpnControllerEventsV9_Event>().ReconnectScheduledCallback -= value;
    }
}
