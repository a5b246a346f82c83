/*
 * Declares an empty sealed class, so its instances carry no data.
 */
namespace BugTrackerApi.Common.Params {
    public sealed class AdvancedSettingValuesDescriptionInformation {
    }
}
