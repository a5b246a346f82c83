/*
 * Adds the project's fixed settings and its test plan, test run and test unit managers, each
 * created on first access and then reused.
 */
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

namespace SybeNix.Runtime.Code.BusinessLogic.Projects
{
    public partial class Project
    {
        /// <summary>
        /// Each stays null until first read through its property.
        /// </summary>
        private TestPlanManager _testPlanManager;
        private TestRunManager _testRunManager;
        private TestUnitManager _testUnitManager;

        public ProjectSettings Settings { get; } = new ProjectSettings();

        public TestPlanManager TestPlanManager
        {
            get { return _testPlanManager ?? (_testPlanManager = new TestPlanManager()); }
        }

        public TestRunManager TestRunManager
        {
            // Unlike the other two managers, the test run manager is given this project.
            get { return _testRunManager ?? (_testRunManager = new TestRunManager(this)); }
        }

        public TestUnitManager TestUnitManager
        {
            get { return _testUnitManager ?? (_testUnitManager = new TestUnitManager()); }
        }
    }
}
