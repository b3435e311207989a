using System.Collections.Generic;

namespace NordeNix;

/// <summary>
/// Names a network card's maker from its MAC's first three octets, from scale makers' IEEE OUIs.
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
    /// Takes ':', '-', '.' or no separators in either case; null for a blank, short or unknown MAC.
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
