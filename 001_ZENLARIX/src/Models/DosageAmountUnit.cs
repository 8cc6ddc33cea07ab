/*
 * Enumerates dosage amount units with Description display text; None is zero, so an unset unit
 * reads as None.
 */
using System.ComponentModel;

namespace ZENLARIX.Models
{
    public enum DosageAmountUnit
    {
        None = 0,
        [Description("Count")] COUNT = 1,
        [Description("Lb")] LB = 2,
        [Description("g")] GRAM = 3,
        [Description("Kg")] KG = 4
    }
}
