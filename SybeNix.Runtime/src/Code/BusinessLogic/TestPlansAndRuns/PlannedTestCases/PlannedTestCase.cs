using SybeNix.Runtime.Code.BusinessLogic.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    /// <summary>
    /// A test case as planned in a test plan.
    /// </summary>
    public partial class PlannedTestCase : DBObjectBase
    {
        public PlannedTestCase(TestCase testCase)
            : base(testCase.Project)
        {
            TestCase = testCase;
        }

        public TestCase TestCase { get; private set; }
    }
}
