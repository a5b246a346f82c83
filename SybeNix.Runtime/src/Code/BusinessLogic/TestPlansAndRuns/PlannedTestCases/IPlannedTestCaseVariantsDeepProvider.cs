using System.Collections.Generic;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.Common;

namespace SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases
{
    /// <summary>
    /// An object that holds planned test cases, directly or below it (a test run, a test plan).
    /// </summary>
    public interface IPlannedTestCaseVariantsDeepProvider
    {
        /// <summary>
        /// Every planned test case below this object, as one flat list.
        /// </summary>
        List<PlannedTestCase> GetAllPlannedTestCaseVariantsDeepFlat(ItemGetInformation information);
    }
}
