/*
 * Carries the answer to a capabilities request: flags for the ways issues can be looked up and for
 * HTML input, the advanced setting names the tracker understands with a text describing their
 * values, and lists of issue types and stored queries.
 */
using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result telling what the tracker can do.
    /// </summary>
    public sealed class CapabilitiesResult {
        public bool CanGetIssuesByStoredQuery { get; set; }
        public bool CanGetIssuesByIDs { get; set; }
        public bool CanGetIssuesByType { get; set; }
        public bool CanGetIssuesSearchString { get; set; }
        public bool AcceptsHtmlInput { get; set; }
        public string AdvancedSettingValuesDescription { get; set; }
        public string[] SupportedAdvancedSettingsNames { get; set; }
        public ZbtListItem[] IssueTypes { get; set; }
        public ZbtListItem[] StoredQueries { get; set; }
    }
}
