namespace SybeNix.Runtime.Code.BusinessLogic.Reviews
{
    /// <summary>
    /// A project's review settings; review functions are shown only while EnableReview is set.
    /// </summary>
    public class ReviewSettings
    {
        public bool EnableReview { get; set; }
    }
}
