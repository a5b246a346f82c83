using System;
using System.Globalization;

namespace Ralvenor.VoyagerLibrary.Common
{
    public static partial class ConvertHelper
    {
        /// <summary>
        /// Takes a number type, or a string in invariant culture read with the given styles; anything
        /// else gives 0.
        /// </summary>
        public static double ToDouble(object value, NumberStyles styles)
        {
            var s = value as string;
            if (s != null)
            {
                double d;
                return double.TryParse(s.Trim(), styles, CultureInfo.InvariantCulture, out d) ? d : 0;
            }

            if (value is IConvertible && !(value is DateTime))
            {
                try
                {
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                catch (InvalidCastException)
                {
                }
            }

            return 0;
        }
    }
}
