using System.Collections.Generic;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request to add a note to an issue, given advanced settings.
    /// </summary>
    public sealed class NoteAddInformation {
        public int ProjectID { get; set; }
        public int BugID { get; set; }
        public string Note { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
    }
}
