/*
 * Temperature bands from Cold to ExtremelyHot, each with a #RRGGBB background color string as its
 * Description.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum TemperatureBackgroundColorStatus : int
{
    [Description("#0000FF")]
    Cold = 1,

    [Description("#A3F394")]
    Neutral = 2,

    [Description("#FFFFC0")]
    Warm = 3,

    [Description("#FFC0C0")]
    Hot = 4,

    [Description("#FF0000")]
    ExtremelyHot = 5
}
