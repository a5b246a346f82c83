/*
 * Carries one settable string-to-string dictionary, which stays null unless assigned.
 */
using System.Collections.Generic;

namespace BugTrackerApi.Common.Params {
    public sealed class AcceptsHtmlInputInformation {
        public Dictionary<string, string> AdvancedSettings { get; set; }
    }
}
