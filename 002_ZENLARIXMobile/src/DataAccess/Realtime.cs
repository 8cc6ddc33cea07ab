using ZENLARIX.SignalR;
using BriteLor;
using ZENLARIX.Api;
using Microsoft.AspNetCore.SignalR.Client;
using System.Net;
using System.Text.Json;

namespace ZENLARIX.Mobile.DataAccess
{

    #region EventArgs 
    /// <summary>
    /// Carries this app's own HubConnectionState, the three-value form from ConnectionState, not
    /// the client library's enum.
    /// </summary>
    public class HubConnectionStateChangedEventArgs : EventArgs
    {
        public HubConnectionState State {  get; }

        public HubConnectionStateChangedEventArgs(HubConnectionState state) 
        { 
            State = state;
        }
    }

    public class ConnectedUsersChangedEventArgs : EventArgs
    {
        public ConnectedUserInfo ConnectedUserInfo { get; }

        public ConnectedUsersChangedEventArgs(ConnectedUserInfo info)
        {
            ConnectedUserInfo = info;
        }
    }

    public class ForceLogoutEventArgs : EventArgs
    {
        public string Message { get; }

        public ForceLogoutEventArgs(string message)
        {
            Message = message;
        }
    }

    public class UpdateAvailableEventArgs : EventArgs
    {
        public string AppName { get; }
        public string Channel { get; }
        public Version Version {  get; }

        public UpdateAvailableEventArgs(string appName, string channel, Version version)
        {
            this.AppName = appName;
            this.Channel = channel;
            this.Version = version;
        }
    }
    #endregion


    /// <summary>
    /// API for managing connection status and events for real-time communication
    /// </summary>
    public static class Realtime
    {
        /// <summary>
        /// Internal
        /// </summary>
        internal static HubConnection? Proxy => connection;

        /// <summary>
        /// Occur when something happens to the connection - Connected, Connecting, Disconnected
        /// </summary>
        public static event EventHandler<HubConnectionStateChangedEventArgs>? OnConnectionStateChanged;		
        /// <summary>
        /// Occur any time a user logs in or out
        /// </summary>
        public static event EventHandler<ConnectedUsersChangedEventArgs>? OnConnectedUsersChanged;
        /// <summary>
        /// Occur if the user should be forcibly logged out from app
        /// </summary>
        public static event EventHandler<ForceLogoutEventArgs>? OnForceLogout;
        /// <summary>
        /// Occur if there is an updated version for the app
        /// </summary>
        public static event EventHandler<UpdateAvailableEventArgs>? OnUpdateAvailable;

        #region Connection

        private static HubConnection? connection;
        private static bool isStarted;

        /// <summary>
        /// Start the real-time communications (this is automatic - no need to call unless for some reason Stop was called and no longer initialized)
        /// </summary>
        public static async Task Start()
        {
            if (Globals.IsDemo)
                return;

            //Try to start real-time connection and don't worry about errors - Errors mean the real-time connection goes into "offline" mode which just means we won't get real-time updates
            //and we will have to push information from the client instead
            if (connection is null)
            {
                // Set before the first connect so the Closed handler keeps reconnecting and an
                // auth-token refresh restarts the link.
                isStarted = true;
                connection = ApiProvider.GetHubConnection();

                #region Register Methods from Server

                // Server methods are registered before StartAsync so no message sent right after
                // connecting is missed.
                connection.On<ConnectedUserInfo>("NotifyUsersChanged", info =>
                {
                    OnConnectedUsersChanged?.Invoke(null, new ConnectedUsersChangedEventArgs(info));
                });

                connection.On<string>("ForceLogout", response =>
                {
                    OnForceLogout?.Invoke(null, new ForceLogoutEventArgs(response));
                });
                // Only "ZENLARIX.Desktop" on "production" is passed on; any other app name or
                // channel is ignored.
                connection.On<string, string, Version>("UpdateAvailable", (appName, channel, version) =>
                {
                    if (appName == "ZENLARIX.Desktop" && channel == "production")
                        OnUpdateAvailable?.Invoke(null, new UpdateAvailableEventArgs(appName, channel, version));
                });
                #endregion

                #region Register Events on Connection 
                connection.Reconnecting += Connection_Reconnecting; ;
                connection.Reconnected += Connection_Reconnected;
                connection.Closed += Connection_Closed;
                ApiProvider.AuthTokenRefresh += ApiProvider_AuthTokenRefresh;
                #endregion

                // Start keeps retrying every 5 seconds and only returns once connected or stopped,
                // so awaiting it can wait indefinitely while the server is unreachable.
                var hub = connection;
                while (isStarted && connection == hub && hub.State != Microsoft.AspNetCore.SignalR.Client.HubConnectionState.Connected)
                {
                    try
                    {
                        //Initialize Connection
                        var startupTask = hub.StartAsync();
                        // Raised before awaiting so listeners see the Connecting state while
                        // StartAsync runs.
                        OnConnectionStateChanged?.Invoke(null, new HubConnectionStateChangedEventArgs(ConnectionState));
                        await startupTask;
                    }
                    catch (Exception ex)
                    {
                        OnConnectionStateChanged?.Invoke(null, new HubConnectionStateChangedEventArgs(ConnectionState));
                        await Task.Delay(5000);
                    }
                }
                //Notify connected
                OnConnectionStateChanged?.Invoke(null, new HubConnectionStateChangedEventArgs(ConnectionState));
            }
        }

