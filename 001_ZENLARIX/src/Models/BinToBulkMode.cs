/*
 * Enumerates where bin-to-bulk is enabled; zero is Disabled, so an unset value reads as Disabled.
 */
namespace ZENLARIX.Models
{
    public enum BinToBulkMode
    {
        Disabled = 0,
        MobileOnly = 1,
        MobileAndDesktop = 2
    }
}
