namespace BugTrackerApi.Common.Objects {
    /// <summary>
    /// A project: its name and its ID as the value.
    /// </summary>
    public sealed class ZbtProject : ZbtListItem {
    }
}
