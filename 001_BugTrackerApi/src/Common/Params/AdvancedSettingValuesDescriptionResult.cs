/*
 * Wraps one settable string description, null until a caller assigns it.
 */
namespace BugTrackerApi.Common.Params {
    public sealed class AdvancedSettingValuesDescriptionResult {
        public string Description { get; set; }
    }
}
