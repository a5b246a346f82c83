namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request for the custom fields of a project.
    /// </summary>
    public sealed class CustomFieldsInformation {
        public int ProjectID { get; set; }
    }
}
