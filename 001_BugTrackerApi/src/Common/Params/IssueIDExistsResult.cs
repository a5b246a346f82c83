namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result telling whether the issue exists.
    /// </summary>
    public sealed class IssueIDExistsResult {
        public bool Exists { get; set; }
    }
}
