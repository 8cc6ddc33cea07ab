namespace ZENLARIX.Utilities;

/// <summary>
/// Reads the inventory (bin) ID from a bin tag.
/// </summary>
public static class BinBarcodeDataGenerator
{
    /// <summary>
    /// The bin ID of a tag that matches BarcodeRegex.BinRegex, or null for any other text.
    /// </summary>
    public static int? ParseBarcodeData(string barcodeData)
    {
        if (barcodeData == null || !BarcodeRegex.BinRegex.IsMatch(barcodeData))
            return null;

        return int.TryParse(barcodeData[2..], out var binID) ? binID : null;
    }
}
