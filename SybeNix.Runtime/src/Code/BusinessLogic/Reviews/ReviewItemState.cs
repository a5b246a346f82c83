namespace SybeNix.Runtime.Code.BusinessLogic.Reviews
{
    /// <summary>
    /// Where a test case stands in its review.
    /// </summary>
    public enum ReviewItemState
    {
        NotReviewed,
        InReview,
        Accepted,
        Rejected
    }
}
