/*
 * Ties a run to the plan given at construction. Storing the run adds it to that plan's TestRuns,
 * and the Contains check keeps repeated stores from adding duplicates. The test run manager finds
 * runs through that list, and the visual path extends the plan's path.
 */
using System;
using System.Collections.Generic;
using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.Path;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestRuns
{
    /// <summary>
    /// One run of a test plan: the planned test cases with the results they were given.
    /// </summary>
    public partial class TestRun : DBObjectBase, IPlannedTestCaseVariantsDeepProvider, IVisualPathProvider
    {
        public TestRun(TestPlan testPlan)
            : base(testPlan.Project)
        {
            TestPlan = testPlan;
        }

        public TestPlan TestPlan { get; private set; }

        public string Name { get; set; }

        public DateTime DateCreated { get; set; }

        public List<PlannedTestCase> PlannedTestCases { get; } = new List<PlannedTestCase>();

        public List<PlannedTestCase> GetAllPlannedTestCaseVariantsDeepFlat(ItemGetInformation information)
        {
            // Returns a new list, so callers can change it without touching PlannedTestCases; the
            // information argument is not used here.
            return new List<PlannedTestCase>(PlannedTestCases);
        }

        public string GetVisualPath()
        {
            // Example: plan path "Release / Smoke" and run "Night" give "Release / Smoke / Night".
            return TestPlan.GetVisualPath() + " / " + Name;
        }

        protected override void OnStore()
        {
            if (!TestPlan.TestRuns.Contains(this))
                TestPlan.TestRuns.Add(this);
        }
    }
}
