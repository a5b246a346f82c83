using System.Collections.Generic;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request for the issues of a project: by manual query, stored query, IDs, search text and type, or all.
    /// </summary>
    public sealed class IssuesForProjectInformation {
        public int ProjectID { get; set; }
        public string ManualQuery { get; set; }
        public string StoredQuery { get; set; }
        public string[] IssueIDs { get; set; }
        public string SearchText { get; set; }
        public string IssueType { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
    }
}
