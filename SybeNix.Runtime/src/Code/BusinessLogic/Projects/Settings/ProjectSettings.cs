using SybeNix.Runtime.Code.BusinessLogic.Reviews;

namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings
{
    /// <summary>
    /// A project's fixed settings.
    /// </summary>
    public class ProjectSettings
    {
        public ReviewSettings ReviewSettings { get; } = new ReviewSettings();
    }
}
