/*
 * Wraps one settable translated string, null until a caller assigns it.
 */
namespace BugTrackerApi.Common.Params {
    public sealed class IssueIDTranslationResult {
        public string Translated { get; set; }
    }
}
