using System.Collections.Generic;

namespace NordeNix;

/// <summary>
/// Names the maker of a network card from the first three octets (the OUI) of its MAC, using a
/// small built-in table of scale makers' OUIs from the IEEE registry.
/// </summary>
internal static class OuiVendor
{
    private static readonly Dictionary<string, string> Vendors = new()
    {
        ["001F10"] = "Toledo do Brasil",
        ["A4E0E6"] = "Filizola",
        ["0023DD"] = "Elgin",
        ["00E07C"] = "Mettler-Toledo",
        ["001052"] = "Mettler-Toledo"
    };

    /// <summary>
    /// Takes a MAC written with ':', '-' or '.' separators or none, in either case, as ARP tables
    /// print it. Returns null for a null, blank, too short or unknown MAC.
    /// </summary>
    public static string? Lookup(string? mac)
    {
        if (string.IsNullOrWhiteSpace(mac))
        {
            return null;
        }

        var hex = mac.Replace(":", "").Replace("-", "").Replace(".", "").ToUpperInvariant();
        return hex.Length >= 6 && Vendors.TryGetValue(hex[..6], out var vendor) ? vendor : null;
    }
}
