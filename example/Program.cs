// Uses the library the way a caller does, against the stand-in service in stubs/ (on Windows, with the native
// service registered, the first line would be new DrasaVikServiceController()).
// Arguments: [data folder] [region id] [licence key]
using System;
using System.IO;
using Draberia.Vpn.Interop;
using Draberia.Vpn.Stubs;

// Runs one scripted session against the VPN service and prints each result. It starts the service
// with a data folder taken from the first argument, or "data" beside the executable. It lists the
// server regions and selects the second argument or the first listed region. It then connects,
// prints the connection details and adds a connection rule. Next it activates a licence key from
// the third argument and checks both update package types. Finally it disconnects and stops the
// service. Event handlers are attached before Start and before region selection, so their output
// appears as events arrive. The exit code is 2 for an unknown region ID and 0 otherwise.
var dataFolder = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data");
DrasaVikServiceController created = new ServiceControllerStub();
// The rest of the run uses the V2 interface. The cast throws InvalidCastException if the created
// object does not implement it.
var service = (IMBVpnServiceControllerV2)created;
created.ServiceStopping += () => Console.WriteLine("event: service stopping");
(service.ProductCode, service.ProductVersion, service.ProductBuild) = ("DVPN", "2.0.0", "100");
service.Start(AppContext.BaseDirectory, dataFolder, false);
Console.WriteLine($"service started: {service.ProductCode} {service.ProductVersion} build {service.ProductBuild}, data in {service.DataDir}");

var vpn = (IMBVpnControllerV12)service.VpnController;
// Handlers attach through the controller's own event interface, while calls go through vpn. Both
// are the same object, because vpn is only a cast of it.
service.VpnController.VPNConnectionStateChangedCallback += (state, status) => Console.WriteLine($"event: connection {state} ({status})");
service.VpnController.VPNSelectedServerRegionChangedCallback += (id, country, city, longitude, latitude) => Console.WriteLine($"event: region changed to {id}, {city}, {country}");

var regionIds = vpn.GetVPNServerRegionIDs();
Console.WriteLine($"{vpn.GetVPNServerRegionCount()} server regions:");
foreach (var id in regionIds)
{
    vpn.GetVPNServerRegionDetailsV3(id, out var country, out var city, out var longitude, out var latitude, out var multiHop, out var servers);
    Console.WriteLine($"  {id}: {city}, {country} (longitude {longitude}, latitude {latitude}), {servers} servers{(multiHop ? ", multi-hop" : "")}");
}

// Without a second argument the first listed region is used, so the region list must then hold at
// least one ID.
var region = args.Length > 1 ? args[1] : regionIds[0];
try
{
    // For an unknown ID the setter throws ArgumentException, which is caught below.
    vpn.SelectedVPNServerRegion = region;
}
catch (ArgumentException)
{
    Console.Error.WriteLine($"Unknown region ID '{region}'. Known IDs: {string.Join(", ", regionIds)}");
    // The service is stopped before the early return so that the run does not leave it started.
    service.Stop(false);
    return 2;
}

vpn.Connect();
vpn.GetConnectionDetails(out var connection, out var connectedCountry, out var connectedCity, out var seconds, out var received, out var sent);
Console.WriteLine($"connection: {connection} to {connectedCity}, {connectedCountry} for {seconds} s, {received} bytes in, {sent} bytes out");

vpn.AddConnectionRule("HomeWifi", _DrasaVikConnectionRuleType.Network, _DrasaVikConnectionRuleAction.Disconnect);
Console.WriteLine($"connection rules: {vpn.GetConnectionRules()}");

var licence = (IMBVpnLicenseControllerV5)service.LicenseController;
var key = args.Length > 2 ? args[2] : "";
Console.WriteLine($"activating licence key '{key}': {licence.Activate(key)}; licence state {licence.LicenseState}, can run: {licence.CanIRun(service.ProductCode)}");

// The result is printed as the number of updates found. The loop then asks, for each package type,
// whether one is pending and where it was downloaded.
var found = service.UpdateController.Update(true);
Console.WriteLine($"update check: {found} update(s) found");
foreach (var type in new[] { _DrasaVikUpdatePackageType.Product, _DrasaVikUpdatePackageType.Definitions })
{
    service.UpdateController.GetUpdateDetails(type, out var pending, out var file, out var version);
    if (pending)
        Console.WriteLine($"  {type} {version} downloaded to {file}");
}

vpn.Disconnect();
service.Stop(false);
return 0;
