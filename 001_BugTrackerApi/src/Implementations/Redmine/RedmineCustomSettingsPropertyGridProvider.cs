using BugTrackerApi.Common;
using BugTrackerApi.Internals;

namespace BugTrackerApi.Implementations.Redmine {
    /// <summary>
    /// Redmine's own settings, read from the advanced settings of the API settings.
    /// </summary>
    internal sealed class RedmineCustomSettingsPropertyGridProvider {
        private readonly BugTrackerApiSettings _settings;

        public RedmineCustomSettingsPropertyGridProvider(BugTrackerApiSettings settings) {
            _settings = settings;
        }

        /// <summary>
        /// "Redmine-UseUserImpersonation": requests are sent on behalf of the author (switch-user header).
        /// </summary>
        public bool UseUserImpersonation {
            get { return ConvertHelper.ToBoolean(BugTrackerHelper.GetAdvancedSettingValue(_settings.AdvancedSettings, "Redmine-UseUserImpersonation", bool.FalseString)); }
        }
    }
}