        /// <summary>
        /// Set the auth token after the API provider gets a new auth token
        /// </summary>
        private async static void ApiProvider_AuthTokenRefresh(object? sender, EventArgs e)
        {
            // A new token is applied by rebuilding the connection: Stop clears it and Start
            // creates a new one from ApiProvider with fresh registrations.
            if (isStarted)
            {
                await Stop();
                await Start();
            }
        }

        /// <summary>
        /// Gets the connection state - Connected, Connecting, Disconnected
        /// </summary>
        public static HubConnectionState ConnectionState
        {
            get
            {
                // Demo mode always reports Connected, so the UI never shows an offline state.
                if (Globals.IsDemo)
                    return HubConnectionState.Connected;

                if (connection is not null)
                {
                    switch (connection.State)
                    {
                        // The library's Reconnecting and Connecting are both reported as
                        // Connecting, so listeners see only three states.
                        case Microsoft.AspNetCore.SignalR.Client.HubConnectionState.Connected:
                            return HubConnectionState.Connected;
                        case Microsoft.AspNetCore.SignalR.Client.HubConnectionState.Reconnecting:
                        case Microsoft.AspNetCore.SignalR.Client.HubConnectionState.Connecting:
                            return HubConnectionState.Connecting;
                        case Microsoft.AspNetCore.SignalR.Client.HubConnectionState.Disconnected:
                            return HubConnectionState.Disconnected;
                    }
                }
                return HubConnectionState.Disconnected;
            }
        }

        /// <summary>
        /// Gets the users currently connected
        /// </summary>
        public static async Task<ConnectedUserInfo?> GetConnectedUsers()
        {
            // The demo result lists no users yet reports a count of 1 out of 1.
            if (Globals.IsDemo)
                return new() { ConnectedUsers = new List<ConnectedUser>(), CurrentUserCount = 1, MaximumUserCount = 1 };

            return await connection.InvokeAsync<ConnectedUserInfo?>("GetConnectedUsers");
        }

        private async static Task Connection_Closed(Exception? arg)
        {
            OnConnectionStateChanged?.Invoke(null, new HubConnectionStateChangedEventArgs(ConnectionState));
            // Closed fires once the client's own reconnect gives up or the link drops; this loop
            // keeps reconnecting every 5 seconds until connected or Stop clears isStarted.
            while (isStarted && connection.State != Microsoft.AspNetCore.SignalR.Client.HubConnectionState.Connected)
            {
                try
                {
                    //Initialize Connection
                    var startupTask = connection.StartAsync();
                    OnConnectionStateChanged?.Invoke(null, new HubConnectionStateChangedEventArgs(ConnectionState));
                    await startupTask;
                    OnConnectionStateChanged?.Invoke(null, new HubConnectionStateChangedEventArgs(ConnectionState));
                }
                catch (HttpRequestException ex) when (ex.StatusCode.Value == (System.Net.HttpStatusCode)419)
                {
                    OnConnectionStateChanged?.Invoke(null, new HubConnectionStateChangedEventArgs(ConnectionState));
                    try
                    {
                        //The only way we know the user is logged out is if we ask the server
                        await ApiProvider.Get<IUserModule>().WhoAmI();
                    }
                    catch (Exception)
                    {
                        await Task.Delay(5000);
                        continue;
                    }

                    break;
                }
                catch (Exception ex)
                {
                    OnConnectionStateChanged?.Invoke(null, new HubConnectionStateChangedEventArgs(ConnectionState));
                    await Task.Delay(5000);
                }
            }
        }
        private static Task Connection_Reconnected(string? arg)
        {
            OnConnectionStateChanged?.Invoke(null, new HubConnectionStateChangedEventArgs(ConnectionState));
            return Task.CompletedTask;
        }
        private static Task Connection_Reconnecting(Exception? arg)
        {
            OnConnectionStateChanged?.Invoke(null, new HubConnectionStateChangedEventArgs(ConnectionState));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Stop the real-time communications
        /// </summary>
        public static async Task Stop()
        {
            if (Globals.IsDemo)
                return;

            if (connection is not null)
            {
                // Cleared before StopAsync, so the Closed handler that StopAsync triggers exits
                // instead of reconnecting.
                isStarted = false;
                await connection.StopAsync();
                connection.Reconnecting -= Connection_Reconnecting; ;
                connection.Reconnected -= Connection_Reconnected;
                connection.Closed -= Connection_Closed;
                ApiProvider.AuthTokenRefresh -= ApiProvider_AuthTokenRefresh;
                // Setting this to null lets a later Start build a fresh connection; Start does
                // nothing while a connection exists.
                connection = null;
            }
        }

        #endregion
    }
}
