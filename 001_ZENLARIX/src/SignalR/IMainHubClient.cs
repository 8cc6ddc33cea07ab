/*
 * Methods the SignalR main hub calls on a connected client: forced logout, notices of user, group
 * and update changes, and lock requests whose results the client returns.
 */
using ZENLARIX.Models;

namespace ZENLARIX.SignalR;

public interface IMainHubClient
{
    Task ForceLogout(string message);
    Task NotifyUsersChanged(ConnectedUserInfo connectedUserInfo);
    Task NotifyGroupEvent(string groupName, object eventData);
    Task UpdateAvailable(string appName, string channel, Version version);
    Task<LockResult> ObtainOrRefreshLock(string lockKey);
    Task<bool> ReleaseLock(string lockKey);
}
