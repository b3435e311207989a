/*
 * Turns a DiscoveredScale from a scan into an inventory entry, copying its identity fields,
 * deriving a display name and a main port, marking it online and stamping the time it was seen in
 * UTC.
 */
using System;
using System.Linq;

namespace NordeNix;

internal sealed class ScaleInventoryItem
{
    public string Id { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    public string Status { get; set; } = "online";
    public string CurrentIp { get; set; } = string.Empty;
    public string? MacAddress { get; set; }
    public string? Vendor { get; set; }
    public string? Manufacturer { get; set; }
    public int[] OpenPorts { get; set; } = Array.Empty<int>();
    public int Port { get; set; }
    public string? Model { get; set; }
    public string? FirmwareVersion { get; set; }
    public string? WirelessFirmwareVersion { get; set; }
    public string? ModelHint { get; set; }
    public string ProtocolFamily { get; set; } = "tcp";
    public string IdentityStatus { get; set; } = "unknown";
    public string IdentityConfidence { get; set; } = "unknown";
    public string IdentitySource { get; set; } = "unknown";
    public string[] IdentityNotes { get; set; } = Array.Empty<string>();
    public DateTime LastSeenAt { get; set; }

    public static ScaleInventoryItem FromDiscovered(DiscoveredScale discovered)
    {
        var identity = discovered.Model ?? discovered.ModelHint;
        // Port takes the first positive entry of OpenPorts, so [0, 502, 80] gives 502, and an
        // empty or all-zero array gives 0; OpenPorts itself shares the same array instance as the
        // discovered record.
        return new ScaleInventoryItem
        {
            Id = discovered.DiscoveryId,
            DisplayName = string.IsNullOrWhiteSpace(identity) ? $"Balanca {discovered.CurrentIp}" : identity,
            Status = "online",
            CurrentIp = discovered.CurrentIp,
            MacAddress = discovered.MacAddress,
            Vendor = discovered.Vendor,
            Manufacturer = discovered.Manufacturer,
            Port = discovered.OpenPorts.FirstOrDefault(port => port > 0),
            OpenPorts = discovered.OpenPorts,
            Model = discovered.Model,
            FirmwareVersion = discovered.FirmwareVersion,
            WirelessFirmwareVersion = discovered.WirelessFirmwareVersion,
            ModelHint = discovered.ModelHint,
            ProtocolFamily = discovered.ProtocolFamily,
            IdentityStatus = discovered.IdentityStatus,
            IdentityConfidence = discovered.IdentityConfidence,
            IdentitySource = discovered.IdentitySource,
            IdentityNotes = discovered.IdentityNotes,
            LastSeenAt = DateTime.UtcNow
        };
    }
}
