/*
 * Describes what a probe learned about one IP address: its network identity, its ports, the device
 * identity it reported and a set of status strings. The three factory methods build fixed outcomes
 * for three cases: a host that is the local machine, a host with no tested TCP port open, and a
 * host with an open port that does not meet the scale candidate rules. Each factory sets its own
 * Status, Confidence, Source and a single note.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NordeNix;

internal sealed class ScaleIdentityProbe
{
    public string Ip { get; set; } = string.Empty;
    public string? MacAddress { get; set; }
    public string? NetworkVendor { get; set; }
    public string? Manufacturer { get; set; }
    public int SelectedPort { get; set; }
    /// <summary>
    /// NotScaleCandidate fills this array, while NotReachable fills TestedPorts instead; both
    /// arrays start empty rather than null.
    /// </summary>
    public int[] OpenPorts { get; set; } = Array.Empty<int>();
    public int[] TestedPorts { get; set; } = Array.Empty<int>();
    public string? Model { get; set; }
    public string? FirmwareVersion { get; set; }
    public string? WirelessFirmwareVersion { get; set; }
    public string? ModelHint { get; set; }
    /// <summary>
    /// Status, Confidence and Source stay "unknown" unless a factory or caller sets them.
    /// </summary>
    public string Status { get; set; } = "unknown";
    public string Confidence { get; set; } = "unknown";
    public string Source { get; set; } = "unknown";
    public string[] Notes { get; set; } = Array.Empty<string>();
    public string? PassiveBannerHex { get; set; }
    public string? PassiveBannerText { get; set; }

    public static ScaleIdentityProbe LocalHost(string ip) => new()
    {
        Ip = ip,
        Status = "local_host_skipped",
        Confidence = "confirmed_local_machine",
        Source = "local_network_interfaces",
        Notes = new[] { "This IP belongs to the machine running the component and is not a scale candidate." }
    };

    /// <summary>
    /// The ports are copied with ToArray, so later changes to the caller's list do not reach this
    /// probe; NetworkVendor is derived from the MAC through OuiVendor.
    /// </summary>
    public static ScaleIdentityProbe NotReachable(string ip, IReadOnlyList<int> testedPorts, string? mac) => new()
    {
        Ip = ip,
        MacAddress = mac,
        NetworkVendor = OuiVendor.Lookup(mac),
        TestedPorts = testedPorts.ToArray(),
        Status = "no_tested_port_open",
        Confidence = "not_reachable",
        Source = "direct_tcp_arp",
        Notes = new[] { "No tested TCP port opened on the target IP." }
    };

    public static ScaleIdentityProbe NotScaleCandidate(string ip, IReadOnlyList<int> openPorts, string? mac) => new()
    {
        Ip = ip,
        MacAddress = mac,
        NetworkVendor = OuiVendor.Lookup(mac),
        OpenPorts = openPorts.ToArray(),
        Status = "not_scale_candidate",
        Confidence = "port_without_known_scale_identity",
        Source = "direct_tcp_arp_oui",
        Notes = new[] { "The target has an open TCP port, but the MAC/OUI and port evidence do not match the native scale candidate rules." }
    };
}
