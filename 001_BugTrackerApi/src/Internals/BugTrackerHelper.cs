using System.Collections.Generic;
using System.Linq;

namespace BugTrackerApi.Internals
{
    /// <summary>
    /// Reads and tidies the advanced settings (name/value pairs) that callers pass with a request.
    /// </summary>
    internal static class BugTrackerHelper
    {
        /// <summary>
        /// Trims keys and values in place and drops entries whose key is blank. Null is allowed.
        /// </summary>
        public static void CleanupAdvancedSettings(Dictionary<string, string> advancedSettings)
        {
            if (advancedSettings == null)
                return;

            foreach (var pair in advancedSettings.ToList())
            {
                advancedSettings.Remove(pair.Key);
                if (!string.IsNullOrWhiteSpace(pair.Key))
                    advancedSettings[pair.Key.Trim()] = pair.Value?.Trim();
            }
        }

        /// <summary>
        /// The value stored under the key, or defaultValue when there are no settings or no such key.
        /// </summary>
        public static string GetAdvancedSettingValue(Dictionary<string, string> advancedSettings, string key, string defaultValue = null)
        {
            string value;
            if (advancedSettings != null && key != null && advancedSettings.TryGetValue(key, out value))
                return value;

            return defaultValue;
        }
    }
}
