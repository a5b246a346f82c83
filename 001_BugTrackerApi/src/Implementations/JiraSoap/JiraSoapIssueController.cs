/*
 * Copies a remote issue received over SOAP into a ZbtIssue in two steps: identifiers, text and
 * named fields first, then attachment file names. The builders that need a lookup (status, issue
 * type, priority and resolution) fetch full lists through the shared service wrapper using the
 * stored token, while reporter and assignee fetch a single user. Each builder returns null when
 * the source value is missing or nothing matches, and those nulls are dropped before Fields is
 * stored. State and Type are then read back from the stored fields by name, so they rely on the
 * status and issue-type builders having run first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BugTrackerApi.Common;
using BugTrackerApi.Common.Objects;
using BugTrackerApi.JiraConnect;

namespace BugTrackerApi.Implementations.JiraSoap
{
    /// <summary>
    /// Holds only the service, settings and token given at construction and keeps no per-issue
    /// state, so one instance can fill several issues one after another.
    /// </summary>
    internal sealed class JiraSoapIssueController
    {
        private readonly JiraSoapServiceServiceWrapper _webService;
        private readonly BugTrackerApiSettings _settings;
        /// <summary>
        /// Session token passed unchanged to every service call made here; the constructor does not
        /// check it.
        /// </summary>
        private readonly string _token;

        public JiraSoapIssueController(JiraSoapServiceServiceWrapper webService, BugTrackerApiSettings settings, string token)
        {
            _webService = webService;
            _settings = settings;
            _token = token;
        }

        /// <summary>
        /// Runs the field step and then the attachment step; the attachment step reads
        /// jiraIssue.key without the null check that the field step makes.
        /// </summary>
        public void FillIssueFromJira(ZbtIssue ralvenorIssue, RemoteIssue jiraIssue)
        {
            doFillIssue(ralvenorIssue, jiraIssue);
            doFillAttachments(ralvenorIssue, jiraIssue);
        }

        private void doFillIssue(ZbtIssue ralvenorIssue, RemoteIssue jiraIssue)
        {
            // With a null remote issue this step leaves ralvenorIssue untouched.
            if (jiraIssue != null)
            {
                ralvenorIssue.IssueID = jiraIssue.id;
                ralvenorIssue.AlternativeIssueID = jiraIssue.key;
                ralvenorIssue.Summary = jiraIssue.summary;
                ralvenorIssue.Description = jiraIssue.description;

                // The order of this list becomes the order of Fields. Filling one issue can make
                // six service requests from here (four list lookups and two user lookups), plus
                // one more for attachments.
                List<ZbtIssueField> fields = new List<ZbtIssueField>
                                                 {
                                                     getIssueFieldReporter(jiraIssue),
                                                     getIssueFieldStatus(jiraIssue),
                                                     getIssueFieldIssueType(jiraIssue),
                                                     getIssueFieldPriority(jiraIssue),
                                                     getIssueFieldDueDate(jiraIssue),
                                                     getIssueFieldComponents(jiraIssue),
                                                     getIssueFieldAffectedVersions(jiraIssue),
                                                     getIssueFieldAsignee(jiraIssue),
                                                     getIssueFieldEnvironment(jiraIssue),
                                                     getIssueFieldFixVersions(jiraIssue),
                                                     getIssueFieldResolution(jiraIssue),
                                                     getIssueFieldVotes(jiraIssue)
                                                 };
                // Custom fields follow the built-in ones and are never null, since each is built
                // directly from a source value.
                fields.AddRange(getIssueFieldCustomFields(jiraIssue));

                // Keeps only the fields that were found; for example, an issue with no due date
                // and no votes gets no entries for either name.
                ralvenorIssue.Fields = fields.Where(f => f != null).ToArray();

                // These names must match the Name values set by the status and issue-type
                // builders; when either builder returned null, no field with that name is in the
                // array.
                ralvenorIssue.State = ralvenorIssue.GetFieldByName("Jira-Status").SafeGetValue();
                ralvenorIssue.Type = ralvenorIssue.GetFieldByName("Jira-IssueType").SafeGetValue();
            }
        }

        /// <summary>
        /// Maps each custom value to a field with its id, its key as Name and its raw values array;
        /// a null customFieldValues gives an empty list, so AddRange adds nothing.
        /// </summary>
        private static IEnumerable<ZbtIssueField> getIssueFieldCustomFields(RemoteIssue jiraIssue)
        {
            List<ZbtIssueField> fields = new List<ZbtIssueField>();

            if (jiraIssue.customFieldValues != null)
            {
                fields.AddRange(jiraIssue.customFieldValues.Select
                                    (customFieldValue =>
                                     new ZbtIssueField
                                         {
                                             ID = customFieldValue.customfieldId,
                                             Name = customFieldValue.key,
                                             SimpleValueArray = customFieldValue.values
                                         }));
            }
            return fields;
        }

        private static ZbtIssueField getIssueFieldVotes(RemoteIssue jiraIssue)
        {
            // Only a missing count skips the field; zero votes still gives a field, with Value and
            // ID both "0".
            if (!jiraIssue.votes.HasValue)
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-Votes",
                    Value = jiraIssue.votes.GetValueOrDefault(0).ToString(System.Globalization.CultureInfo.CurrentUICulture),
                    ID = jiraIssue.votes.GetValueOrDefault(0).ToString(System.Globalization.CultureInfo.CurrentUICulture)
                };
        }

        /// <summary>
        /// Every call downloads the whole resolution list and takes the first entry whose id equals
        /// the issue's resolution id. It returns null when the issue has no resolution, the list is
        /// null, or nothing matches. The returned field carries the display name as Value and the
        /// id as ID.
        /// </summary>
        private ZbtIssueField getIssueFieldResolution(RemoteIssue jiraIssue)
        {
            if (string.IsNullOrEmpty(jiraIssue.resolution))
                return null;

            RemoteResolution[] resolutions = _webService.getResolutions(_token);

            if (resolutions == null)
                return null;

            RemoteResolution resolution = resolutions.FirstOrDefault(s => s.id != null && s.id == jiraIssue.resolution);

            if (resolution == null)
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-Resolution",
                    Value = resolution.name,
                    ID = resolution.id
                };
        }

        /// <summary>
        /// Each fix version becomes a (name, id) pair, and the field has no single ID; a null or
        /// empty array gives no field at all.
        /// </summary>
        private static ZbtIssueField getIssueFieldFixVersions(RemoteIssue jiraIssue)
        {
            if (jiraIssue.fixVersions == null || jiraIssue.fixVersions.Length == 0)
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-FixVersions",
                    PairValueArray = jiraIssue.fixVersions.Select(fixVersion => new Tuple<string, string>(fixVersion.name, fixVersion.id)).ToArray(),
                    ID = null
                };
        }

        /// <summary>
        /// Value and ID both hold the same environment text.
        /// </summary>
        private static ZbtIssueField getIssueFieldEnvironment(RemoteIssue jiraIssue)
        {
            if (string.IsNullOrEmpty(jiraIssue.environment))
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-Environment",
                    Value = jiraIssue.environment,
                    ID = jiraIssue.environment
                };
        }

        /// <summary>
        /// The issue stores only the assignee's login, so a getUser call supplies the full name
        /// used as Value; the login returned by the service becomes ID.
        /// </summary>
        private ZbtIssueField getIssueFieldAsignee(RemoteIssue jiraIssue)
        {
            if (string.IsNullOrEmpty(jiraIssue.assignee))
                return null;

            RemoteUser user = _webService.getUser(_token, jiraIssue.assignee);

            if (user == null)
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-Assignee",
                    Value = user.fullname,
                    ID = user.name
                };
        }

        /// <summary>
        /// Same pairing as the fix versions: a (name, id) pair for each affected version.
        /// </summary>
        private static ZbtIssueField getIssueFieldAffectedVersions(RemoteIssue jiraIssue)
        {
            if (jiraIssue.affectsVersions == null || jiraIssue.affectsVersions.Length == 0)
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-AffectedVersions",
                    PairValueArray = jiraIssue.affectsVersions.Select(av => new Tuple<string, string>(av.name, av.id)).ToArray(),
                    ID = null
                };
        }

        /// <summary>
        /// Components use the same (name, id) pairing as versions.
        /// </summary>
        private static ZbtIssueField getIssueFieldComponents(RemoteIssue jiraIssue)
        {
            if (jiraIssue.components == null || jiraIssue.components.Length == 0)
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-Components",
                    PairValueArray = jiraIssue.components.Select(av => new Tuple<string, string>(av.name, av.id)).ToArray(),
                    ID = null
                };
        }

        /// <summary>
        /// The date is formatted with the current UI culture, so the same due date can produce
        /// different text on threads with different cultures; Value and ID hold that same string.
        /// </summary>
        private static ZbtIssueField getIssueFieldDueDate(RemoteIssue jiraIssue)
        {
            if (!jiraIssue.duedate.HasValue)
                return null;

            return new ZbtIssueField
            {
                Name = "Jira-DueDate",
                Value = jiraIssue.duedate.Value.ToString(System.Globalization.CultureInfo.CurrentUICulture),
                ID = jiraIssue.duedate.Value.ToString(System.Globalization.CultureInfo.CurrentUICulture)
            };
        }

        /// <summary>
        /// Same lookup as the resolution builder, applied to the list of priorities.
        /// </summary>
        private ZbtIssueField getIssueFieldPriority(RemoteIssue jiraIssue)
        {
            if (string.IsNullOrEmpty(jiraIssue.priority))
                return null;

            RemotePriority[] priorities = _webService.getPriorities(_token);

            if (priorities == null)
                return null;

            RemotePriority priority = priorities.FirstOrDefault(s => s.id != null && s.id == jiraIssue.priority);

            if (priority == null)
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-Priority",
                    Value = priority.name,
                    ID = priority.id
                };
        }

        /// <summary>
        /// Same lookup pattern; the Name set here is the one read back to fill Type.
        /// </summary>
        private ZbtIssueField getIssueFieldIssueType(RemoteIssue jiraIssue)
        {
            if (string.IsNullOrEmpty(jiraIssue.type))
                return null;

            RemoteIssueType[] issueTypes = _webService.getIssueTypes(_token);

            if (issueTypes == null)
                return null;

            RemoteIssueType issueType = issueTypes.FirstOrDefault(s => s.id != null && s.id == jiraIssue.type);

            if (issueType == null)
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-IssueType",
                    Value = issueType.name,
                    ID = issueType.id
                };
        }

        /// <summary>
        /// Same lookup pattern; the Name set here is the one read back to fill State.
        /// </summary>
        private ZbtIssueField getIssueFieldStatus(RemoteIssue jiraIssue)
        {
            if (string.IsNullOrEmpty(jiraIssue.status))
                return null;

            RemoteStatus[] statuses = _webService.getStatuses(_token);

            if (statuses == null)
                return null;

            RemoteStatus status = statuses.FirstOrDefault(s => s.id != null && s.id == jiraIssue.status);

            if (status == null)
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-Status",
                    Value = status.name,
                    ID = status.id
                };
        }

        /// <summary>
        /// Resolves the reporter's login to a user in the same way as the assignee builder.
        /// </summary>
        private ZbtIssueField getIssueFieldReporter(RemoteIssue jiraIssue)
        {
            if (string.IsNullOrEmpty(jiraIssue.reporter))
                return null;

            RemoteUser user = _webService.getUser(_token, jiraIssue.reporter);

            if (user == null)
                return null;

            return new ZbtIssueField
                {
                    Name = "Jira-Reporter",
                    Value = user.fullname,
                    ID = user.name
                };
        }

        /// <summary>
        /// Fetched by issue key rather than id. When the service returns null or no attachments,
        /// Attachments is not assigned, so any earlier value stays.
        /// </summary>
        private void doFillAttachments(ZbtIssue ralvenorIssue, RemoteIssue jiraIssue)
        {
            RemoteAttachment[] attachments = _webService.getAttachmentsFromIssue(_token, jiraIssue.key);

            if (attachments == null || attachments.Length == 0)
                return;

            // Only file names are copied; each FileContent is an empty array, so no attachment
            // content is downloaded here.
            ralvenorIssue.Attachments = attachments.Select
                (ja => new ZbtAttachment
                           {
                               FileContent = new byte[0],
                               FileName = ja.filename
                           }).ToArray();
        }
    }
}
