namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request for all projects; it carries no data.
    /// </summary>
    public sealed class ProjectsInformation {
    }
}
