using ZENLARIX.Api;
using ZENLARIX.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using System.Text.Json;

namespace ZENLARIX.Mobile.DataAccess
{
    /// <summary>
    /// API for managing real-time communication for subscribing/unsubscribing to data changes
    /// </summary>
    public static class Groups
    {
        /// <summary>
        /// Runs on first use of Groups, so the connection-state subscription exists before any
        /// group is joined; a failure to register the server handler here is swallowed and retried
        /// on the next Connected state.
        /// </summary>
        static Groups()
        {
            Realtime.OnConnectionStateChanged += Public_OnConnectionStateChanged;

            try
            {
                InitializeGroupEventHandler();
            }
            catch (Exception ex)
            {
            }
        }

        private static IDisposable? groupEventHandler;
        
        
        /// <summary>
        /// All the groups and their members
        /// </summary>
        private static Dictionary<string, List<GroupMembership>> GroupMemberships { get; } = new();

        private static void InitializeGroupEventHandler()
        {
            if (Globals.IsDemo)
                return;

            // Any earlier registration is removed first so a reconnect never leaves two handlers
            // that would run every callback twice.
            DisposeGroupEventHandler();
            
            // The server sends every group's events through one "NotifyGroupEvent" method; this
            // handler routes each one by group name to the local memberships.
            groupEventHandler = Realtime.Proxy.On<string, object>(
                "NotifyGroupEvent",
                async (groupName, eventData) =>
                {
                    // An event for a group with no local members means the server still has this
                    // client in it, so the client asks to leave instead of dropping the event
                    // silently.
                    if (GroupMemberships.TryGetValue(groupName, out var group) && group.Count > 0)
                    {

                        // Iterates a copy because a callback may dispose its membership and remove
                        // it from the list mid-loop.
                        foreach (var membership in group.ToList())
                            membership.EventAction(eventData);
                    }
                    else
                        await Realtime.Proxy.InvokeAsync("LeaveGroup", groupName);
                }
                );
        }
        private async static void Public_OnConnectionStateChanged(object? sender, HubConnectionStateChangedEventArgs e)
        {
            if (Globals.IsDemo)
                return;

            // A new connection does not keep server-side group membership, so every registered
            // group name is joined again in one call, up to 3 attempts 1 second apart.
            if (e.State == HubConnectionState.Connected)
            {
                var retry = 0;
                var success = false;
                while (!success && retry < 3)
                {
                    try
                    {
                        await Realtime.Proxy.InvokeAsync("JoinGroups", GroupMemberships.Select(f => f.Key).ToList());
                        // The handler is re-registered only after the join succeeds; Disconnected
                        // disposes it, so without this no group events would arrive after a
                        // reconnect.
                        InitializeGroupEventHandler();
                        success = true;
                    }
                    catch (Exception ex)
                    {
                        retry++;
                        await Task.Delay(1000);
                    }
                }
            }
            else if (e.State == HubConnectionState.Disconnected)
            {
                if (groupEventHandler is not null)
                    DisposeGroupEventHandler();
            }
        }

