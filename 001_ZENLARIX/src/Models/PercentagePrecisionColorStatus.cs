/*
 * Bands of percentage precision, each with a #RRGGBB color string as its Description;
 * MissingPercentage covers an absent percentage.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum PercentagePrecisionColorStatus : int
{
    [Description("#008000")]
    WithinThreePercent = 1,

    [Description("#B0C4DE")]
    WithinFivePercent = 2,

    [Description("#FFA500")]
    WithinEightPercent = 3,

    [Description("#FF0000")]
    GreaterThanEightPercent = 4,

    [Description("#FF00FF")]
    MissingPercentage = 5
}
