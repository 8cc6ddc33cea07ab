namespace ZENLARIX.Utilities;

/// <summary>
/// Compares closed ranges [min, max].
/// </summary>
public static class RangeComparer
{
    /// <summary>
    /// True when the two ranges share at least one value; ranges that only touch at an end overlap.
    /// </summary>
    public static bool DoesRangeOverlap(double min1, double max1, double min2, double max2) => min1 <= max2 && min2 <= max1;
}
