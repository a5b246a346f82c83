using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result listing the issues found.
    /// </summary>
    public sealed class IssuesForProjectResult {
        public ZbtIssue[] Issues { get; set; }
    }
}
