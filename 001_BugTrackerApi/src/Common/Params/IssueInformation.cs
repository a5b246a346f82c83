using System.Collections.Generic;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request for one issue by its ID, given advanced settings.
    /// </summary>
    public sealed class IssueInformation {
        public string IssueID { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
    }
}
