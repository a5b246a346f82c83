namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request for what the tracker can do, optionally with the issue types and stored queries of a project.
    /// </summary>
    public sealed class CapabilitiesInformation {
        public string ProjectID { get; set; }
        public bool WantIssueTypes { get; set; }
        public bool WantStoredQueries { get; set; }
    }
}
