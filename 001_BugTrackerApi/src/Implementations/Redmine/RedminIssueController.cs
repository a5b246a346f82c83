/*
 * Maps a Redmine issue XML document onto a ZbtIssue. Id, subject and description are copied
 * directly. Tracker, status, priority, assignee and each custom field become name/ID/value fields,
 * and State and Type are then read back from the "Redmine-Status" and "Redmine-Tracker" fields, so
 * Fields must be assigned first. Attachments are listed from the same document, with their bytes
 * fetched over REST only on request. GetCustomFields separately turns custom field definition
 * nodes into ZbtCustomField objects.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using BugTrackerApi.Common;
using BugTrackerApi.Common.Objects;

namespace BugTrackerApi.Implementations.Redmine {
    internal static class RedminIssueController {
        public static void FillIssueFromRedmine(BugTrackerApiSettings settings, ZbtIssue ralvenorIssue, XmlDocument xml, bool includeAttachments) {
            ralvenorIssue.IssueID = RedmineXmlHelper.ReadXPath(xml, "issue/id");
            ralvenorIssue.Summary = RedmineXmlHelper.ReadXPath(xml, "issue/subject");
            ralvenorIssue.Description = RedmineXmlHelper.ReadXPath(xml, "issue/description");
            var fields = new List<ZbtIssueField> {
                getIssueFieldTracker(xml), getIssueFieldStatus(xml), getIssueFieldPriority(xml), getIssueFieldAssignedTo(xml)
            };
            // Custom fields go after the four fixed fields, in the order their nodes appear in the
            // document.
            fields.AddRange(getIssueFieldCustomFields(xml));
            ralvenorIssue.Fields = fields.Where(f => f != null).ToArray();
            // The lookups rely on Fields having been assigned just above and on the fixed names
            // given by getIssueFieldStatus and getIssueFieldTracker.
            ralvenorIssue.State = ralvenorIssue.GetFieldByName("Redmine-Status").SafeGetValue();
            ralvenorIssue.Type = ralvenorIssue.GetFieldByName("Redmine-Tracker").SafeGetValue();
            ralvenorIssue.Attachments = getIssueAttachments(settings, xml, includeAttachments);
        }
        /// <summary>
        /// Each fixed field reads the display name and the id from attributes of one child element
        /// of issue; the other three builders follow the same pattern.
        /// </summary>
        private static ZbtIssueField getIssueFieldTracker(XmlDocument xml) {
            return new ZbtIssueField {
                Name = "Redmine-Tracker",
                Value = RedmineXmlHelper.ReadXPath(xml, "issue/tracker/@name"),
                ID = RedmineXmlHelper.ReadXPath(xml, "issue/tracker/@id"),
            };
        }
        private static ZbtIssueField getIssueFieldStatus(XmlDocument xml) {
            return new ZbtIssueField {
                Name = "Redmine-Status",
                Value = RedmineXmlHelper.ReadXPath(xml, "issue/status/@name"),
                ID = RedmineXmlHelper.ReadXPath(xml, "issue/status/@id"),
            };
        }
        private static ZbtIssueField getIssueFieldPriority(XmlDocument xml) {
            return new ZbtIssueField {
                Name = "Redmine-Priority",
                Value = RedmineXmlHelper.ReadXPath(xml, "issue/priority/@name"),
                ID = RedmineXmlHelper.ReadXPath(xml, "issue/priority/@id"),
            };
        }
        private static ZbtIssueField getIssueFieldAssignedTo(XmlDocument xml) {
            return new ZbtIssueField {
                Name = "Redmine-AssignedTo",
                Value = RedmineXmlHelper.ReadXPath(xml, "issue/assigned_to/@name"),
                ID = RedmineXmlHelper.ReadXPath(xml, "issue/assigned_to/@id"),
            };
        }
        private static ZbtAttachment[] getIssueAttachments(BugTrackerApiSettings settings, XmlDocument xml, bool includeAttachments) {
            var result = new List<ZbtAttachment>();
            // The path is relative to the document node, so it matches only when the root element
            // is issue.
            var nodes = xml.SelectNodes("issue/attachments/attachment");
            if (nodes != null)
                foreach (XmlNode node in nodes) {
                    var contentUrl = RedmineXmlHelper.ReadXPath(node, "content_url");
                    // The raw content_url and filesize strings are kept on the attachment, so its
                    // content can still be located when FileContent is not filled.
                    var advancedSettings = new Dictionary<string, string> {
                        {"content_url", contentUrl},
                        {"filesize", RedmineXmlHelper.ReadXPath(node, "filesize")}
                    };
                    var attachment = new ZbtAttachment {
                        FileName = RedmineXmlHelper.ReadXPath(node, "filename"),
                        AdvancedSettings = advancedSettings
                    };
                    // With includeAttachments false, three attachment nodes give three entries
                    // carrying only file name and settings, with no request sent.
                    if (includeAttachments && !string.IsNullOrEmpty(contentUrl)) {
                        attachment.FileContent = doGetAttachment(settings, contentUrl);
                    }
                    result.Add(attachment);
                }
            return result.ToArray();
        }
        private static byte[] doGetAttachment(BugTrackerApiSettings settings, string url) {
            // The full content_url from the issue XML is passed as the request address, together
            // with the shared settings.
            var restHelper = new RedmineRestHelper(url, settings);
            return restHelper.SendGetRequestBytes();
        }

        /// <summary>
        /// For each custom_field element, name and id come from attributes, while Value is the text
        /// of its value child element.
        /// </summary>
        private static ZbtIssueField[] getIssueFieldCustomFields(XmlDocument xml) {
            var result = new List<ZbtIssueField>();
            var customFields = xml.SelectNodes("issue/custom_fields/custom_field");
            if (customFields != null)
                foreach (XmlNode customField in customFields) {
                    var fld = new ZbtIssueField {
                        Name = RedmineXmlHelper.ReadXPath(customField, "@name"),
                        ID = RedmineXmlHelper.ReadXPath(customField, "@id"),
                        Value = RedmineXmlHelper.ReadXPath(customField, "value")
                    };
                    result.Add(fld);
                }
            return result.ToArray();
        }

        /// <summary>
        /// A null node list yields an empty array. The id is a child element and type is an
        /// attribute, and default_value becomes the field's Value.
        /// </summary>
        public static ZbtCustomField[] GetCustomFields(XmlNodeList fieldNodes) {
            var result = new List<ZbtCustomField>();
            if (fieldNodes != null)
                foreach (XmlNode fieldNode in fieldNodes) {
                    var fieldSettings = new Dictionary<string, string> {
                        {"id", RedmineXmlHelper.ReadXPath(fieldNode, "id")},
                        {"type", RedmineXmlHelper.ReadXPath(fieldNode, "./@type")}
                    };

                    var fld = new ZbtCustomField {
                        Name = RedmineXmlHelper.ReadXPath(fieldNode, "name"),
                        Value = RedmineXmlHelper.ReadXPath(fieldNode, "default_value"),
                        AdvancedSettings = fieldSettings
                    };
                    result.Add(fld);
                }
            return result.ToArray();
        }
    }
}
