/*
 * Plain data shapes: one connected user's name and IP address, plus user counts and a user list.
 */
using System.Collections.Generic;

namespace ZENLARIX.SignalR;

public class ConnectedUser
{
    public string? Name { get; set; }
    public string? IPAddress { get; set; }
}

public class ConnectedUserInfo
{
    public int CurrentUserCount { get; set; }
    public int MaximumUserCount { get; set; }
    public IEnumerable<ConnectedUser>? ConnectedUsers { get; set; }
}
