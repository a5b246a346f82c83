/*
 * Builds a test plan within a project with one settings object created alongside it. The field is
 * readonly, so DynamicSettings always returns that same instance.
 */
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    /// <summary>
    /// A test plan of a project, with its own settings.
    /// </summary>
    public partial class TestPlan : DBObjectBase, IDynamicSettingsProvider
    {
        private readonly DynamicSettings _dynamicSettings = new DynamicSettings();

        public TestPlan(Project project)
            : base(project)
        {
        }

        public DynamicSettings DynamicSettings
        {
            get { return _dynamicSettings; }
        }
    }
}
