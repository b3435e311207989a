/*
 * Checks the scale probe factories, the OUI vendor lookup and the inventory entry built from a
 * discovered scale. Each test builds its input inline and asserts only on public properties, so
 * the tests share no state.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace NordeNix.Tests;

public class LibraryTests
{
    [Fact]
    public void LocalHostIsSkippedAsThisMachine()
    {
        var probe = ScaleIdentityProbe.LocalHost("192.0.2.10");

        Assert.Equal("192.0.2.10", probe.Ip);
        Assert.Equal("local_host_skipped", probe.Status);
        Assert.Equal("confirmed_local_machine", probe.Confidence);
        Assert.Equal("local_network_interfaces", probe.Source);
        Assert.Single(probe.Notes);
    }

    [Fact]
    public void NotReachableCopiesTestedPortsAndNamesVendor()
    {
        var ports = new List<int> { 9100 };
        var probe = ScaleIdentityProbe.NotReachable("192.0.2.10", ports, "00:1F:10:AA:BB:CC");
        // Changing the caller's list after the call must not reach the probe, so TestedPorts is
        // expected to keep its own copy holding 9100.
        ports[0] = 1;

        Assert.Equal(new[] { 9100 }, probe.TestedPorts);
        Assert.Empty(probe.OpenPorts);
        Assert.Equal("Toledo do Brasil", probe.NetworkVendor);
    }

    [Fact]
    public void NotScaleCandidateCopiesOpenPortsAndNamesVendor()
    {
        var probe = ScaleIdentityProbe.NotScaleCandidate("192.0.2.11", new List<int> { 80 }, "a4-e0-e6-01-02-03");

        Assert.Equal(new[] { 80 }, probe.OpenPorts);
        Assert.Empty(probe.TestedPorts);
        Assert.Equal("Filizola", probe.NetworkVendor);
    }

    /// <summary>
    /// Covers colon, dash, dot and bare forms in both letter cases, then null, blank, a MAC left
    /// with four hex digits once separators are removed, and a well-formed MAC with no known OUI.
    /// </summary>
    [Theory]
    [InlineData("00:1F:10:AA:BB:CC", "Toledo do Brasil")]
    [InlineData("00-23-dd-aa-bb-cc", "Elgin")]
    [InlineData("00e0.7caa.bbcc", "Mettler-Toledo")]
    [InlineData("001052AABBCC", "Mettler-Toledo")]
    [InlineData(null, null)]
    [InlineData("  ", null)]
    [InlineData("00:1F", null)]
    [InlineData("12:34:56:78:9A:BC", null)]
    public void LookupReadsOuiWhateverTheSeparatorsAndCase(string? mac, string? vendor)
    {
        Assert.Equal(vendor, OuiVendor.Lookup(mac));
    }

    [Fact]
    public void FromDiscoveredBuildsOnlineEntry()
    {
        var discovered = new DiscoveredScale
        {
            CurrentIp = "192.0.2.10",
            DiscoveryId = "scale-1",
            Vendor = "Elgin",
            OpenPorts = new[] { 0, 9100 },
            Model = "Prix 4"
        };
        // Reading the clock before and after the call bounds LastSeenAt without fixing an exact
        // time.
        var before = DateTime.UtcNow;
        var item = ScaleInventoryItem.FromDiscovered(discovered);

        Assert.Equal("scale-1", item.Id);
        Assert.Equal("Prix 4", item.DisplayName);
        Assert.Equal(9100, item.Port);
        Assert.Equal("online", item.Status);
        Assert.Equal("Elgin", item.Vendor);
        Assert.InRange(item.LastSeenAt, before, DateTime.UtcNow);
    }

    /// <summary>
    /// With no model the hint names the entry, and a whitespace-only hint falls through to a name
    /// built from the IP.
    /// </summary>
    [Theory]
    [InlineData(null, "Prix hint", "Prix hint")]
    [InlineData(null, " ", "Balanca 192.0.2.10")]
    public void FromDiscoveredFallsBackFromModelToHintToIp(string? model, string? hint, string name)
    {
        var discovered = new DiscoveredScale { CurrentIp = "192.0.2.10", Model = model, ModelHint = hint };

        Assert.Equal(name, ScaleInventoryItem.FromDiscovered(discovered).DisplayName);
    }
}
