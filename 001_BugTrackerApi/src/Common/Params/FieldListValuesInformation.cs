using System.Collections.Generic;

namespace BugTrackerApi.Common.Params {
    /// <summary>
    /// Request for the values a field allows; the setting key names the field.
    /// </summary>
    public sealed class FieldListValuesInformation {
        public int ProjectID { get; set; }
        public string SettingKey { get; set; }
        public Dictionary<string, string> AdvancedSettings { get; set; }
    }
}
