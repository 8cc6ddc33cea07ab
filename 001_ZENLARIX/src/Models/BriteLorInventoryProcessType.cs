/*
 * Enumerates inventory process types; BinToBulk, at one, is its only member.
 */
namespace ZENLARIX.Models
{
    public enum BriteLorInventoryProcessType
    {
        BinToBulk = 1
    }
}
