
/*
 * Front or rear side of a split trailer; no zero member.
 */
namespace ZENLARIX.Models;

public enum SplitTrailerFrontRear : int
{
    Front = 1,
    Rear = 2
}
