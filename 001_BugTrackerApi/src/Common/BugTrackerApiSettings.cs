using System.Collections.Generic;

namespace BugTrackerApi.Common {
    /// <summary>
    /// Connection settings that a caller hands to a tracker implementation or helper.
    /// </summary>
    public sealed class BugTrackerApiSettings {
        public string WebServiceUrl { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string TokenString { get; set; }
        public string AuthorUserNameIntelligent { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
        public LoggingDelegate Logging { get; set; }
        public BugTrackerHttpProxyProtector BugTrackerHttpProxyProtector { get; set; }

        /// <summary>
        /// True once a web service URL is given; without one no server is contacted.
        /// </summary>
        public bool IsReallyUseAble => !string.IsNullOrWhiteSpace(WebServiceUrl);
    }
}
