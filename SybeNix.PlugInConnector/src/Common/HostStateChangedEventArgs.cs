using System;

namespace SybeNix.PlugInConnector.Common
{
    /// <summary>
    /// A host state change, e.g. "ProjectLoaded", "ProjectClosing" or "ProjectClosed", with the
    /// object it concerns.
    /// </summary>
    public class HostStateChangedEventArgs : EventArgs
    {
        public HostStateChangedEventArgs(string newState, object userData)
        {
            NewState = newState;
            UserData = userData;
        }

        public string NewState { get; private set; }

        public object UserData { get; private set; }
    }
}
