/*
 * Links a test plan to its container and its runs. The visual path starts with the container name,
 * and the flat list gathers planned test cases from every run. Storing the plan registers it with
 * the manager, which also adds it once to its container's plan list.
 */
using System.Collections.Generic;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.Path;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    public partial class TestPlan : IPlannedTestCaseVariantsDeepProvider, IVisualPathProvider
    {
        public string Name { get; set; }

        /// <summary>
        /// The test container holding the plan, or null.
        /// </summary>
        public TestContainer TestContainer { get; set; }

        public List<TestRun> TestRuns { get; } = new List<TestRun>();

        /// <summary>
        /// The planned test cases of all the plan's runs.
        /// </summary>
        public List<PlannedTestCase> GetAllPlannedTestCaseVariantsDeepFlat(ItemGetInformation information)
        {
            // Concatenates each run's list in TestRuns order and passes the same information to
            // every run; a plan without runs gives an empty list.
            return TestRuns.SelectMany(r => r.GetAllPlannedTestCaseVariantsDeepFlat(information)).ToList();
        }

        public string GetVisualPath()
        {
            // Example: plan "Smoke" in container "Release" gives "Release / Smoke"; without a
            // container it gives just "Smoke".
            return TestContainer == null ? Name : TestContainer.Name + " / " + Name;
        }

        protected override void OnStore()
        {
            Project.TestPlanManager.Register(this);
        }
    }
}
