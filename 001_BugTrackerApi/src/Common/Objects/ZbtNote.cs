namespace BugTrackerApi.Common.Objects {
    /// <summary>
    /// A note of an issue.
    /// </summary>
    public sealed class ZbtNote {
        public int BugID { get; set; }
        public string NoteID { get; set; }
        public string NoteText { get; set; }
    }
}
