/*
 * Runs the probe factories and inventory builders on one IP, MAC and port list from the command
 * line, and prints each result as indented JSON under a title.
 */
using System;
using System.Linq;
using System.Text.Json;
using NordeNix;

if (args.Length < 2)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- IP MAC PORT...");
    return 1;
}

var ip = args[0];
var mac = args[1];
// Ports after the MAC are optional, and int.Parse throws on any non-numeric one.
var ports = args.Skip(2).Select(int.Parse).ToArray();
var options = new JsonSerializerOptions { WriteIndented = true };
void Print(string title, object value) => Console.WriteLine($"{title}:\n{JsonSerializer.Serialize(value, options)}");

Print("LocalHost", ScaleIdentityProbe.LocalHost(ip));
Print("NotReachable", ScaleIdentityProbe.NotReachable(ip, ports, mac));
Print("NotScaleCandidate", ScaleIdentityProbe.NotScaleCandidate(ip, ports, mac));

// The MAC also serves as the discovery id, and Vendor stays null when its OUI is unknown.
var discovered = new DiscoveredScale { CurrentIp = ip, DiscoveryId = mac, MacAddress = mac, Vendor = OuiVendor.Lookup(mac), OpenPorts = ports };
Print("FromDiscovered", ScaleInventoryItem.FromDiscovered(discovered));

var now = DateTime.UtcNow;
Print("ScanResult", new ScanResult { StartedAt = now, FinishedAt = now, Network = ip, Ports = ports, ScannedHosts = 1, Discovered = { discovered } });
return 0;
