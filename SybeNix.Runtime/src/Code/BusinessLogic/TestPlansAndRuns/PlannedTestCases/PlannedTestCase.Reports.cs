using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.TestResults;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    public partial class PlannedTestCase
    {
        /// <summary>
        /// The result given in the test run; null while the test case is not tested.
        /// </summary>
        public TestResult TestResult { get; set; }
    }
}
