using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result listing the notes of an issue.
    /// </summary>
    public sealed class NotesQueryResult {
        public ZbtNote[] Notes { get; set; }
    }
}
