using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result listing the values a field allows.
    /// </summary>
    public sealed class FieldListValuesResult {
        public ZbtListItem[] Values { get; set; }
    }
}
