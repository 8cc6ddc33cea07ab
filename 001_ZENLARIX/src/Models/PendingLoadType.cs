
/*
 * Kinds of pending load, numbered one to three; zero names none.
 */
namespace ZENLARIX.Models;

public enum PendingLoadType : int
{
    Dispatch = 1,
    PreEntry = 2,
    Anomaly = 3
}
