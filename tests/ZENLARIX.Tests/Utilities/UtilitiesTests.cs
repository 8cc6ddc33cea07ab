/*
 * Tests weight unit conversion, bin barcode parsing and overlap checks on closed ranges.
 */
using ZENLARIX.Utilities;

namespace ZENLARIX.Tests.Utilities;

public class UtilitiesTests
{
    /// <summary>
    /// For kg, 2000 × 0.45359237 = 907.18474; for TON, 3000 / 2000 = 1.5. Attribute arguments can't
    /// be decimal, so values arrive as double and are cast.
    /// </summary>
    [Theory]
    [InlineData("LB", 2000, 2000)]
    [InlineData("kg", 2000, 907.18474)]
    [InlineData("TON", 3000, 1.5)]
    public void ConvertWeightFromLbs_ConvertsToTheChosenUnit(string unit, double lbs, double expected)
    {
        Assert.Equal((decimal)expected, UnitConversion.ConvertWeightFromLbs((decimal)lbs, unit));
        Assert.Null(UnitConversion.ConvertWeightFromLbs(null, unit));
    }

    /// <summary>
    /// BN with no digits, another prefix, or digits beyond int.MaxValue must all give null rather
    /// than throw.
    /// </summary>
    [Theory]
    [InlineData("BN1234", 1234)]
    [InlineData("BN", null)]
    [InlineData("LD1234", null)]
    [InlineData("BN99999999999", null)]
    public void ParseBarcodeData_ReadsTheBinIDOfABinTag(string barcode, int? expected)
    {
        Assert.Equal(expected, BinBarcodeDataGenerator.ParseBarcodeData(barcode));
    }

    /// <summary>
    /// Ranges that touch at 10 count as overlapping, a 0.5 gap does not, and swapping the two
    /// ranges must give the same answer.
    /// </summary>
    [Theory]
    [InlineData(0, 10, 10, 20, true)]
    [InlineData(0, 10, 10.5, 20, false)]
    public void DoesRangeOverlap_TreatsRangesAsClosed(double min1, double max1, double min2, double max2, bool expected)
    {
        Assert.Equal(expected, RangeComparer.DoesRangeOverlap(min1, max1, min2, max2));
        Assert.Equal(expected, RangeComparer.DoesRangeOverlap(min2, max2, min1, max1));
    }
}
