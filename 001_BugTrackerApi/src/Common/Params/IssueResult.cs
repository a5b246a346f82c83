using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result holding one issue.
    /// </summary>
    public sealed class IssueResult {
        public ZbtIssue Issue { get; set; }
    }
}
