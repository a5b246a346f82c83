using SybeNix.Runtime.Code.BusinessLogic.Projects;

namespace SybeNix.Runtime.Code.AppHost
{
    /// <summary>
    /// The running application as its parts see it: the open project and the loaded plug-ins.
    /// </summary>
    public class RuntimeAppBaseHost
    {
        public Project CurrentProject { get; set; }

        public PlugInManager PlugInManager { get; } = new PlugInManager();
    }
}
