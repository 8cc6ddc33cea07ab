/*
 * Plain pair of a periodic flag and a 64-bit synchronization count.
 */
namespace ZENLARIX.Models.Read;

public class RealtimeInfo
{
    public bool IsPeriodic { get; set; }

    public long SynchronizationCount { get; set; }
}
