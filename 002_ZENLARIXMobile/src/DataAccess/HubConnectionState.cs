/*
 * Lists three connection states: connected, connecting and disconnected.
 */
using ZENLARIX.Api;
using ZENLARIX.Models.Write;
using ZENLARIX.Utilities;
using Microsoft.AspNetCore.SignalR.Client;

namespace ZENLARIX.Mobile.DataAccess;

public enum HubConnectionState
{
    Connected,
    Connecting,
    Disconnected,
}
