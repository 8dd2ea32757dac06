/*
 * Tests for a service-controller stub and the VPN controller it hands out, driven through the
 * versioned interop interfaces. Each test gets fresh fields, because xUnit builds a new instance
 * per test. Each test calls StartVpn, which sets the product fields, starts the service against
 * the data folder and wires connection-state events into the shared heard list. Most tests then
 * act on the controller and compare the exact sequence of recorded events with the expected one,
 * so the order of both actions and events matters. Other events are recorded by casting to the
 * matching versioned event interface.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using Draberia.Vpn.Interop;
using Draberia.Vpn.Stubs;
using Xunit;

namespace Draberia.Vpn.Interop.Tests;

public class ServiceAndVpnTests
{
    /// <summary>
    /// Folder copied next to the test binaries; the default region list is read from it, and the
    /// tests expect exactly four IDs from it in a fixed order.
    /// </summary>
    private static readonly string Data = Path.Combine(AppContext.BaseDirectory, "data");

    /// <summary>
    /// Typed as the service-controller class so the tests can attach to its events, and cast to the
    /// stub to call Raise or read recorded values; service is the same object seen through the V2
    /// interface.
    /// </summary>
    private readonly DrasaVikServiceController created = new ServiceControllerStub();
    private readonly IMBVpnServiceControllerV2 service;
    /// <summary>
    /// Event text in the order the events were raised; assertions compare the whole list, so an
    /// extra, missing or reordered event fails a test.
    /// </summary>
    private readonly List<string> heard = new();

    public ServiceAndVpnTests() => service = (IMBVpnServiceControllerV2)created;

    /// <summary>
    /// The product fields are set before Start, and the state handler is attached only after Start
    /// returns, so heard records only state changes raised after this method.
    /// </summary>
    private IMBVpnControllerV12 StartVpn()
    {
        service.ProductCode = "DVPN";
        service.ProductVersion = "2.0.0";
        service.ProductBuild = "100";
        service.Start("/opt/drasavik", Data, false);
        var vpn = (IMBVpnControllerV12)service.VpnController;
        // Each entry has the form "{state} {status}", for example "Connected Success" or
        // "Disconnected Error".
        service.VpnController.VPNConnectionStateChangedCallback += (state, status) => heard.Add($"{state} {status}");
        return vpn;
    }

    [Fact]
    public void ServiceStartsHandsOutItsControllerAndRaisesItsEvents()
    {
        created.ServiceStopping += () => heard.Add("stopping");
        created.LogLevelChanged += level => heard.Add($"level {level}");
        created.LogFileChanged += file => heard.Add($"log {file}");
        created.ShutdownUI += () => heard.Add("shutdown UI");
        ((_IMBVpnServiceControllerEventsV2_Event)created).ServiceAutoStartChangedCallback += on => heard.Add($"auto start {on}");

        // Expected trace: setting the log file and level gives two entries; Connect gives
        // Connecting and Connected; suspend gives Disconnecting and Disconnected; resume
        // reconnects; the raised auto-start event follows; uninstall adds "shutdown UI"; Stop
        // disconnects and then raises "stopping". SetServiceConfig and SessionLogonNotification
        // add nothing.
        var vpn = StartVpn();
        service.LogFile = "/var/log/drasavik.log";
        service.LogLevel = _DrasaVikSCLogLevel.Debug;
        service.SetServiceConfig("DrasaVik", "VPN service", 30);
        service.SessionLogonNotification(2);
        vpn.SelectedVPNServerRegion = "nl-ams";
        vpn.Connect();
        service.PowerSuspendNotification();
        service.PowerResumeNotification();
        ((ServiceControllerStub)created).Raise<_IMBVpnServiceControllerEventsV2>(sink => sink.ServiceAutoStartChangedCallback(true));
        service.PrepareForUninstall();
        service.Stop(false);

        var stub = (ServiceControllerStub)created;
        // Assert.NotNull is passed as a method group, so each of the three controllers is checked
        // on its own.
        Assert.All(new object[] { service.VpnController, service.LicenseController, service.UpdateController }, Assert.NotNull);
        Assert.Equal(("/opt/drasavik", Data), (service.InstallDir, service.DataDir));
        Assert.Equal(("DVPN", "2.0.0", "100"), (service.ProductCode, service.ProductVersion, service.ProductBuild));
        Assert.Equal(("/var/log/drasavik.log", _DrasaVikSCLogLevel.Debug), (service.LogFile, service.LogLevel));
        // The log level set on the service is expected to reach the VPN controller as well.
        Assert.Equal(_DrasaVikSCLogLevel.Debug, ((VpnControllerStub)vpn).LogLevel);
        // The 2u literal makes the logon session ID a uint, so the tuple types match what the stub
        // stores.
        Assert.Equal((("DrasaVik", "VPN service", 30), 2u), (stub.ServiceConfig, stub.LogonSessionId));
        Assert.Equal(new[]
        {
            "log /var/log/drasavik.log", "level Debug",
            "Connecting Success", "Connected Success", "Disconnecting Success", "Disconnected Success", "Connecting Success", "Connected Success",
            "auto start True", "shutdown UI", "Disconnecting Success", "Disconnected Success", "stopping",
        }, heard);
    }

    [Fact]
    public void ServerRegionsComeFromTheDataFolder()
    {
        var vpn = StartVpn();
        Assert.Equal(new[] { "nl-ams", "de-fra", "us-nyc", "jp-tyo" }, vpn.GetVPNServerRegionIDs());
        // A new temporary folder holding a regions.csv with a header row and two rows; the columns
        // give the ID, country, city, longitude, latitude, multi-hop flag and server count.
        var folder = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(folder, "regions.csv"), "id,country,city,longitude,latitude,multihop,servers\nse-sto,Sweden,Stockholm,18.0686,59.3293,true,7\nau-syd,Australia,Sydney,151.2093,-33.8688,false,4\n");
        ((_IMBVpnControllerEvents_Event)vpn).VPNServerRegionListChangedCallback += () => heard.Add("list changed");

        // Restarting against the new folder is expected to raise exactly one list-changed event
        // and no state events, because nothing is connected.
        vpn.Stop();
        vpn.Start("/opt/drasavik", folder, service.LicenseController, "DVPN", "2.0.0", "100");

        Assert.Equal(new[] { "list changed" }, heard);
        Assert.Equal(2, vpn.GetVPNServerRegionCount());
        Assert.Equal(new[] { "se-sto", "au-syd" }, vpn.GetVPNServerRegionIDs());
        // V1 returns only the location; V2 adds the multi-hop flag and V3 also adds the server
        // count, read here as a uint (4u for au-syd).
        vpn.GetVPNServerRegionDetails("au-syd", out var country, out var city, out var longitude, out var latitude);
        Assert.Equal(("Australia", "Sydney", 151.2093, -33.8688), (country, city, longitude, latitude));
        vpn.GetVPNServerRegionDetailsV2("se-sto", out _, out _, out _, out _, out var multiHop);
        Assert.True(multiHop);
        vpn.GetVPNServerRegionDetailsV3("au-syd", out _, out _, out _, out _, out multiHop, out var servers);
        Assert.Equal((false, 4u), (multiHop, servers));
    }

    [Fact]
    public void SelectingARegionRaisesBothRegionEvents()
    {
        var vpn = StartVpn();
        service.VpnController.VPNSelectedServerRegionChangedCallback += (id, country, city, longitude, latitude) => heard.Add($"{id} {country} {city} {longitude} {latitude}");
        ((_IMBVpnControllerEventsV6_Event)vpn).VPNSelectedServerRegionChangedCallbackV2 += (mode, region, entry) => heard.Add($"{mode} {region} {entry}");

        // The old selection setter raises only the first callback, with the region's country, city
        // and coordinates; it does not raise the V2 callback.
        vpn.SelectedVPNServerRegion = "de-fra";
        // The V2 setter raises only the V2 callback, here with mode SingleHop; SetConnectionMode
        // then raises it once more with the same region and entry.
        vpn.SetSelectedRegionV2("nl-ams", "de-fra");
        vpn.SetConnectionMode(_DrasaVikConnectionMode.MultiHop);

        vpn.GetSelectedRegionV2(out var region, out var entry);
        // After the V2 call, the plain selection property reads back the region argument (nl-ams),
        // and the entry is reported separately.
        Assert.Equal(("nl-ams", "de-fra", "nl-ams", _DrasaVikConnectionMode.MultiHop), (region, entry, vpn.SelectedVPNServerRegion, vpn.GetConnectionMode()));
        Assert.Equal(new[] { "de-fra Germany Frankfurt 8.6821 50.1109", "SingleHop nl-ams de-fra", "MultiHop nl-ams de-fra" }, heard);
    }

    [Fact]
    public void AnUnknownRegionIdIsRefused()
    {
        var vpn = StartVpn();
        // All three calls must throw for an unknown ID, the V2 setter even with an empty entry,
        // and the selection must stay at its empty default.
        Assert.Throws<ArgumentException>(() => vpn.SelectedVPNServerRegion = "xx-nowhere");
        Assert.Throws<ArgumentException>(() => vpn.SetSelectedRegionV2("xx-nowhere", ""));
        Assert.Throws<ArgumentException>(() => vpn.GetVPNServerRegionDetailsV3("xx-nowhere", out _, out _, out _, out _, out _, out _));
        Assert.Equal("", vpn.SelectedVPNServerRegion);
    }

    [Fact]
    public void ConnectingReportsEachStateAndTheConnectionDetails()
    {
        var vpn = StartVpn();
        vpn.SelectedVPNServerRegion = "jp-tyo";

        vpn.Connect();
        // Read while connected: the bytes received and sent are expected to be 0, and the
        // connection time must be under five seconds.
        vpn.GetConnectionDetails(out var state, out var country, out var city, out var seconds, out var received, out var sent);
        // Switching servers is expected to disconnect and then reconnect, adding four state events
        // and ending in Connected.
        vpn.SwitchToNewServer();
        var stateAfterSwitch = vpn.GetConnectionState();
        vpn.Disconnect();

        Assert.Equal((_DrasaVikConnectionState.Connected, "Japan", "Tokyo", 0ul, 0ul), (state, country, city, received, sent));
        Assert.True(seconds < 5);
        Assert.Equal((_DrasaVikConnectionState.Connected, _DrasaVikConnectionState.Disconnected), (stateAfterSwitch, vpn.GetConnectionState()));
        Assert.Equal(new[]
        {
            "Connecting Success", "Connected Success",
            "Disconnecting Success", "Disconnected Success", "Connecting Success", "Connected Success",
            "Disconnecting Success", "Disconnected Success",
        }, heard);
    }

    [Fact]
    public void ConnectingWithNoRegionSelectedFails()
    {
        var vpn = StartVpn();
        // With no region selected, Connect reports one "Disconnected Error" with no Connecting
        // step, and the details stay empty and zero.
        vpn.Connect();
        vpn.GetConnectionDetails(out var state, out var country, out _, out var seconds, out _, out _);
        Assert.Equal((_DrasaVikConnectionState.Disconnected, "", 0ul), (state, country, seconds));
        Assert.Equal(new[] { "Disconnected Error" }, heard);
    }

    [Fact]
    public void APauseDisconnectsAndSchedulesAReconnect()
    {
        var vpn = StartVpn();
        vpn.SelectedVPNServerRegion = "nl-ams";
        vpn.Connect();
        var scheduled = new List<ulong>();
        ((_IMBVpnControllerEventsV9_Event)vpn).ReconnectScheduledCallback += tick => scheduled.Add(tick);
        using var reconnected = new ManualResetEventSlim();
        // Set from the state callback when a Connected event arrives, so Wait can block until the
        // delayed reconnect happens.
        service.VpnController.VPNConnectionStateChangedCallback += (state, status) => { if (state == _DrasaVikConnectionState.Connected) reconnected.Set(); };

        var before = (ulong)Environment.TickCount64;
        // An argument of 1 is expected to mean one second: with before = 50000, the scheduled tick
        // must lie between 51000 and the current TickCount64 plus 1000.
        vpn.PauseConnection(1);
        var stateDuringPause = vpn.GetConnectionState();

        Assert.Equal(_DrasaVikConnectionState.Disconnected, stateDuringPause);
        Assert.Equal(new[] { vpn.ScheduledReconnectTickCount }, scheduled);
        Assert.InRange(vpn.ScheduledReconnectTickCount, before + 1000, (ulong)Environment.TickCount64 + 1000);
        // The reconnect happens later, with no further call from the test, so the test waits up to
        // ten seconds for it instead of checking the state at once.
        Assert.True(reconnected.Wait(TimeSpan.FromSeconds(10)));
        Assert.Equal(_DrasaVikConnectionState.Connected, vpn.GetConnectionState());

        // Connecting by hand ends the pause: a disconnect afterwards stays disconnected when the pause would have ended.
        vpn.PauseConnection(1);
        vpn.Connect();
        vpn.Disconnect();
        // Waiting 1.5 seconds outlasts the one-second pause, so any reconnect still pending would
        // have fired by now.
        Thread.Sleep(1500);
        Assert.Equal(_DrasaVikConnectionState.Disconnected, vpn.GetConnectionState());
    }

    [Fact]
    public void SettingsKeepTheirValuesAndRaiseTheirEvents()
    {
        var vpn = StartVpn();
        service.VpnController.AllowLocalTrafficSettingChangedCallback += on => heard.Add($"local traffic {on}");
        service.VpnController.AllowIpv6SettingChangedCallback += on => heard.Add($"IPv6 {on}");
        ((_IMBVpnControllerEventsV3_Event)vpn).DNSServerOverrideChangedCallback += dns => heard.Add($"DNS {dns}");
        ((_IMBVpnControllerEventsV4_Event)vpn).AutoConnectChangedCallback += on => heard.Add($"auto connect {on}");
        ((_IMBVpnControllerEventsV4_Event)vpn).KillSwitchSettingChangedCallback += on => heard.Add($"kill switch {on}");
        ((_IMBVpnControllerEventsV8_Event)vpn).AutoConnectInsecureNetworksSettingsChangedCallback += on => heard.Add($"insecure networks {on}");
        ((_IMBVpnControllerEventsV8_Event)vpn).AutoConnectNotificationCallback += reason => heard.Add($"auto connected {reason}");

        // Each setter is expected to raise its own event once; LogLevel and the region selection
        // add nothing, because no handler for them is attached here.
        vpn.AllowLocalTraffic = true;
        vpn.AllowIPv6Connections = true;
        vpn.DNSServerOverride = "9.9.9.9";
        vpn.KillSwitchEnabled = true;
        vpn.AutoConnectInsecureNetworks = true;
        vpn.LogLevel = _DrasaVikSCLogLevel.Warning;
        // Turning on AutoConnect raises only its setting event and does not connect; the
        // connection follows the restart below.
        vpn.AutoConnect = true;
        vpn.SelectedVPNServerRegion = "us-nyc";
        // Stop and Start keep every value, and the state handler attached before Stop still fires
        // afterwards: on start, auto-connect connects to us-nyc and then reports the Startup
        // reason.
        vpn.Stop();
        vpn.Start("/opt/drasavik", Data, service.LicenseController, "DVPN", "2.0.0", "100");

        Assert.Equal((true, true, "9.9.9.9", true, true, true), (vpn.AllowLocalTraffic, vpn.AllowIPv6Connections, vpn.DNSServerOverride, vpn.KillSwitchEnabled, vpn.AutoConnectInsecureNetworks, vpn.AutoConnect));
        Assert.Equal(_DrasaVikSCLogLevel.Warning, ((VpnControllerStub)vpn).LogLevel);
        Assert.Equal(new[]
        {
            "local traffic True", "IPv6 True", "DNS 9.9.9.9", "kill switch True", "insecure networks True", "auto connect True",
            "Connecting Success", "Connected Success", "auto connected Startup",
        }, heard);
    }

    [Fact]
    public void ConnectionRulesAreKeptAsJson()
    {
        var vpn = StartVpn();
        ((_IMBVpnControllerEventsV5_Event)vpn).VPNConnectionRulesListChangedCallback += json => heard.Add(json);

        // Every add and remove raises the list-changed callback with the full rule list as JSON,
        // giving four entries here.
        vpn.AddConnectionRule("C:\\Apps\\mail.exe", _DrasaVikConnectionRuleType.Application, _DrasaVikConnectionRuleAction.Connect);
        vpn.AddConnectionRule("HomeWifi", _DrasaVikConnectionRuleType.Network, _DrasaVikConnectionRuleAction.Connect);
        // Same target and type as the rule before, so the action is replaced rather than a second
        // rule added: heard[1] has two rules, and one remains after the remove.
        vpn.AddConnectionRule("HomeWifi", _DrasaVikConnectionRuleType.Network, _DrasaVikConnectionRuleAction.Disconnect);
        vpn.RemoveConnectionRule("C:\\Apps\\mail.exe", _DrasaVikConnectionRuleType.Application);

        var rules = JsonDocument.Parse(vpn.GetConnectionRules()).RootElement;
        Assert.Equal(1, rules.GetArrayLength());
        // Rules are written as objects with target, type and action fields, with the type and
        // action given as enum names.
        Assert.Equal(("HomeWifi", "Network", "Disconnect"), (rules[0].GetProperty("target").GetString(), rules[0].GetProperty("type").GetString(), rules[0].GetProperty("action").GetString()));
        Assert.Equal(4, heard.Count);
        Assert.Equal(vpn.GetConnectionRules(), heard[3]);
        Assert.Equal(2, JsonDocument.Parse(heard[1]).RootElement.GetArrayLength());
    }

    [Fact]
    public void RemovingARuleThatIsNotThereIsRefused()
    {
        var vpn = StartVpn();
        vpn.AddConnectionRule("HomeWifi", _DrasaVikConnectionRuleType.Network, _DrasaVikConnectionRuleAction.Disconnect);
        ((_IMBVpnControllerEventsV5_Event)vpn).VPNConnectionRulesListChangedCallback += json => heard.Add(json);

        // The target matches but the type does not, so the remove throws, raises no event and
        // leaves the single rule in place.
        Assert.Throws<ArgumentException>(() => vpn.RemoveConnectionRule("HomeWifi", _DrasaVikConnectionRuleType.Application));
        Assert.Empty(heard);
        Assert.Equal(1, JsonDocument.Parse(vpn.GetConnectionRules()).RootElement.GetArrayLength());
    }

    [Fact]
    public void TheDriverCanBeChosenAmongTheNamedOnes()
    {
        var vpn = StartVpn();
        ((_IMBVpnControllerEventsV7_Event)vpn).VPNDriverTypeChangedCallback += driver => heard.Add($"driver {driver}");

        // Choosing a driver raises one driver-changed event with the enum name.
        vpn.SetDriverConfiguration(_DrasaVikDriverType.OpenVpn);

        Assert.True(vpn.IsDriverAvailable(_DrasaVikDriverType.WireGuard));
        Assert.False(vpn.IsDriverAvailable((_DrasaVikDriverType)7));
        Assert.Equal(_DrasaVikDriverType.OpenVpn, vpn.GetDriverConfiguration());
        Assert.Equal(new[] { "driver OpenVpn" }, heard);
    }

    [Fact]
    public void TheSystemIpAddressIsOneOfThisMachinesOwn()
    {
        var vpn = StartVpn();
        ((_IMBVpnControllerEventsV2_Event)vpn).SystemIPAddressChangedCallback += (type, address) => heard.Add($"{type} {address}");

        foreach (var (type, family) in new[] { (_DrasaVikIPAddressType.IPv4, AddressFamily.InterNetwork), (_DrasaVikIPAddressType.IPv6, AddressFamily.InterNetworkV6) })
        {
            var address = vpn.GetSystemIPAddress(type);
            // An empty string means the machine has no address of this type, and the type is
            // skipped.
            if (address == "")
                continue;
            var ip = IPAddress.Parse(address);
            Assert.Equal(family, ip.AddressFamily);
            Assert.False(IPAddress.IsLoopback(ip));
            using var socket = new Socket(family, SocketType.Dgram, ProtocolType.Udp);
            // Binding succeeds only when the address belongs to a local interface, so this checks
            // that the reported address is the machine's own.
            socket.Bind(new IPEndPoint(ip, 0));
        }
        ((VpnControllerStub)vpn).Raise<_IMBVpnControllerEventsV2>(sink => sink.SystemIPAddressChangedCallback(_DrasaVikIPAddressType.IPv4, "192.0.2.7"));
        // Only the raised event is recorded, so reading the system addresses above raised no
        // change events.
        Assert.Equal(new[] { "IPv4 192.0.2.7" }, heard);
    }

    [Fact]
    public void TheControllerFollowsPowerUpdatesAndUninstall()
    {
        var vpn = StartVpn();
        vpn.SelectedVPNServerRegion = "nl-ams";
        vpn.Connect();
        vpn.AddConnectionRule("HomeWifi", _DrasaVikConnectionRuleType.Network, _DrasaVikConnectionRuleAction.Disconnect);
        vpn.KillSwitchEnabled = true;

        vpn.PowerSuspendNotification();
        var suspended = vpn.GetConnectionState();
        // The resume with true, followed by PrepareForServiceUpdate(true), is expected to leave
        // the controller connected again.
        vpn.PowerResumeNotification(true);
        vpn.PrepareForServiceUpdate(true);
        var afterHybridUpdate = vpn.GetConnectionState();
        // PrepareForServiceUpdate(false) is expected to disconnect.
        vpn.PrepareForServiceUpdate(false);
        var afterUpdate = vpn.GetConnectionState();
        vpn.Connect();
        // Uninstall is expected to disconnect, clear the rules to an empty JSON array and turn the
        // kill switch off.
        vpn.PrepareForUninstall();

        Assert.Equal((_DrasaVikConnectionState.Disconnected, _DrasaVikConnectionState.Connected, _DrasaVikConnectionState.Disconnected), (suspended, afterHybridUpdate, afterUpdate));
        Assert.Equal((_DrasaVikConnectionState.Disconnected, "[]", false), (vpn.GetConnectionState(), vpn.GetConnectionRules(), vpn.KillSwitchEnabled));
    }
}
