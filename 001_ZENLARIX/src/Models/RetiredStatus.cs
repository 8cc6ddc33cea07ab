
/*
 * Retired filter values; All sits beside Active and Retired.
 */
namespace ZENLARIX.Models;

public enum RetiredStatus : int
{
    Active = 0,
    Retired = 1,
    All = 2
}
