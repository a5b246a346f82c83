using System;
using System.ComponentModel;
using System.Reflection;

namespace Ralvenor.VoyagerLibrary.Common
{
    public static partial class StringHelper
    {
        /// <summary>
        /// The text of the enum value's [Description]; without one, the value's name when
        /// <paramref name="nameIfNoDescription"/> is set, else an empty string.
        /// </summary>
        public static string GetEnumDescription(Enum value, bool nameIfNoDescription)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            var description = field == null
                ? null
                : (DescriptionAttribute) System.Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));

            if (description != null)
                return description.Description;
            return nameIfNoDescription ? value.ToString() : string.Empty;
        }
    }
}
