using System;

namespace BugTrackerApi.Common.Objects {
    /// <summary>
    /// One field of an issue: a single value, a list of values, or a list of (name, ID) pairs.
    /// </summary>
    public sealed class ZbtIssueField {
        public string Name { get; set; }
        public string ID { get; set; }
        public string Value { get; set; }
        public string Type { get; set; }
        public string[] SimpleValueArray { get; set; }
        public Tuple<string, string>[] PairValueArray { get; set; }
    }

    public static class ZbtIssueFieldExtensions {
        /// <summary>
        /// The field's value, or null for a missing field.
        /// </summary>
        public static string SafeGetValue(this ZbtIssueField field) {
            return field?.Value;
        }
    }
}
