/*
 * Checks the event plumbing that ComObjectStub supplies. Events<T> gives a provider that collects
 * handlers, and Raise<T> invokes a method on sink interface T, which the tests expect to reach the
 * handlers added through the matching _Event interface. The tests add and remove handlers, raise
 * through every controller event interface, and dispose a provider, then compare what the handlers
 * recorded.
 */
using System;
using System.Collections.Generic;
using Draberia.Vpn.Interop;
using Draberia.Vpn.Stubs;
using Xunit;

namespace Draberia.Vpn.Interop.Tests;

public class EventPlumbingTests
{
    /// <summary>
    /// Two handlers share one event, and the first is removed between two raises, so first must end
    /// with one line and second with both.
    /// </summary>
    [Fact]
    public void EveryHandlerGetsTheEventWithItsArgumentsUntilItIsRemoved()
    {
        var stub = new ComObjectStub();
        var events = stub.Events<_IMBVpnControllerEvents_Event>();
        var first = new List<string>();
        var second = new List<string>();
        // The first handler is kept in a variable because removal goes by delegate equality and
        // needs the delegate that was added; the second has no reference, so it stays attached.
        _IMBVpnControllerEvents_VPNSelectedServerRegionChangedCallbackEventHandler firstHandler = (id, country, city, lon, lat) => first.Add($"{id} {country} {city} {lon} {lat}");
        events.VPNSelectedServerRegionChangedCallback += firstHandler;
        events.VPNSelectedServerRegionChangedCallback += (id, country, city, lon, lat) => second.Add($"{id} {country} {city} {lon} {lat}");

        stub.Raise<_IMBVpnControllerEvents>(sink => sink.VPNSelectedServerRegionChangedCallback("nl-ams", "Netherlands", "Amsterdam", 4.9, 52.37));
        events.VPNSelectedServerRegionChangedCallback -= firstHandler;
        stub.Raise<_IMBVpnControllerEvents>(sink => sink.VPNSelectedServerRegionChangedCallback("de-ber", "Germany", "Berlin", 13.4, 52.52));

        Assert.Equal(new[] { "nl-ams Netherlands Amsterdam 4.9 52.37" }, first);
        Assert.Equal(new[] { "nl-ams Netherlands Amsterdam 4.9 52.37", "de-ber Germany Berlin 13.4 52.52" }, second);
    }

    /// <summary>
    /// One handler per event interface: nine of the VPN controller and four of the service, licence
    /// and update controllers. The list must hold exactly thirteen entries in raise order, so a
    /// raise that also reached a handler on another interface would add an entry and fail.
    /// </summary>
    [Fact]
    public void EachEventInterfaceAdvisesOnItsSourceInterface()
    {
        var stub = new ComObjectStub();
        var heard = new List<string>();
        stub.Events<_IMBVpnControllerEvents_Event>().VPNServerRegionListChangedCallback += () => heard.Add("V1");
        stub.Events<_IMBVpnControllerEventsV2_Event>().SystemIPAddressChangedCallback += (type, ip) => heard.Add("V2");
        stub.Events<_IMBVpnControllerEventsV3_Event>().DNSServerOverrideChangedCallback += dns => heard.Add("V3");
        stub.Events<_IMBVpnControllerEventsV4_Event>().KillSwitchSettingChangedCallback += on => heard.Add("V4");
        stub.Events<_IMBVpnControllerEventsV5_Event>().VPNConnectionRulesListChangedCallback += json => heard.Add("V5");
        stub.Events<_IMBVpnControllerEventsV6_Event>().VPNSelectedServerRegionChangedCallbackV2 += (mode, region, entry) => heard.Add("V6");
        stub.Events<_IMBVpnControllerEventsV7_Event>().VPNDriverTypeChangedCallback += driver => heard.Add("V7");
        stub.Events<_IMBVpnControllerEventsV8_Event>().AutoConnectNotificationCallback += reason => heard.Add("V8");
        stub.Events<_IMBVpnControllerEventsV9_Event>().ReconnectScheduledCallback += tick => heard.Add("V9");
        stub.Events<_IMBVpnServiceControllerEvents_Event>().ShutdownUI += () => heard.Add("Service");
        stub.Events<_IMBVpnServiceControllerEventsV2_Event>().ServiceAutoStartChangedCallback += on => heard.Add("ServiceV2");
        stub.Events<_IMBVpnLicenseControllerEvents_Event>().LicenseStateChanged += state => heard.Add("License");
        stub.Events<_IMBVpnUpdateControllerEvents_Event>().ControllerState += state => heard.Add("Update");

        stub.Raise<_IMBVpnControllerEvents>(sink => sink.VPNServerRegionListChangedCallback());
        // The handlers ignore their arguments; only that each runs exactly once matters here.
        stub.Raise<_IMBVpnControllerEventsV2>(sink => sink.SystemIPAddressChangedCallback(_DrasaVikIPAddressType.IPv4, "10.0.0.2"));
        stub.Raise<_IMBVpnControllerEventsV3>(sink => sink.DNSServerOverrideChangedCallback("1.1.1.1"));
        stub.Raise<_IMBVpnControllerEventsV4>(sink => sink.KillSwitchSettingChangedCallback(true));
        stub.Raise<_IMBVpnControllerEventsV5>(sink => sink.VPNConnectionRulesListChangedCallback("[]"));
        stub.Raise<_IMBVpnControllerEventsV6>(sink => sink.VPNSelectedServerRegionChangedCallbackV2(_DrasaVikConnectionMode.SingleHop, "nl-ams", ""));
        stub.Raise<_IMBVpnControllerEventsV7>(sink => sink.VPNDriverTypeChangedCallback(_DrasaVikDriverType.OpenVpn));
        stub.Raise<_IMBVpnControllerEventsV8>(sink => sink.AutoConnectNotificationCallback(_DrasaVikAutoConnectReason.Startup));
        stub.Raise<_IMBVpnControllerEventsV9>(sink => sink.ReconnectScheduledCallback(42));
        stub.Raise<_IMBVpnServiceControllerEvents>(sink => sink.ShutdownUI());
        stub.Raise<_IMBVpnServiceControllerEventsV2>(sink => sink.ServiceAutoStartChangedCallback(true));
        stub.Raise<_IMBVpnLicenseControllerEvents>(sink => sink.LicenseStateChanged(_DrasaVikLicenseStateEnum.Unlicensed));
        stub.Raise<_IMBVpnUpdateControllerEvents>(sink => sink.ControllerState(_DrasaVikUpdateControllerState.Idle));

        Assert.Equal(new[] { "V1", "V2", "V3", "V4", "V5", "V6", "V7", "V8", "V9", "Service", "ServiceV2", "License", "Update" }, heard);
    }

    /// <summary>
    /// Both handlers sit on one provider; after it is disposed neither raise may reach them, so
    /// heard has to stay 0.
    /// </summary>
    [Fact]
    public void DisposingAProviderUnadvisesAllItsSinks()
    {
        var stub = new ComObjectStub();
        var events = stub.Events<_IMBVpnControllerEventsV4_Event>();
        var heard = 0;
        events.AutoConnectChangedCallback += on => heard++;
        events.KillSwitchSettingChangedCallback += on => heard++;

        ((IDisposable)events).Dispose();
        // Both sink methods are raised after disposal, so the count would go up if either handler
        // were still attached.
        stub.Raise<_IMBVpnControllerEventsV4>(sink => sink.AutoConnectChangedCallback(true));
        stub.Raise<_IMBVpnControllerEventsV4>(sink => sink.KillSwitchSettingChangedCallback(true));

        Assert.Equal(0, heard);
    }
}
