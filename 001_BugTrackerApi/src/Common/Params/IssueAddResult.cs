namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result holding the ID the tracker gave the new issue.
    /// </summary>
    public sealed class IssueAddResult {
        public int IssueID { get; set; }
    }
}
