using System;
using System.Collections.Generic;
using System.Linq;

namespace BugTrackerApi.Common.Objects {
    /// <summary>
    /// An issue as every tracker implementation hands it on: texts, fields, attachments and the
    /// advanced settings that go with it.
    /// </summary>
    public sealed class ZbtIssue {
        public string IssueID { get; set; }
        public string AlternativeIssueID { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string State { get; set; }
        public string Type { get; set; }
        public ZbtIssueField[] Fields { get; set; }
        public ZbtAttachment[] Attachments { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }

        /// <summary>
        /// The first field with that name, ignoring case; null when there is none.
        /// </summary>
        public ZbtIssueField GetFieldByName(string name) {
            return Fields?.FirstOrDefault(f => f != null && string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
