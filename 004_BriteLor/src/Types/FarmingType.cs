namespace BriteLor.Types
{
    /// <summary>
    /// How the crop was farmed. None (zero) means the farming type is missing.
    /// </summary>
    public enum FarmingType
    {
        None = 0,
        Conventional = 1,
        Organic = 2,
        Transitional = 3
    }
}
