/*
 * Text colors for the same temperature bands; Neutral, Warm and Hot share one Description, while
 * Cold and ExtremelyHot share another.
 */
using System.ComponentModel;

namespace ZENLARIX.Models;

public enum TemperatureForegroundColorStatus : int
{
    [Description("#FFFFFF")]
    Cold = 1,

    [Description("#000000")]
    Neutral = 2,

    [Description("#000000")]
    Warm = 3,

    [Description("#000000")]
    Hot = 4,

    [Description("#FFFFFF")]
    ExtremelyHot = 5
}
