/*
 * Gives a test container a name and a plan list. Storing it enrolls it with the project's test
 * plan manager, which fills TestPlans as plans register.
 */
using System.Collections.Generic;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers
{
    public partial class TestContainer
    {
        public string Name { get; set; }

        public List<TestPlan> TestPlans { get; } = new List<TestPlan>();

        protected override void OnStore()
        {
            Project.TestPlanManager.Register(this);
        }
    }
}
