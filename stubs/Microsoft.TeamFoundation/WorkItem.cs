// Stand-in for the work-item server's client API (Microsoft.TeamFoundation.WorkItemTracking.Client),
// not the product's code: a work item with its revisions, attachments and links. A work item is kept
// in the data file as its revisions, each with the fields that revision changed; saving validates the
// fields, gives a new item the next free ID, adds a revision and writes the file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.TeamFoundation.WorkItemTracking.Client
{
    public enum BaseLinkType
    {
        Hyperlink,
        RelatedLink,
        ExternalLink
    }

    public class WorkItem
    {
        private const string HistoryField = "System.History";

        private readonly WorkItemStore _store;
        private WorkItemType _type;
        private int _id;
        private List<Dictionary<string, object>> _revisions;
        private Dictionary<string, object> _values;
        private Dictionary<string, object> _originalValues;
        private List<Attachment> _attachments;
        private List<Link> _links;
        private bool _isOpen;
        private bool _isPartialOpen;

        /// <summary>
        /// A new, unsaved work item of the type, with the type's default values.
        /// </summary>
        public WorkItem(WorkItemType type)
        {
            _store = type.Store;
            _type = type;
            _revisions = new List<Dictionary<string, object>>();
            _originalValues = NewValues();
            _values = NewValues();
            foreach (FieldDefinition definition in type.FieldDefinitions)
            {
                if (definition.DefaultValue != null)
                {
                    _values[definition.ReferenceName] = definition.DefaultValue;
                }
            }

            _values["System.TeamProject"] = type.Project.Name;
            _values["System.WorkItemType"] = type.Name;
            _attachments = new List<Attachment>();
            _links = new List<Link>();
            _isOpen = true;
        }

        internal WorkItem(WorkItemStore store, XElement element)
        {
            _store = store;
            Load(element);
        }

        private static Dictionary<string, object> NewValues()
        {
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }

        private void Load(XElement element)
        {
            _id = (int)element.Attribute("id");
            Project project = _store.FindProject((string)element.Attribute("project"));
            _type = project.WorkItemTypes.First(t => string.Equals(t.Name, (string)element.Attribute("type"), StringComparison.OrdinalIgnoreCase));
            _revisions = element.Elements("revision").Select(revision =>
            {
                var changes = NewValues();
                foreach (XElement field in revision.Elements("field"))
                {
                    string referenceName = (string)field.Attribute("ref");
                    XElement definition = _store.FieldElement(referenceName);
                    changes[referenceName] = definition == null ? field.Value : new FieldDefinition(_store, definition, null).Convert(field.Value);
                }

                return changes;
            }).ToList();
            _values = ValuesAt(_revisions.Count - 1);
            _originalValues = new Dictionary<string, object>(_values, StringComparer.OrdinalIgnoreCase);
            _attachments = element.Elements("attachment").Select(a => new Attachment(a, _store.Data)).ToList();
            _links = element.Elements("link").Select(l => new Link(
                _store.RegisteredLinkTypes.FirstOrDefault(t => t.Name == (string)l.Attribute("type")),
                (string)l.Attribute("comment") ?? string.Empty)).ToList();
            _isOpen = false;
            _isPartialOpen = false;
        }

        /// <summary>
        /// The values as they stood after the revision (0-based); the history is that revision's own.
        /// </summary>
        private Dictionary<string, object> ValuesAt(int index)
        {
            var values = NewValues();
            for (int i = 0; i <= index; i++)
            {
                values.Remove(HistoryField);
                foreach (var change in _revisions[i])
                {
                    values[change.Key] = change.Value;
                }
            }

            values["System.Id"] = _id;
            values["System.Rev"] = index + 1;
            return values;
        }

        internal void SetValue(string referenceName, object value)
        {
            _values[referenceName] = value;
            _isOpen = true;
        }

        private object Get(string referenceName)
        {
            object value;
            return _values.TryGetValue(referenceName, out value) ? value : null;
        }

        private string GetText(string referenceName)
        {
            return (string)Get(referenceName);
        }

        /// <summary>
        /// A field's value by reference name, as queries compare it.
        /// </summary>
        internal object GetValue(string referenceName)
        {
            return Get(referenceName);
        }

        public int Id
        {
            get { return _id; }
        }

        public string Title
        {
            get { return GetText("System.Title"); }
            set { this["System.Title"] = value; }
        }

        public string Description
        {
            get { return GetText("System.Description"); }
            set { this["System.Description"] = value; }
        }

        public string History
        {
            get { return GetText(HistoryField); }
            set { this[HistoryField] = value; }
        }

        public string State
        {
            get { return GetText("System.State"); }
        }

        public string Reason
        {
            get { return GetText("System.Reason"); }
        }

        public string AreaPath
        {
            get { return GetText("System.AreaPath"); }
        }

        public int AreaId
        {
            get { return System.Convert.ToInt32(Get("System.AreaId"), CultureInfo.InvariantCulture); }
        }

        public string IterationPath
        {
            get { return GetText("System.IterationPath"); }
        }

        public int IterationId
        {
            get { return System.Convert.ToInt32(Get("System.IterationId"), CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The last node of the area path.
        /// </summary>
        public string NodeName
        {
            get { return AreaPath == null ? null : AreaPath.Split('\\').Last(); }
        }

        public string CreatedBy
        {
            get { return GetText("System.CreatedBy"); }
        }

        public DateTime CreatedDate
        {
            get { return (DateTime?)Get("System.CreatedDate") ?? DateTime.MinValue; }
        }

        public string ChangedBy
        {
            get { return GetText("System.ChangedBy"); }
        }

        public DateTime ChangedDate
        {
            get { return (DateTime?)Get("System.ChangedDate") ?? DateTime.MinValue; }
        }

        public DateTime RevisedDate
        {
            get { return ChangedDate; }
        }

        public int Rev
        {
            get { return _revisions.Count; }
        }

        /// <summary>
        /// The last revision loaded: all saved revisions are loaded, so it is Rev.
        /// </summary>
        public int Revision
        {
            get { return _revisions.Count; }
        }

        public Uri Uri
        {
            get { return new Uri("vstfs:///WorkItemTracking/WorkItem/" + _id.ToString(CultureInfo.InvariantCulture)); }
        }

        public WorkItemStore Store
        {
            get { return _store; }
        }

        public Project Project
        {
            get { return _type.Project; }
        }

        public WorkItemType Type
        {
            get { return _type; }
        }

        public string DisplayForm
        {
            get { return _type.DisplayForm; }
        }

        public FieldCollection Fields
        {
            get
            {
                return new FieldCollection(_type.FieldDefinitions
                    .Select(definition => new Field(this, definition, _values, _originalValues, false)).ToList());
            }
        }

        public RevisionCollection Revisions
        {
            get { return new RevisionCollection(Enumerable.Range(0, _revisions.Count).Select(i => new Revision(this, i, ValuesAt(i))).ToList()); }
        }

        internal FieldCollection FieldsWith(IDictionary<string, object> values)
        {
            return new FieldCollection(_type.FieldDefinitions.Select(definition => new Field(this, definition, values, values, true)).ToList());
        }

        public AttachmentCollection Attachments
        {
            get { return new AttachmentCollection(_attachments, this); }
        }

        public int AttachedFileCount
        {
            get { return _attachments.Count; }
        }

        public LinkCollection Links
        {
            get { return new LinkCollection(_links); }
        }

        public int RelatedLinkCount
        {
            get { return _links.Count(l => l.BaseType == BaseLinkType.RelatedLink); }
        }

        public int ExternalLinkCount
        {
            get { return _links.Count(l => l.BaseType == BaseLinkType.ExternalLink); }
        }

        public int HyperLinkCount
        {
            get { return _links.Count(l => l.BaseType == BaseLinkType.Hyperlink); }
        }

        /// <summary>
        /// A field's value by name or reference name.
        /// </summary>
        public object this[string name]
        {
            get { return Fields[name].Value; }
            set { Fields[name].Value = value; }
        }

        public bool IsDirty
        {
            get
            {
                return _id == 0
                       || _attachments.Any(a => !a.IsSaved)
                       || _values.Keys.Union(_originalValues.Keys).Any(key => !Equals(Get(key), _originalValues.ContainsKey(key) ? _originalValues[key] : null));
            }
        }

        public bool IsOpen
        {
            get { return _isOpen; }
        }

        public bool IsPartialOpen
        {
            get { return _isPartialOpen && !_isOpen; }
        }

        public bool IsReadOnlyOpen
        {
            get { return !_isOpen && !_isPartialOpen; }
        }

        public void Open()
        {
            _isOpen = true;
        }

        public void PartialOpen()
        {
            _isPartialOpen = true;
        }

        /// <summary>
        /// The fields whose values the type does not accept (empty required field, value outside the list, ...).
        /// </summary>
        public ArrayList Validate()
        {
            return new ArrayList(Fields.Where(field => !field.IsValid).ToList());
        }

        public bool IsValid()
        {
            return Validate().Count == 0;
        }

        public void Save()
        {
            ArrayList invalid = Validate();
            if (invalid.Count > 0)
            {
                throw new ValidationException("The work item cannot be saved: " + string.Join(", ", invalid.Cast<Field>().Select(f => f.Name + " (" + f.Status + ")")));
            }

            ServerData data = _store.Data;
            XElement element;
            DateTime now = DateTime.Now;
            if (_id == 0)
            {
                _id = data.NextWorkItemId();
                element = new XElement("workItem",
                    new XAttribute("id", _id),
                    new XAttribute("project", _type.Project.Name),
                    new XAttribute("type", _type.Name));
                data.Root.Add(element);
                _values["System.CreatedBy"] = _store.UserName;
                _values["System.CreatedDate"] = now;
            }
            else
            {
                element = data.FindWorkItem(_id);
            }

            _values["System.ChangedBy"] = _store.UserName;
            _values["System.ChangedDate"] = now;
            var changes = NewValues();
            foreach (string key in _values.Keys.Union(_originalValues.Keys, StringComparer.OrdinalIgnoreCase))
            {
                object value = Get(key);
                object original;
                _originalValues.TryGetValue(key, out original);
                if (!Equals(value, original) && key != "System.Id" && key != "System.Rev")
                {
                    changes[key] = value;
                }
            }

            var revision = new XElement("revision", changes.Select(change =>
                new XElement("field", new XAttribute("ref", change.Key), FieldDefinition.Format(change.Value))));
            XElement last = element.Elements("revision").LastOrDefault();
            if (last != null)
            {
                last.AddAfterSelf(revision);
            }
            else
            {
                element.AddFirst(revision);
            }

            foreach (Attachment attachment in _attachments.Where(a => !a.IsSaved))
            {
                element.Add(attachment.Store(data, _id, now));
            }

            data.Write();
            _revisions.Add(changes);
            _values = ValuesAt(_revisions.Count - 1);
            _originalValues = new Dictionary<string, object>(_values, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A new, unsaved work item of the same type with this item's editable values.
        /// </summary>
        public WorkItem Copy()
        {
            var copy = new WorkItem(_type);
            foreach (Field field in Fields.Where(f => f.IsEditable && f.ReferenceName != HistoryField))
            {
                copy._values[field.ReferenceName] = field.Value;
            }

            return copy;
        }

        /// <summary>
        /// The state that the type's transition for the action leads to from the current state, or null.
        /// </summary>
        public string GetNextState(string action)
        {
            return _type.NextState(State, action);
        }

        /// <summary>
        /// Reads the saved work item again from the server, dropping unsaved changes.
        /// </summary>
        public void SyncToLatest()
        {
            if (_id != 0)
            {
                Load(_store.Data.FindWorkItem(_id));
            }
        }

        /// <summary>
        /// Drops unsaved changes: field values and attachments not yet saved.
        /// </summary>
        public void Reset()
        {
            _values = new Dictionary<string, object>(_originalValues, StringComparer.OrdinalIgnoreCase);
            _attachments.RemoveAll(a => !a.IsSaved);
        }

        internal void AddAttachment(Attachment attachment)
        {
            _attachments.Add(attachment);
            _isOpen = true;
        }
    }

    public class Revision
    {
        private readonly WorkItem _workItem;
        private readonly int _index;
        private readonly IDictionary<string, object> _values;

        internal Revision(WorkItem workItem, int index, IDictionary<string, object> values)
        {
            _workItem = workItem;
            _index = index;
            _values = values;
        }

        public int Index
        {
            get { return _index; }
        }

        public FieldCollection Fields
        {
            get { return _workItem.FieldsWith(_values); }
        }

        public WorkItem WorkItem
        {
            get { return _workItem; }
        }
    }

    /// <summary>
    /// A file attached to a work item: new ones name a local file, saved ones are kept beside the data file.
    /// </summary>
    public class Attachment
    {
        private readonly string _sourcePath;

        public Attachment(string path, string comment)
        {
            var file = new FileInfo(path);
            _sourcePath = file.FullName;
            Name = file.Name;
            Extension = file.Extension;
            Length = file.Length;
            CreationTime = file.CreationTime;
            LastWriteTime = file.LastWriteTime;
            Comment = comment;
        }

        internal Attachment(XElement element, ServerData data)
        {
            Name = (string)element.Attribute("name");
            Extension = Path.GetExtension(Name);
            Comment = (string)element.Attribute("comment");
            Length = (long)element.Attribute("length");
            CreationTime = (DateTime)element.Attribute("created");
            LastWriteTime = (DateTime)element.Attribute("lastWrite");
            AttachedTime = (DateTime)element.Attribute("attached");
            Uri = new Uri(Path.Combine(data.AttachmentFolder, (string)element.Attribute("file")));
            IsSaved = true;
        }

        public string Name { get; private set; }

        public string Extension { get; private set; }

        public string Comment { get; private set; }

        public long Length { get; private set; }

        public DateTime CreationTime { get; private set; }

        public DateTime LastWriteTime { get; private set; }

        public DateTime AttachedTime { get; private set; }

        public bool IsSaved { get; private set; }

        /// <summary>
        /// Where the saved file can be downloaded from; null before it is saved.
        /// </summary>
        public Uri Uri { get; private set; }

        /// <summary>
        /// Copies the file to the server's attachment folder and returns its entry for the data file.
        /// </summary>
        internal XElement Store(ServerData data, int workItemId, DateTime attachedTime)
        {
            string file = Path.Combine(workItemId.ToString(CultureInfo.InvariantCulture), Guid.NewGuid().ToString("N"), Name);
            string target = Path.Combine(data.AttachmentFolder, file);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(_sourcePath, target);
            AttachedTime = attachedTime;
            Uri = new Uri(target);
            IsSaved = true;
            return new XElement("attachment",
                new XAttribute("name", Name),
                new XAttribute("comment", Comment ?? string.Empty),
                new XAttribute("file", file),
                new XAttribute("length", Length),
                new XAttribute("created", CreationTime),
                new XAttribute("lastWrite", LastWriteTime),
                new XAttribute("attached", attachedTime));
        }
    }

    public class Link
    {
        private readonly RegisteredLinkType _linkType;

        internal Link(RegisteredLinkType linkType, string comment)
        {
            _linkType = linkType;
            Comment = comment;
        }

        public string Comment { get; private set; }

        public RegisteredLinkType ArtifactLinkType
        {
            get { return _linkType; }
        }

        public BaseLinkType BaseType
        {
            get { return _linkType == null ? BaseLinkType.RelatedLink : _linkType.BaseType; }
        }
    }

    public class AttachmentCollection : ReadOnlyCollection<Attachment>
    {
        private readonly WorkItem _workItem;

        internal AttachmentCollection(IList<Attachment> list, WorkItem workItem)
            : base(list)
        {
            _workItem = workItem;
        }

        /// <summary>
        /// Adds the attachment to the work item; it is stored when the work item is saved.
        /// </summary>
        public int Add(Attachment attachment)
        {
            _workItem.AddAttachment(attachment);
            return Count - 1;
        }
    }

    public class LinkCollection : ReadOnlyCollection<Link>
    {
        internal LinkCollection(IList<Link> list) : base(list) { }
    }

    public class RevisionCollection : ReadOnlyCollection<Revision>
    {
        internal RevisionCollection(IList<Revision> list) : base(list) { }
    }
}
