
/*
 * Pending load status values; All is a third value beside Active and Completed.
 */
namespace ZENLARIX.Models;

public enum PendingLoadStatus : int
{
    Active = 0,
    Completed = 1,
    All = 2
}
