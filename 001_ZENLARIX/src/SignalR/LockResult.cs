namespace ZENLARIX.SignalR;

/// <summary>
/// A client's answer to a lock request: whether it now holds the lock, and who holds it otherwise.
/// </summary>
public class LockResult
{
    public bool IsLockObtained { get; set; }
    public string? LockHolder { get; set; }
}
