using SybeNix.Runtime.Code.BusinessLogic.Reviews;

namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.ReviewState
{
    /// <summary> A review sub test unit subtest case. </summary>
    public class ReviewSubTestUnitSubTestCase
    {
        /// <summary> Gets or sets the identifier.</summary>
        public int Id { get; set; }
        /// <summary> Gets or sets the title.</summary>
        public string Title { get; set; }
        /// <summary> State of the review.</summary>
        public string ReviewState { get; set; }
        /// <summary> State of the review enum.</summary>
        public ReviewItemState ReviewStateEnum { get; set; }
    }
}
