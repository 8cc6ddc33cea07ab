// Stand-in for the system's API server: the MainHub SignalR hub with the methods the app calls (groups, connected users).
using System.Collections.Concurrent;
using Microsoft.AspNetCore.SignalR;
using ZENLARIX.SignalR;

namespace ZENLARIX.Server;

public class MainHub : Hub<IMainHubClient>
{
    private const int MaximumUserCount = 10;
    private static readonly ConcurrentDictionary<string, ConnectedUser> connectedUsers = new();

    public override async Task OnConnectedAsync()
    {
        connectedUsers[Context.ConnectionId] = new ConnectedUser
        {
            Name = Modules.UserModule.StandInUser.Name,
            IPAddress = Context.GetHttpContext()?.Connection.RemoteIpAddress?.ToString()
        };
        await Clients.All.NotifyUsersChanged(GetConnectedUsers());
    }

    public override async Task OnDisconnectedAsync(Exception exception)
    {
        connectedUsers.TryRemove(Context.ConnectionId, out _);
        await Clients.All.NotifyUsersChanged(GetConnectedUsers());
    }

    public ConnectedUserInfo GetConnectedUsers() => new()
    {
        CurrentUserCount = connectedUsers.Count,
        MaximumUserCount = MaximumUserCount,
        ConnectedUsers = connectedUsers.Values.ToList()
    };

    public Task JoinGroup(string groupName) => Groups.AddToGroupAsync(Context.ConnectionId, groupName);

    public async Task JoinGroups(List<string> groupNames)
    {
        foreach (var groupName in groupNames)
            await JoinGroup(groupName);
    }

    public Task LeaveGroup(string groupName) => Groups.RemoveFromGroupAsync(Context.ConnectionId, groupName);
}
