namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request asking whether an issue exists in a project.
    /// </summary>
    public sealed class IssueIDExistsInformation {
        public int ProjectID { get; set; }
        public int BugID { get; set; }
    }
}
