namespace ZENLARIX.Reporting.Models.Identities
{
    /// <summary>
    /// Values start at 1, so a default of 0 matches no member.
    /// </summary>
    public enum EmailAddressType
    {
        Business = 1,
        Personal = 2
    }
}
