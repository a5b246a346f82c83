// Stand-in for the work-item server's client API (Microsoft.TeamFoundation.WorkItemTracking.Client),
// not the product's code: the work item store, its projects, types, field definitions, stored queries
// and link types, all read from the server's data file (see ServerData).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Microsoft.TeamFoundation.Client;

namespace Microsoft.TeamFoundation.WorkItemTracking.Client
{
    public enum UserDisplayMode
    {
        AccountName,
        FriendlyName
    }

    public class WorkItemStore
    {
        private readonly TeamFoundationServer _server;

        /// <summary>
        /// Internal in this stub, so callers reach the store only through the server object. The
        /// real WorkItemStore also has a public constructor taking a TeamFoundationServer.
        /// </summary>
        internal WorkItemStore(TeamFoundationServer server)
        {
            _server = server;
        }

        internal ServerData Data
        {
            get { return _server.Data; }
        }

        public TeamFoundationServer TeamFoundationServer
        {
            get { return _server; }
        }

        public string CallingProcessIdentity
        {
            get { return Environment.UserDomainName + "\\" + Environment.UserName; }
        }

        public CultureInfo CultureInfo
        {
            get { return _server.Culture; }
        }

        public UserDisplayMode UserDisplayMode
        {
            get { return (UserDisplayMode)Enum.Parse(typeof(UserDisplayMode), (string)Data.Root.Attribute("userDisplayMode") ?? "AccountName"); }
        }

        /// <summary>
        /// The name written as the changer of a work item: the display name or the account, as the mode says.
        /// </summary>
        internal string UserName
        {
            get { return UserDisplayMode == UserDisplayMode.FriendlyName ? _server.AuthenticatedUserDisplayName : _server.AuthenticatedUserName; }
        }

        public ProjectCollection Projects
        {
            get { return new ProjectCollection(Data.Root.Elements("project").Select(e => new Project(this, e)).ToList()); }
        }

        public FieldDefinitionCollection FieldDefinitions
        {
            get { return new FieldDefinitionCollection(Data.Root.Elements("field").Select(e => new FieldDefinition(this, e, null)).ToList()); }
        }

        public RegisteredLinkTypeCollection RegisteredLinkTypes
        {
            get { return new RegisteredLinkTypeCollection(Data.Root.Elements("linkType").Select(e => new RegisteredLinkType(e)).ToList()); }
        }

        internal XElement FieldElement(string referenceName)
        {
            return Data.Root.Elements("field").FirstOrDefault(e => string.Equals((string)e.Attribute("ref"), referenceName, StringComparison.OrdinalIgnoreCase));
        }

        internal Project FindProject(string name)
        {
            return Projects.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The work item with the ID, or null when the server has none.
        /// </summary>
        public WorkItem GetWorkItem(int id)
        {
            // An ID with no work item gives null in this stub, unlike the real store, which throws
            // DeniedOrNotExistException.
            XElement element = Data.FindWorkItem(id);
            return element == null ? null : new WorkItem(this, element);
        }

        public WorkItemCollection Query(string wiql)
        {
            return Query(wiql, null);
        }

        public WorkItemCollection Query(string wiql, IDictionary context)
        {
            var query = new WiqlQuery(wiql, context);
            return new WorkItemCollection(Data.Root.Elements("workItem")
                .Select(e => new WorkItem(this, e))
                .Where(item => query.Matches(item))
                .OrderBy(item => item.Id)
                .ToList());
        }

        public int QueryCount(string wiql)
        {
            return Query(wiql).Count;
        }

        public int QueryCount(string wiql, IDictionary context)
        {
            return Query(wiql, context).Count;
        }
    }

    public class Project
    {
        private readonly WorkItemStore _store;
        private readonly XElement _element;

        internal Project(WorkItemStore store, XElement element)
        {
            _store = store;
            _element = element;
        }

        public WorkItemStore Store
        {
            get { return _store; }
        }

        public string Name
        {
            get { return (string)_element.Attribute("name"); }
        }

        public int Id
        {
            get { return (int)_element.Attribute("id"); }
        }

