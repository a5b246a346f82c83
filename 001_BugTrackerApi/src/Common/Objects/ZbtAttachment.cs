using System.Collections.Generic;

namespace BugTrackerApi.Common.Objects {
    /// <summary>
    /// A file attached to an issue.
    /// </summary>
    public sealed class ZbtAttachment {
        public string FileName { get; set; }
        public byte[] FileContent { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
    }
}
