using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace SybeNix.Runtime.Code.Localization
{
    /// <summary>
    /// Reads a string by key from a strongly typed resource class (its static ResourceManager and
    /// Culture). A missing, empty or blank entry gives the key itself.
    /// </summary>
    internal static partial class LocalizedResourceReader
    {
        public static string GetString(Type resourcesType, string key)
        {
            const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty;
            var resourceManager = resourcesType.InvokeMember("ResourceManager", flags, null, null, null) as ResourceManager;
            if (resourceManager == null)
                return key;

            var culture = (resourcesType.InvokeMember("Culture", flags, null, null, null) as CultureInfo) ?? CultureInfo.CurrentUICulture;
            string result = resourceManager.GetString(key, culture);
            return (!string.IsNullOrEmpty(result) && result.Trim().Length > 0) ? result : key;
        }
    }
}
