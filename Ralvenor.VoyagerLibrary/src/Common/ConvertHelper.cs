using System;
using System.Globalization;

namespace Ralvenor.VoyagerLibrary.Common
{
    /// <summary>
    /// Lenient conversions of stored values: null, an empty string or a value that does not convert
    /// gives the default.
    /// </summary>
    public static partial class ConvertHelper
    {
        public static bool ToBoolean(object value)
        {
            return ToBoolean(value, false);
        }

        /// <summary>
        /// Takes a bool, "true"/"false" in any case, or a number (non-zero is true).
        /// </summary>
        public static bool ToBoolean(object value, bool defaultValue)
        {
            if (value is bool)
                return (bool) value;

            var s = value as string;
            if (s != null)
            {
                bool b;
                if (bool.TryParse(s.Trim(), out b))
                    return b;
                int i;
                if (int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                    return i != 0;
                return defaultValue;
            }

            if (value is IConvertible && !(value is DateTime) && !(value is char))
            {
                try
                {
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
                }
                catch (FormatException)
                {
                }
            }

            return defaultValue;
        }

        public static int ToInt32(object value)
        {
            return ToInt32(value, 0);
        }

        /// <summary>
        /// Takes an integer type or a string in invariant culture.
        /// </summary>
        public static int ToInt32(object value, int defaultValue)
        {
            if (value is int)
                return (int) value;

            var s = value as string;
            if (s != null)
            {
                int i;
                return int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : defaultValue;
            }

            if (value is IConvertible && !(value is DateTime))
            {
                try
                {
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                }
                catch (InvalidCastException)
                {
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Takes a DateTime or a string in invariant culture.
        /// </summary>
        public static DateTime ToDateTime(object value, DateTime defaultValue)
        {
            if (value is DateTime)
                return (DateTime) value;

            var s = value as string;
            DateTime d;
            if (s != null && DateTime.TryParse(s.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;

            return defaultValue;
        }
    }
}
