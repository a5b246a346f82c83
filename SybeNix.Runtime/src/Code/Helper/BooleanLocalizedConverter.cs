/*
 * Converts bools to and from texts read from the assembly's resources for the requested culture.
 * Values or target types it does not handle go to the base BooleanConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace SybeNix.Runtime.Code.Helper
{
    /// <summary>
    /// Shows a bool in a property grid as the localized "Yes" / "No" and reads those texts back.
    /// </summary>
    public partial class BooleanLocalizedConverter : BooleanConverter
    {
        private static readonly ResourceManager Resources =
            new ResourceManager("SybeNix.Runtime.Properties.Resources", typeof(BooleanLocalizedConverter).Assembly);

        private static string text(bool value, CultureInfo culture)
        {
            // A null culture makes ResourceManager use the current UI culture for the lookup.
            return Resources.GetString(value ? "BooleanLocalizedConverter_True" : "BooleanLocalizedConverter_False", culture);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is bool)
                return text((bool) value, culture);
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var s = value as string;
            if (s != null)
            {
                // Input is trimmed and compared ignoring case under the current culture rather
                // than the given one. So if the true text is "Yes", " yes " matches; strings
                // matching neither text fall through to the base parser.
                if (string.Equals(s.Trim(), text(true, culture), StringComparison.CurrentCultureIgnoreCase))
                    return true;
                if (string.Equals(s.Trim(), text(false, culture), StringComparison.CurrentCultureIgnoreCase))
                    return false;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
