/*
 * Builds a test container within a project with one settings object for its lifetime. The field is
 * readonly, so DynamicSettings always returns that same instance.
 */
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    /// <summary>
    /// A test container of a project, with its own settings.
    /// </summary>
    public partial class TestContainer : DBObjectBase, IDynamicSettingsProvider
    {
        private readonly DynamicSettings _dynamicSettings = new DynamicSettings();

        public TestContainer(Project project)
            : base(project)
        {
        }

        public DynamicSettings DynamicSettings
        {
            get { return _dynamicSettings; }
        }
    }
}
