using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result listing the projects.
    /// </summary>
    public sealed class ProjectsResult {
        public ZbtProject[] Infos { get; set; }
    }
}
