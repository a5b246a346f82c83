using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result holding one project.
    /// </summary>
    public sealed class ProjectResult {
        public ZbtProject Info { get; set; }
    }
}
