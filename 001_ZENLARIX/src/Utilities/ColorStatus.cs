using ZENLARIX.Models;

namespace ZENLARIX.Utilities;

/// <summary>
/// Picks the colour band for a percentage compared with a reference percentage.
/// </summary>
public static class ColorStatus
{
    /// <summary>
    /// Bands by the difference in percentage points: up to 3, up to 5, up to 8, above 8. A missing
    /// value or reference gives MissingPercentage.
    /// </summary>
    public static PercentagePrecisionColorStatus GetPercentagePrecisionColorStatus(decimal? value, decimal? reference)
    {
        if (value == null || reference == null)
            return PercentagePrecisionColorStatus.MissingPercentage;

        var difference = Math.Abs(value.Value - reference.Value);
        if (difference <= 3)
            return PercentagePrecisionColorStatus.WithinThreePercent;
        if (difference <= 5)
            return PercentagePrecisionColorStatus.WithinFivePercent;
        if (difference <= 8)
            return PercentagePrecisionColorStatus.WithinEightPercent;
        return PercentagePrecisionColorStatus.GreaterThanEightPercent;
    }
}
