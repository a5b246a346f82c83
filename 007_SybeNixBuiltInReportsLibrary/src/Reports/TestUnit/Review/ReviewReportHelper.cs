namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using SybeNix.Runtime.Code.BusinessLogic.Reviews;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestCases;
    using SybeNix.Runtime.Code.BusinessLogic.TestUnitsAndCases.TestUnits;

    /// <summary>
    /// What both review reports need: the test cases below a test unit, the count of each review
    /// state and the colour a state is drawn in.
    /// </summary>
    internal static class ReviewReportHelper
    {
        internal static Color GetColor(ReviewItemState state)
        {
            switch (state)
            {
                case ReviewItemState.InReview:
                    return Color.Orange;
                case ReviewItemState.Accepted:
                    return Color.Green;
                case ReviewItemState.Rejected:
                    return Color.Red;
                default:
                    return Color.Gray;
            }
        }

        internal static List<TestCase> GetTestCasesDeep(TestUnit testUnit)
        {
            return testUnit.TestCases.Concat(testUnit.TestUnits.SelectMany(GetTestCasesDeep)).ToList();
        }

        /// <summary>
        /// Every review state in its enum order with the number of test cases in it, zeros included,
        /// so charts of several units list the same states in the same order.
        /// </summary>
        internal static List<Tuple<ReviewItemState, int>> CountStates(IEnumerable<TestCase> testCases)
        {
            return Enum.GetValues(typeof(ReviewItemState)).Cast<ReviewItemState>()
                .Select(a => Tuple.Create(a, testCases.Count(c => c.ReviewState == a)))
                .ToList();
        }
    }
}
