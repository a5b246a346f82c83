/*
 * Holds one sub test unit for the review state report: title, path, heading number, its test cases
 * and per-state entries, plus a count label built from the case list.
 */
using System.Collections.Generic;
using SybeNix.BuiltInReportsLibrary.Helper;
using SybeNix.Runtime.Code.BusinessLogic.Reviews;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.ReviewState
{
    /// <summary> A review sub test unit. </summary>
    public class ReviewSubTestUnit
    {
        public string Title { get; set; }
        public string Path { get; set; }
        public string TestCaseCount
        {
            get
            {
                // Only counts above one use the plural, so 0 or 1 cases get the singular label;
                // the list must be set before reading.
                if (SubTestUnitSubTestCases.Count > 1)
                {
                    return $"{SubTestUnitSubTestCases.Count} {ReportResources.TestCases}";
                }

                return $"{SubTestUnitSubTestCases.Count} {ReportResources.TestCase}";
            }
        }
        public List<ReviewSubTestUnitSubTestCase> SubTestUnitSubTestCases { get; set; }
        public List<ReviewSubTestCaseState> ReviewSubTestCaseStates { get; set; }
        public string HeadingNumber { get; set; }
    }
}
