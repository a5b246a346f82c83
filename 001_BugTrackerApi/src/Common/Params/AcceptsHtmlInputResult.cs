/*
 * Wraps a single boolean answer, false until a caller sets it.
 */
namespace BugTrackerApi.Common.Params {
    public sealed class AcceptsHtmlInputResult {
        public bool Accepts { get; set; }
    }
}
