namespace ZENLARIX.Reporting.Models.Identities
{
    /// <summary>
    /// Values start at 1, so a default of 0 matches no member.
    /// </summary>
    public enum PhoneType
    {
        Business = 1,
        Cell = 2,
        Home = 3,
        Fax = 4
    }
}
