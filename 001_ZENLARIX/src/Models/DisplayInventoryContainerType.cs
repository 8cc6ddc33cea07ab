/*
 * Enumerates display container types, each with Description text; values start at one.
 */
using System.ComponentModel;

namespace ZENLARIX.Models
{
    public enum DisplayInventoryContainerType
    {
        [Description("Wood Bin")] WoodBin = 1,
        [Description("Bulk")] Bulk = 2
    }
}
