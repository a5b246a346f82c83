/*
 * Declares an empty sealed class whose instances hold no data.
 */
namespace BugTrackerApi.Common.Params {
    public sealed class AdvancedSettingsNamesInformation {
    }
}
