/*
 * Bundles two integer IDs with a string settings dictionary; IDs default to zero, the dictionary
 * to null.
 */
using System.Collections.Generic;

namespace BugTrackerApi.Common.Params {
    public sealed class IssueIDTranslationInformation {
        public int ProjectID { get; set; }
        public int IssueID { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
    }
}
