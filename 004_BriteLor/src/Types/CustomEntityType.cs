namespace BriteLor.Types
{
    /// <summary>
    /// Entity ids that notes can be attached to. The values match ZENLARIX's TableConstants.
    /// </summary>
    public static class CustomEntityType
    {
        public const byte Bin = 13;
    }
}
