/*
 * Wraps one settable array of name strings, null until assigned.
 */
namespace BugTrackerApi.Common.Params {
    public sealed class AdvancedSettingsNamesResult {
        public string[] Names { get; set; }
    }
}
