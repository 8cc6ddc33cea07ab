/*
 * Enumerates inventory container types; WoodBin, at one, is its only member and carries
 * Description text.
 */
using System.ComponentModel;

namespace ZENLARIX.Models
{
    public enum InventoryContainerType
    {
        [Description("Wood Bin")] WoodBin = 1
    }
}
