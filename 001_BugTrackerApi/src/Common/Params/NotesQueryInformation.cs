namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request for the notes of an issue.
    /// </summary>
    public sealed class NotesQueryInformation {
        public int ProjectID { get; set; }
        public int BugID { get; set; }
    }
}
