using System.Collections.Generic;
using System.Linq;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestContainers;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestPlans
{
    /// <summary>
    /// The project's stored test plans and test containers.
    /// </summary>
    public class TestPlanManager
    {
        public List<TestPlan> TestPlans { get; } = new List<TestPlan>();

        public List<TestContainer> TestContainers { get; } = new List<TestContainer>();

        /// <summary>
        /// Null when no stored test plan has that ID.
        /// </summary>
        public TestPlan GetTestPlanByID(int id)
        {
            return TestPlans.FirstOrDefault(p => p.ID == id);
        }

        /// <summary>
        /// Null when no stored test container has that ID.
        /// </summary>
        public TestContainer GetTestContainerByID(int id)
        {
            return TestContainers.FirstOrDefault(c => c.ID == id);
        }

        internal void Register(TestPlan testPlan)
        {
            if (!TestPlans.Contains(testPlan))
                TestPlans.Add(testPlan);
            if (testPlan.TestContainer != null && !testPlan.TestContainer.TestPlans.Contains(testPlan))
                testPlan.TestContainer.TestPlans.Add(testPlan);
        }

        internal void Register(TestContainer testContainer)
        {
            if (!TestContainers.Contains(testContainer))
                TestContainers.Add(testContainer);
        }
    }
}
