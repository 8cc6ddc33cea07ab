/*
 * Relays refresh requests: NotifyRefresh raises Refresh with this service as the sender, ignoring
 * the sender it was given.
 */
using System;

namespace ZENLARIX.Mobile.Services
{
    class NotifyRefreshService
    {
        public event EventHandler Refresh;
        public void NotifyRefresh(object sender)
        {
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }
}
