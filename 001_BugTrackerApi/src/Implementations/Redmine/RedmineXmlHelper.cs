using System.Xml;

namespace BugTrackerApi.Implementations.Redmine {
    /// <summary>
    /// Reads values out of Redmine's XML replies.
    /// </summary>
    internal static class RedmineXmlHelper {
        /// <summary>
        /// The inner text of the first node the XPath selects from node, or null when none matches.
        /// </summary>
        public static string ReadXPath(XmlNode node, string xPath) {
            return node?.SelectSingleNode(xPath)?.InnerText;
        }
    }
}
