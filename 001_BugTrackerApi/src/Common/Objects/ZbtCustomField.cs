using System.Collections.Generic;

namespace BugTrackerApi.Common.Objects {
    /// <summary>
    /// A custom field of a project: its name, its ID or default as the value, and tracker specifics.
    /// </summary>
    public sealed class ZbtCustomField : ZbtListItem {
        public Dictionary<string, string> AdvancedSettings { get; set; }
    }
}
