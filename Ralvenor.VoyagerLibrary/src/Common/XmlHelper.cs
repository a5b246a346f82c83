using System.Xml;

namespace Ralvenor.VoyagerLibrary.Common
{
    /// <summary>
    /// Reads typed values from XML attributes; a missing attribute or an unreadable value gives
    /// the default.
    /// </summary>
    public static partial class XmlHelper
    {
        public static void ReadAttribute(out int value, XmlAttribute attribute, int defaultValue)
        {
            value = attribute == null ? defaultValue : ConvertHelper.ToInt32(attribute.Value, defaultValue);
        }

        public static void ReadAttribute(out bool value, XmlAttribute attribute, bool defaultValue)
        {
            value = attribute == null ? defaultValue : ConvertHelper.ToBoolean(attribute.Value, defaultValue);
        }

        public static void ReadAttribute(out string value, XmlAttribute attribute, string defaultValue)
        {
            value = attribute == null ? defaultValue : attribute.Value;
        }
    }
}
