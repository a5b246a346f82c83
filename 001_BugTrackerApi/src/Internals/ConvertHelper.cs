using System;
using System.Globalization;

namespace BugTrackerApi.Internals
{
    /// <summary>
    /// Culture-independent conversions of setting and field values.
    /// </summary>
    internal static class ConvertHelper
    {
        public static string ToString(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static int ToInt32(object value)
        {
            return Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "True"/"False" in any case; null or empty is false.
        /// </summary>
        public static bool ToBoolean(object value)
        {
            return !string.IsNullOrEmpty(ToString(value)) && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }
    }
}
