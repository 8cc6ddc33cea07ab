
/*
 * Run states numbered one to four; zero names no member.
 */
namespace ZENLARIX.Models;

public enum RunStatus : int
{
    Queued = 1,
    Current = 2,
    Completed = 3,
    Locked = 4,
}
