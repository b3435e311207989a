/*
 * Holds the outcome of one network scan: when it ran, which network and ports it covered, how many
 * hosts it scanned and the DiscoveredScale records it found, each of which
 * ScaleInventoryItem.FromDiscovered can turn into an inventory entry.
 */
using System;
using System.Collections.Generic;

namespace NordeNix;

internal sealed class ScanResult
{
    public DateTime StartedAt { get; set; }
    public DateTime FinishedAt { get; set; }
    public string Network { get; set; } = string.Empty;
    public int Port { get; set; }
    public int[] Ports { get; set; } = Array.Empty<int>();
    public int ScannedHosts { get; set; }
    /// <summary>
    /// Starts as an empty list, so a result with no finds has no null list.
    /// </summary>
    public List<DiscoveredScale> Discovered { get; set; } = new();
}

internal sealed class DiscoveredScale
{
    public string CurrentIp { get; set; } = string.Empty;
    /// <summary>
    /// Becomes the inventory item's Id in FromDiscovered.
    /// </summary>
    public string DiscoveryId { get; set; } = string.Empty;
    public string? MacAddress { get; set; }
    public string? Vendor { get; set; }
    public string? Manufacturer { get; set; }
    public int[] OpenPorts { get; set; } = Array.Empty<int>();
    public string? Model { get; set; }
    public string? FirmwareVersion { get; set; }
    public string? WirelessFirmwareVersion { get; set; }
    public string? ModelHint { get; set; }
    public string ProtocolFamily { get; set; } = "tcp";
    public string IdentityStatus { get; set; } = "unknown";
    public string IdentityConfidence { get; set; } = "unknown";
    public string IdentitySource { get; set; } = "unknown";
    public string[] IdentityNotes { get; set; } = Array.Empty<string>();
}
