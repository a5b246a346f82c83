using BugTrackerApi.Internals;

namespace BugTrackerApi.Common.Objects {
    /// <summary>
    /// A name shown to the user and the value the tracker knows it by.
    /// </summary>
    public class ZbtListItem {
        public string Name { get; set; }
        public string Value { get; set; }
        public int ValueAsInt => ConvertHelper.ToInt32(Value);
    }
}
