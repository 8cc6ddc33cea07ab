
/*
 * Review states for output scale data, numbered from one, not zero.
 */
namespace ZENLARIX.Models;

public enum OutputScaleDataStatus : int
{
    Pending = 1,
    Accepted = 2,
    Rejected = 3
}
