// Stand-in for the hosted issue tracker's SOAP service (jirasoapservice-v2), which cannot be had
// here. It answers the operations the proxy's callers use, from its own small data: users and
// passwords, issues with their attachments, issue types, statuses, priorities and resolutions.
// A session token comes from login with a right password and is checked on every other call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TrackerSoapServices
{
    public class JiraSoapService : SoapService
    {
        private sealed class User
        {
            public string Name, Password, FullName;
        }

        private sealed class Issue
        {
            public string Id, Key, Summary, Description, Type, Status, Priority, Resolution, Reporter, Assignee, Environment;
            public DateTime? DueDate;
            public long? Votes;
            public string[][] Components = new string[0][], AffectsVersions = new string[0][], FixVersions = new string[0][];
            public string[][] CustomFields = new string[0][];
            public string[][] Attachments = new string[0][];
        }

        private readonly List<User> _users = new List<User>
            {
                new User { Name = "jsmith", Password = "jira-pass-1", FullName = "John Smith" },
                new User { Name = "mmiller", Password = "jira-pass-2", FullName = "Mary Miller" }
            };

        // id, name
        private readonly string[][] _issueTypes = { new[] { "1", "Bug" }, new[] { "2", "New Feature" }, new[] { "3", "Task" } };
        private readonly string[][] _statuses = { new[] { "1", "Open" }, new[] { "3", "In Progress" }, new[] { "5", "Resolved" }, new[] { "6", "Closed" } };
        private readonly string[][] _priorities = { new[] { "1", "Blocker" }, new[] { "2", "Critical" }, new[] { "3", "Major" }, new[] { "4", "Minor" } };
        private readonly string[][] _resolutions = { new[] { "1", "Fixed" }, new[] { "2", "Won't Fix" }, new[] { "3", "Duplicate" } };

        private readonly List<Issue> _issues = new List<Issue>
            {
                new Issue
                    {
                        Id = "10010", Key = "DEMO-1", Summary = "Crash when saving a report", Description = "Saving a report with an empty title crashes.",
                        Type = "1", Status = "5", Priority = "2", Resolution = "1", Reporter = "mmiller", Assignee = "jsmith",
                        Environment = "Linux, Mono", DueDate = new DateTime(2026, 3, 1, 12, 0, 0, DateTimeKind.Utc), Votes = 3,
                        Components = new[] { new[] { "10100", "Reports" } },
                        AffectsVersions = new[] { new[] { "10200", "1.0" } },
                        FixVersions = new[] { new[] { "10201", "1.1" } },
                        CustomFields = new[] { new[] { "customfield_10300", "Customer", "ACME" } },
                        Attachments = new[] { new[] { "10400", "crash.log" }, new[] { "10401", "screen.png" } }
                    },
                new Issue
                    {
                        Id = "10011", Key = "DEMO-2", Summary = "Add an export to CSV", Description = "Reports should export to CSV.",
                        Type = "2", Status = "1", Priority = "4", Reporter = "jsmith"
                    }
            };

        /// <summary>
        /// Tokens are added at login and never removed, because this stub has neither a logout
        /// operation nor an idle timeout; the real JIRA SOAP service ends a session on logout or
        /// after it has been idle for a while, so a token that works here for the whole run could
        /// be refused there.
        /// </summary>
        private readonly HashSet<string> _tokens = new HashSet<string>();

        protected override string ResponseNamespace
        {
            get { return "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2"; }
        }

        protected override string TypesNamespace
        {
            get { return "http://beans.soap.rpc.jira.atlassian.com"; }
        }

        /// <summary>
        /// The address the proxy's Url is set to.
        /// </summary>
        public string ServiceUrl
        {
            get { return BaseUrl + "rpc/soap/jirasoapservice-v2"; }
        }

        protected override string ReturnElementName(string operation)
        {
            return operation + "Return";
        }

        protected override object Invoke(string operation, IList<string> args)
        {
            if (operation == "login")
            {
                return login(args[0], args[1]);
            }
            lock (_tokens)
            {
                if (!_tokens.Contains(args[0] ?? ""))
                {
                    throw new SoapFaultException("The session token is not valid; log in first.");
                }
            }
            switch (operation)
            {
                case "getUser":
                    return _users.Where(u => u.Name == args[1]).Select(toRemote).FirstOrDefault();
                case "getIssue":
                    return toRemote(findIssue(args[1]));
                case "getIssueTypes":
                    return constants("RemoteIssueType", _issueTypes);
                case "getStatuses":
                    return constants("RemoteStatus", _statuses);
                case "getPriorities":
                    return constants("RemotePriority", _priorities);
                case "getResolutions":
                    return constants("RemoteResolution", _resolutions);
                case "getAttachmentsFromIssue":
                    return new SoapArray("RemoteAttachment", findIssue(args[1]).Attachments.Select(a => (object)new SoapStruct("RemoteAttachment", "id", a[0], "filename", a[1])));
                // Any operation except the eight named above, login included, ends here in a
                // fault, unlike the real jirasoapservice-v2, which also answers operations such as
                // logout, getProjects, createIssue and updateIssue.
                default:
                    throw new SoapFaultException("No such operation: " + operation);
            }
        }

        private string login(string userName, string password)
        {
            if (!_users.Any(u => u.Name == userName && u.Password == password))
            {
                throw new SoapFaultException("Invalid username or password.");
            }
            string token = Guid.NewGuid().ToString("N");
            lock (_tokens)
            {
                _tokens.Add(token);
            }
            return token;
        }

        private Issue findIssue(string key)
        {
            Issue issue = _issues.FirstOrDefault(i => i.Key == key);
            if (issue == null)
            {
                throw new SoapFaultException("Issue " + key + " does not exist.");
            }
            return issue;
        }

        private static SoapArray constants(string typeName, string[][] values)
        {
            return new SoapArray(typeName, values.Select(v => (object)new SoapStruct(typeName, "id", v[0], "name", v[1])));
        }

        private static SoapArray named(string typeName, string[][] values)
        {
            return values.Length == 0 ? null : constants(typeName, values);
        }

        private static object toRemote(User user)
        {
            return new SoapStruct("RemoteUser", "name", user.Name, "fullname", user.FullName);
        }

        private static object toRemote(Issue issue)
        {
            return new SoapStruct("RemoteIssue",
                "id", issue.Id, "key", issue.Key, "summary", issue.Summary, "description", issue.Description,
                "type", issue.Type, "status", issue.Status, "priority", issue.Priority, "resolution", issue.Resolution,
                "reporter", issue.Reporter, "assignee", issue.Assignee, "environment", issue.Environment,
                "duedate", issue.DueDate, "votes", issue.Votes,
                "components", named("RemoteComponent", issue.Components),
                "affectsVersions", named("RemoteVersion", issue.AffectsVersions),
                "fixVersions", named("RemoteVersion", issue.FixVersions),
                "customFieldValues", new SoapArray("RemoteCustomFieldValue", issue.CustomFields.Select(c =>
                    (object)new SoapStruct("RemoteCustomFieldValue", "customfieldId", c[0], "key", c[1], "values", new SoapArray("xsd:string", c.Skip(2))))));
        }
    }
}
