using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result listing the custom fields of a project.
    /// </summary>
    public sealed class CustomFieldsResult {
        public ZbtCustomField[] Fields { get; set; }
    }
}