        private static void DisposeGroupEventHandler()
        {
            if (groupEventHandler is not null)
            {
                try
                {
                    groupEventHandler.Dispose();
                    groupEventHandler = null;
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Join a group of real-time communications (adds multiple event actions for the same group if re-using groupName)
        /// </summary>
        /// <typeparam name="T">Type of data returned from event</typeparam>
        /// <param name="groupName">Name of the group</param>
        /// <param name="eventAction">Action to perform when a data change occurs</param>
        public static async Task<GroupMembership> JoinGroup<T>(string groupName, Action<T> eventAction)
        {
            return await JoinGroupInternal(new GroupMembership<T>(groupName, eventAction));
        }

        /// <summary>
        /// Join a group of real-time communications (adds multiple event actions for the same group if re-using groupName)
        /// </summary>
        /// <param name="groupName">Name of the group</param>
        /// <param name="eventAction">Action to perform when a data change occurs</param>
        public static async Task<GroupMembership> JoinGroup(string groupName, Action eventAction)
        {
            return await JoinGroupInternal(new GroupMembership<object>(groupName, _ => eventAction()));
        }

        private static async Task<GroupMembership> JoinGroupInternal(GroupMembership membership, int retries = 3)
        {
            if (Globals.IsDemo)
                return membership;

            // Later joins for an existing group only add a local callback; the server is asked to
            // join once per group name.
            if (GroupMemberships.ContainsKey(membership.GroupName))
                GroupMemberships[membership.GroupName].Add(membership);
            else
            {
                //we will try a couple of times but then fall back to the connection being re-established (whcih will join all the registered groups)
                var retry = 0;
                // After the retries run out the group is still recorded below, so the next
                // Connected state joins it through "JoinGroups". Only InvalidOperationException is
                // retried; any other exception propagates and the group is not recorded.
                while (retry < retries)
                {
                    try
                    {
                        await Realtime.Proxy.InvokeAsync("JoinGroup", membership.GroupName);
                        break;
                    }
                    catch (InvalidOperationException ex)
                    {
                        retry++;
                        await Task.Delay(1000);
                    }
                }

                // With the default of 3 retries a join on a down connection waits about 3 seconds
                // before returning.
                if (!GroupMemberships.TryAdd(membership.GroupName, new List<GroupMembership>() { membership }))
                    GroupMemberships[membership.GroupName].Add(membership);
            }

            return membership;
        }

        /// <summary>
        /// Leave a group of real-time communications
        /// </summary>
        /// <param name="groupName">Name of the group</param>
        private async static void LeaveGroup(string groupName)
        {
            if (Globals.IsDemo)
                return;

            try
            {
                await Realtime.Proxy.InvokeAsync("LeaveGroup", groupName);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Real-time communications group membership - Dispose this object when membership is no longer needed
        /// </summary>
        public abstract class GroupMembership : IDisposable
        {
            /// <summary>
            /// True if Dispose was already called
            /// </summary>
            private bool isDisposed;
            /// <summary>
            /// Name of the group
            /// </summary>
            public string GroupName { get; }
            /// <summary>
            /// Action to perform when a data change occurs
            /// </summary>
            public Action<object> EventAction { get; }

            /// <summary>
            /// Real-time communications group membership
            /// </summary>
            public GroupMembership(string groupName, Action<object> eventAction)
            {
                GroupName = groupName;
                EventAction = eventAction;
            }

            /// <summary>
            /// Dispose real-time communications group membership - You MUST call this when the group membership is no longer needed
            /// </summary>
            public void Dispose()
            {
                if (isDisposed)
                    return;

                // In demo mode memberships are never stored, so there is nothing to remove.
                if(Globals.IsDemo)
                    return;

                isDisposed = true;

                // Removal matches this exact instance, so two memberships with the same name and
                // callback are removed one at a time.
                GroupMemberships[this.GroupName].Remove(this);

                // The server group is left only when the last local membership for the name goes
                // away.
                if (GroupMemberships[this.GroupName].Count == 0)
                {
                    LeaveGroup(this.GroupName);
                    GroupMemberships.Remove(this.GroupName);
                }
            }
        }

        /// <summary>
        /// Real-time communications group membership - Dispose this object when membership is no longer needed
        /// </summary>
        public class GroupMembership<T> : GroupMembership
        {

            /// <summary>
            /// Action to perform when a data change occurs
            /// </summary>
            public new Action<T> EventAction { get; }

            /// <summary>
            /// Real-time communications group membership
            /// </summary>
            public GroupMembership(string groupName, Action<T> eventAction) : base(groupName, (dynamic f) => {
                // Over the hub connection the payload arrives as a JsonElement because the handler
                // is registered with object; other values are cast straight to T.
                if(f is JsonElement)
                {
                    T dataReceived = JsonSerializer.Deserialize<T>((JsonElement)f);
                    eventAction(dataReceived);
                }
                else
                    eventAction((T)f);

            })
            {
                EventAction = eventAction;
            }
        }
    }
}
