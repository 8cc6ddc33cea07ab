using System.Text.RegularExpressions;

namespace ZENLARIX.Utilities;

/// <summary>
/// Formats of the printed tags: a two-letter prefix followed by the entity's numeric ID, so callers
/// read the ID from the third character on.
/// </summary>
public static class BarcodeRegex
{
    public static readonly Regex LoadRegex = new Regex(@"^LD\d+$");
    public static readonly Regex BinRegex = new Regex(@"^BN\d+$");
    public static readonly Regex BulkRegex = new Regex(@"^BK\d+$");
    public static readonly Regex OutboundShipmentRegex = new Regex(@"^OS\d+$");
}
