namespace SybeNix.BuiltInReportsLibrary.Reports.TestUnit.Review.ReviewState
{
    /// <summary> A review sub test case state. </summary>
    public class ReviewSubTestCaseState
    {
        /// <summary> Gets or sets the argument.</summary>
        public string Argument { get; set; }
        /// <summary> Gets or sets the value of the object.</summary>
        public int Value { get; set; }
        /// <summary> Gets or sets the color.</summary>
        public int Color { get; set; }
    }
}
