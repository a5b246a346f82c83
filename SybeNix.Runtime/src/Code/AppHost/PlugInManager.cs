using System.Collections.Generic;

namespace SybeNix.Runtime.Code.AppHost
{
    /// <summary>
    /// The modules of the loaded plug-in assemblies. They are kept as objects; callers pick the
    /// plug-in interfaces they need (e.g. with OfType).
    /// </summary>
    public class PlugInManager
    {
        public List<object> AllPlugInModules { get; } = new List<object>();
    }
}