        public Uri Uri
        {
            get { return new Uri("vstfs:///Classification/TeamProject/" + Id.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// Rights come from the project's "rights" attribute: "read", "write" (the default) or "none".
        /// </summary>
        public bool HasWorkItemReadRights
        {
            get { return Rights != "none"; }
        }

        public bool HasWorkItemReadRightsRecursive
        {
            get { return HasWorkItemReadRights; }
        }

        public bool HasWorkItemWriteRights
        {
            get { return Rights == "write"; }
        }

        public bool HasWorkItemWriteRightsRecursive
        {
            get { return HasWorkItemWriteRights; }
        }

        private string Rights
        {
            get { return (string)_element.Attribute("rights") ?? "write"; }
        }

        public StoredQueryCollection StoredQueries
        {
            get { return new StoredQueryCollection(_element.Elements("query").Select(e => new StoredQuery(this, e)).ToList()); }
        }

        public WorkItemTypeCollection WorkItemTypes
        {
            get { return new WorkItemTypeCollection(_element.Elements("type").Select(e => new WorkItemType(this, e)).ToList()); }
        }
    }

    public class WorkItemType
    {
        private readonly Project _project;
        private readonly XElement _element;

        internal WorkItemType(Project project, XElement element)
        {
            _project = project;
            _element = element;
        }

        internal XElement Element
        {
            get { return _element; }
        }

        public string Name
        {
            get { return (string)_element.Attribute("name"); }
        }

        public string Description
        {
            get { return (string)_element.Attribute("description") ?? string.Empty; }
        }

        public string DisplayForm
        {
            get { return (string)_element.Element("form") ?? string.Empty; }
        }

        public Project Project
        {
            get { return _project; }
        }

        public WorkItemStore Store
        {
            get { return _project.Store; }
        }

        /// <summary>
        /// The type's fields, in the order its definition lists them.
        /// </summary>
        public FieldDefinitionCollection FieldDefinitions
        {
            get
            {
                return new FieldDefinitionCollection(_element.Elements("field")
                    .Select(e => new FieldDefinition(Store, Store.FieldElement((string)e.Attribute("ref")), e))
                    .ToList());
            }
        }

        /// <summary>
        /// The state a transition with the action leads to from the given state, or null.
        /// </summary>
        internal string NextState(string state, string action)
        {
            return _element.Elements("transition")
                .Where(t => string.Equals((string)t.Attribute("from"), state, StringComparison.OrdinalIgnoreCase)
                            && string.Equals((string)t.Attribute("action"), action, StringComparison.OrdinalIgnoreCase))
                .Select(t => (string)t.Attribute("to"))
                .FirstOrDefault();
        }

        public WorkItem NewWorkItem()
        {
            return new WorkItem(this);
        }
    }

    public class StoredQuery
    {
        private readonly Project _project;
        private readonly XElement _element;

        internal StoredQuery(Project project, XElement element)
        {
            _project = project;
            _element = element;
        }

        public string Name
        {
            get { return (string)_element.Attribute("name"); }
        }

        public Guid QueryGuid
        {
            get { return (Guid)_element.Attribute("guid"); }
        }

        public string QueryText
        {
            get { return _element.Value; }
        }

        public Project Project
        {
            get { return _project; }
        }
    }

    public class RegisteredLinkType
    {
        private readonly XElement _element;

        internal RegisteredLinkType(XElement element)
        {
            _element = element;
        }

        public string Name
        {
            get { return (string)_element.Attribute("name"); }
        }

        internal BaseLinkType BaseType
        {
            get { return (BaseLinkType)Enum.Parse(typeof(BaseLinkType), (string)_element.Attribute("base") ?? "RelatedLink"); }
        }
    }

    /// <summary>
    /// Only indexing by position here. The real ProjectCollection can also be indexed by project
    /// name.
    /// </summary>
    public class ProjectCollection : ReadOnlyCollection<Project>
    {
        internal ProjectCollection(IList<Project> list) : base(list) { }
    }

    /// <summary>
    /// Only indexing by position here. The real WorkItemTypeCollection can also be indexed by type
    /// name, as in looking up a type such as "Bug".
    /// </summary>
    public class WorkItemTypeCollection : ReadOnlyCollection<WorkItemType>
    {
        internal WorkItemTypeCollection(IList<WorkItemType> list) : base(list) { }
    }

    public class StoredQueryCollection : ReadOnlyCollection<StoredQuery>
    {
        internal StoredQueryCollection(IList<StoredQuery> list) : base(list) { }
    }

    public class RegisteredLinkTypeCollection : ReadOnlyCollection<RegisteredLinkType>
    {
        internal RegisteredLinkTypeCollection(IList<RegisteredLinkType> list) : base(list) { }
    }

    public class WorkItemCollection : ReadOnlyCollection<WorkItem>
    {
        internal WorkItemCollection(IList<WorkItem> list) : base(list) { }
    }

    /// <summary>
    /// The work item server's legacy connection object; it holds nothing here, so disposing it frees nothing.
    /// </summary>
    public class Server : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
