using System.Collections.Generic;
using System.Reflection;

namespace SybeNix.PlugInConnector.Common
{
    /// <summary>
    /// The entry point of a plug-in assembly, created by the host.
    /// </summary>
    public interface IPlugInAssembly
    {
        string Name { get; }

        Assembly Assembly { get; }

        IPlugInHost Host { get; set; }

        string DocumentationUrl { get; }

        /// <summary>
        /// The app settings the plug-in reads, keyed by name, with their descriptions.
        /// </summary>
        IDictionary<string, string> RawConfigurationFileAppSettingDescriptions { get; }

        bool IsActive { get; }

        void Initialize();
    }
}
