namespace ZENLARIX.Utilities;

/// <summary>
/// Converts the weights the system stores in pounds into the unit chosen in the system settings
/// ("LB", "KG" or "TON" for short tons; any other unit leaves the pounds as they are).
/// </summary>
public static class UnitConversion
{
    private const decimal KilogramsPerPound = 0.45359237m;
    private const decimal PoundsPerShortTon = 2000m;

    public static decimal? ConvertWeightFromLbs(decimal? lbs, string unit)
    {
        if (lbs == null)
            return null;

        return unit?.ToUpperInvariant() switch
        {
            "KG" => lbs * KilogramsPerPound,
            "TON" => lbs / PoundsPerShortTon,
            _ => lbs
        };
    }

    /// <summary>
    /// The label for a weight from ConvertWeightFromLbs: the unit itself, or "lbs" where the weight
    /// stays in pounds.
    /// </summary>
    public static string WeightUnitLabel(string unit) => unit?.ToUpperInvariant() is "KG" or "TON" ? unit : "lbs";
}
