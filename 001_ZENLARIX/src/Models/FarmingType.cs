namespace ZENLARIX.Models
{
    /// <summary>
    /// Real values start at one; zero (Unknown, also named Invalid) marks a farming type not yet chosen.
    /// </summary>
    public enum FarmingType
    {
        Unknown = 0,
        Invalid = Unknown,
        Conventional = 1,
        Organic = 2,
        Transitional = 3
    }
}
