namespace ZENLARIX.SignalR;

/// <summary>
/// A client's answer to a lock request (ObtainOrRefreshLock).
/// </summary>
public class LockResult
{
}
