namespace BugTrackerApi.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("BugTrackerApi.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Looks up a localized string: the settings are missing.
        /// </summary>
        internal static string MissingBugTrackerApiSettings
        {
            get { return ResourceManager.GetString("MissingBugTrackerApiSettings", Culture); }
        }

        /// <summary>
        /// Looks up a localized string: FogBugz returned an error (code, text).
        /// </summary>
        internal static string FogBugzApiResultInfo_CheckThrowIntelligent_Error__0__communicating_with_FogBugz___1_
        {
            get { return ResourceManager.GetString("FogBugzApiResultInfo_CheckThrowIntelligent_Error__0__communicating_with_FogBugz___1_", Culture); }
        }

        /// <summary>
        /// Looks up a localized string: FogBugz answered with a failing status (status, description, body).
        /// </summary>
        internal static string FogBugzApiResultInfo_CheckThrowIntelligent_Error_communicating_with_FogBugz___0_____1_____2_
        {
            get { return ResourceManager.GetString("FogBugzApiResultInfo_CheckThrowIntelligent_Error_communicating_with_FogBugz___0_____1_____2_", Culture); }
        }

        /// <summary>
        /// Looks up a localized string: Redmine answered 500 (status, description, body).
        /// </summary>
        internal static string SR_Redmine_Error500
        {
            get { return ResourceManager.GetString("SR_Redmine_Error500", Culture); }
        }

        /// <summary>
        /// Looks up a localized string: Redmine returned errors (new line, error lines).
        /// </summary>
        internal static string SR_Redmine_ErrorReturnedInXml
        {
            get { return ResourceManager.GetString("SR_Redmine_ErrorReturnedInXml", Culture); }
        }
    }
}
