using System.ComponentModel;

namespace BriteLor.MDI
{
    /// <summary>
    /// Args to tell the parent that this is being closed
    /// </summary>
    public class MdiChildClosingEventArgs : CancelEventArgs
    {
    }
}
