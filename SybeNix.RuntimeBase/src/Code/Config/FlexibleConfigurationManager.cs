using System.Collections.Specialized;
using System.Configuration;

namespace SybeNix.RuntimeBase.Code.Config
{
    /// <summary>
    /// The application's settings: the configuration file's appSettings, copied on first use into a
    /// collection that the running program may change.
    /// </summary>
    public static class FlexibleConfigurationManager
    {
        private static NameValueCollection _appSettings;

        public static NameValueCollection AppSettings
        {
            get { return _appSettings ?? (_appSettings = new NameValueCollection(ConfigurationManager.AppSettings)); }
        }
    }
}
