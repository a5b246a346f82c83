using SybeNix.Runtime.Code.BusinessLogic.Base;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    /// <summary>
    /// One result entry of a planned test case in a test run.
    /// </summary>
    public partial class PlannedTestCaseResultItem : DBObjectBase
    {
        public PlannedTestCaseResultItem(PlannedTestCase plannedTestCase)
            : base(plannedTestCase.Project)
        {
            PlannedTestCase = plannedTestCase;
        }

        public PlannedTestCase PlannedTestCase { get; private set; }
    }
}
