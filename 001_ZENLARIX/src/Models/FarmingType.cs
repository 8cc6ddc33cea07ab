namespace ZENLARIX.Models
{
    /// <summary>
    /// Values start at one; zero is not a defined farming type.
    /// </summary>
    public enum FarmingType
    {
        Conventional = 1,
        Organic = 2,
        Transitional = 3
    }
}
