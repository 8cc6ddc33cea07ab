
/*
 * Staging load states; Active is zero, PreEntry one, Inactive two.
 */
namespace ZENLARIX.Models;

public enum StagingLoadStatus : int
{
    Active = 0,
    PreEntry = 1,
    Inactive = 2
}
