namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Result holding the issue and the ID of the new note.
    /// </summary>
    public sealed class NoteAddResult {
        public int IssueID { get; set; }
        public int NoteID { get; set; }
    }
}
