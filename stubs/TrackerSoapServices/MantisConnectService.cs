// Stand-in for the MantisBT tracker's SOAP service (mantisconnect.php) and its attachment download
// page, which cannot be had here. It answers the operations the proxy's callers use from its own
// small data: accounts with passwords, projects with each account's access level, custom fields
// and attachments. Every call, and every download (HTTP basic authentication), checks the account's
// password.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace TrackerSoapServices
{
    /// <summary>
    /// When the anonymous SOAP user is not able to read the project, or the project id is unknown,
    /// this stub answers with an access-denied fault. MantisBT, by contrast, first checks that the
    /// account exists before it looks at the project.
    /// </summary>
    public class MantisConnectService : SoapService
    {
        private sealed class Account
        {
            public string Id, Name, RealName, Email, Password;
        }

        private sealed class Attachment
        {
            public string Id, IssueId, FileName;
            public byte[] Content;
        }

        private readonly List<Account> _accounts = new List<Account>
            {
                new Account { Id = "1", Name = "administrator", RealName = "Ada Admin", Email = "ada@tracker.test", Password = "mantis-root" },
                new Account { Id = "2", Name = "dev", RealName = "Dave Developer", Email = "dave@tracker.test", Password = "mantis-dev" },
                new Account { Id = "3", Name = "viewer", RealName = "Vera Viewer", Email = "vera@tracker.test", Password = "mantis-view" }
            };

        // project id -> account id -> access level (10 viewer, 25 reporter, 55 developer, 90 administrator)
        private readonly Dictionary<string, Dictionary<string, int>> _projectAccess = new Dictionary<string, Dictionary<string, int>>
            {
                { "1", new Dictionary<string, int> { { "1", 90 }, { "2", 55 }, { "3", 10 } } },
                { "2", new Dictionary<string, int> { { "1", 90 }, { "2", 25 } } }
            };

        // project id -> custom fields (id, name)
        private readonly Dictionary<string, string[][]> _customFields = new Dictionary<string, string[][]>
            {
                { "1", new[] { new[] { "1", "Customer" }, new[] { "2", "Found in build" } } },
                { "2", new string[0][] }
            };

        private readonly List<Attachment> _attachments = new List<Attachment>
            {
                new Attachment { Id = "7", IssueId = "21", FileName = "trace.txt", Content = Encoding.UTF8.GetBytes("NullReferenceException at ReportWriter.Save") },
                new Attachment { Id = "8", IssueId = "21", FileName = "settings.xml", Content = Encoding.UTF8.GetBytes("<settings><title /></settings>") }
            };

        protected override string ResponseNamespace
        {
            get { return "http://futureware.biz/mantisconnect"; }
        }

        protected override string TypesNamespace
        {
            get { return "http://futureware.biz/mantisconnect"; }
        }

        /// <summary>
        /// The address the proxy's Url is set to.
        /// </summary>
        public string ServiceUrl
        {
            get { return BaseUrl + "api/soap/mantisconnect.php"; }
        }

        /// <summary>
        /// The download address of an attachment, as the tracker gives it in AttachmentData.download_url.
        /// </summary>
        public string DownloadUrl(string attachmentId)
        {
            return BaseUrl + "file_download.php?file_id=" + attachmentId + "&type=bug";
        }

        protected override string ReturnElementName(string operation)
        {
            return "return";
        }

        protected override object Invoke(string operation, IList<string> args)
        {
            Account account = authenticate(args[0], args[1]);
            if (account == null)
            {
                throw new SoapFaultException("Access denied");
            }
            switch (operation)
            {
                case "mc_project_get_users":
                    {
                        Dictionary<string, int> access = projectAccess(args[2], account);
                        int level = int.Parse(args[3], CultureInfo.InvariantCulture);
                        return new SoapArray("AccountData", _accounts.Where(a => access.ContainsKey(a.Id) && access[a.Id] >= level).Select(a =>
                            (object)new SoapStruct("AccountData", "id", a.Id, "name", a.Name, "real_name", a.RealName, "email", a.Email)));
                    }
                case "mc_project_get_custom_fields":
                    projectAccess(args[2], account);
                    return new SoapArray("CustomFieldDefinitionData", _customFields[args[2]].Select(f =>
                        (object)new SoapStruct("CustomFieldDefinitionData", "field", new SoapStruct("ObjectRef", "id", f[0], "name", f[1]))));
                // Any account that passes the password check gets any attachment here, whatever
                // its access to the attachment's issue. MantisBT also checks that the account may
                // see that issue's attachments before it answers.
                case "mc_issue_attachment_get":
                    {
                        Attachment attachment = _attachments.FirstOrDefault(a => a.Id == args[2]);
                        if (attachment == null)
                        {
                            throw new SoapFaultException("Unable to find an attachment with type bug and id " + args[2] + ".");
                        }
                        return attachment.Content;
                    }
                default:
                    throw new SoapFaultException("No such operation: " + operation);
            }
        }

        /// <summary>
        /// The download page: answers 401 until the request carries a right account and password.
        /// </summary>
        protected override void HandleGet(HttpListenerContext context)
        {
            string header = context.Request.Headers["Authorization"];
            Account account = null;
            if (header != null && header.StartsWith("Basic ", StringComparison.Ordinal))
            {
                string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6))).Split(new[] { ':' }, 2);
                account = authenticate(pair[0], pair.Length > 1 ? pair[1] : null);
            }
            if (account == null)
            {
                context.Response.StatusCode = 401;
                context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"MantisBT\"");
                context.Response.Close();
                return;
            }
            // Only file_id is read here. The type parameter, which MantisBT uses to tell issue
            // attachments from project documents, is ignored, and the account's access to the
            // issue is not checked.
            Attachment attachment = context.Request.Url.AbsolutePath == "/file_download.php"
                ? _attachments.FirstOrDefault(a => a.Id == context.Request.QueryString["file_id"])
                : null;
            if (attachment == null)
            {
                base.HandleGet(context);
                return;
            }
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = attachment.Content.Length;
            context.Response.OutputStream.Write(attachment.Content, 0, attachment.Content.Length);
            context.Response.Close();
        }

        private Account authenticate(string userName, string password)
        {
            return _accounts.FirstOrDefault(a => a.Name == userName && a.Password == password);
        }

        private Dictionary<string, int> projectAccess(string projectId, Account account)
        {
            Dictionary<string, int> access;
            if (projectId == null || !_projectAccess.TryGetValue(projectId, out access) || !access.ContainsKey(account.Id))
            {
                throw new SoapFaultException("Access denied to project " + projectId + ".");
            }
            return access;
        }
    }
}
