using System;

namespace SybeNix.PlugInConnector.Common
{
    /// <summary>
    /// What the desktop application offers a loaded plug-in: its state changes, its named objects
    /// and its named methods.
    /// </summary>
    public interface IPlugInHost
    {
        /// <summary>
        /// The handler receives a <see cref="HostStateChangedEventArgs"/> on every state change.
        /// </summary>
        void RegisterStateChangedEventHandler(EventHandler handler);

        /// <summary>
        /// Returns the host object of that name (e.g. "Project", "font"), or null.
        /// </summary>
        object GetObjectByName(string name);

        /// <summary>
        /// Runs the host method of that name with the given arguments and returns its result.
        /// </summary>
        object ExecuteMethod(string methodName, params object[] parameters);
    }
}
