namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request for one project by its ID.
    /// </summary>
    public sealed class ProjectInformation {
        public string ProjectID { get; set; }
    }
}
