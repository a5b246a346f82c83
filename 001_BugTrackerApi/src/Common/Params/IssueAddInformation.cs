using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request to add an issue to a project.
    /// </summary>
    public sealed class IssueAddInformation {
        public int ProjectID { get; set; }
        public ZbtIssue Issue { get; set; }
    }
}
