
/*
 * Scheduled run states; Scheduled is zero and Complete is one.
 */
namespace ZENLARIX.Models;

public enum ScheduledRunStatus : int
{
    Scheduled = 0,
    Complete = 1
}
