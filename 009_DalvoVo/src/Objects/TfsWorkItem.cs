/*
 * Wraps one work item from the work item tracking client, so the rest of the program can use
 * TfsWorkItem instead of the library type. Plain values such as title, state, dates, counts and
 * paths are forwarded. Related objects (store, project, revisions, attachments, links, fields,
 * type) come back in fresh wrapper objects on each read, so rereading a property gives a different
 * instance. Methods such as Open, Save, Validate and Reset forward to the wrapped item, and Copy
 * returns that item's duplicate in a new wrapper. TfsWorkItemCollection turns a library
 * WorkItemCollection into a list of these wrappers.
 */
using System;
using System.Collections.Generic;
using WorkItemLink = Microsoft.TeamFoundation.WorkItemTracking.Client.Link;
using WorkItem = Microsoft.TeamFoundation.WorkItemTracking.Client.WorkItem;
using DalvoVo.Base;
using System.Collections;

namespace DalvoVo
{
    public class TfsWorkItem : BaseTfsObject
    {
        private readonly WorkItem _workItem;

        /// <summary>
        /// Internal, so only code in this assembly can wrap an existing library work item; outside
        /// callers create items from a TfsWorkItemType.
        /// </summary>
        internal TfsWorkItem(WorkItem workItem)
        {
            _workItem = workItem;
        }

        /// <summary>
        /// Creates a fresh library work item from the raw type that TfsWorkItemType exposes through
        /// its WorkItemType property; a null workItemType throws NullReferenceException when that
        /// property is read.
        /// </summary>
        public TfsWorkItem(TfsWorkItemType workItemType)
        {
            _workItem = new WorkItem(workItemType.WorkItemType);
        }

        #region Properties
        /// <summary>
        /// Title, Description, History and the name indexer are the only members here that write
        /// through to the wrapped item; the rest are read-only.
        /// </summary>
        public string Title
        {
            get
            {
                return _workItem.Title;
            }
            set
            {
                _workItem.Title = value;
            }
        }

        public string State
        {
            get
            {
                return _workItem.State;
            }
        }

        public int AreaID
        {
            get
            {
                return _workItem.AreaId;
            }
        }

        public string AreaPath
        {
            get
            {
                return _workItem.AreaPath;
            }
        }

        public Uri Uri
        {
            get
            {
                return _workItem.Uri;
            }
        }

        public TfsWorkItemStore Store
        {
            get
            {
                return new TfsWorkItemStore(_workItem.Store);
            }
        }

        public int Rev
        {
            get
            {
                return _workItem.Rev;
            }
        }

        public string Reason
        {
            get
            {
                return _workItem.Reason;
            }
        }

        public int RelatedLinkCount
        {
            get
            {
                return _workItem.RelatedLinkCount;
            }
        }

        public DateTime RevisedDate
        {
            get
            {
                return _workItem.RevisedDate;
            }
        }

        public int Revision
        {
            get
            {
                return _workItem.Revision;
            }
        }

        /// <summary>
        /// Built anew on every read; the list is filled from the item's Revisions at that moment,
        /// one TfsRevision per revision.
        /// </summary>
        public TfsRevisionCollection Revisions
        {
            get
            {
                return new TfsRevisionCollection(_workItem.Revisions);
            }
        }

        public TfsProject Project
        {
            get
            {
                return new TfsProject(_workItem.Project);
            }
        }

        public int AttachedFileCount
        {
            get
            {
                return _workItem.AttachedFileCount;
            }
        }

        public TfsAttachmentCollection Attachments
        {
            get
            {
                return new TfsAttachmentCollection(_workItem.Attachments);
            }
        }

        /// <summary>
        /// Adds the library attachment held by the TfsAttachment straight to the wrapped item's
        /// Attachments and returns whatever int that Add returns; it does not go through a
        /// TfsAttachmentCollection from the Attachments property.
        /// </summary>
        public int AddAttachment(TfsAttachment attachment)
        {
            return _workItem.Attachments.Add(attachment.Attachment);
        }

        public string ChangedBy
        {
            get
            {
                return _workItem.ChangedBy;
            }
        }

        public DateTime ChangedDate
        {
            get
            {
                return _workItem.ChangedDate;
            }
        }

        public string CreatedBy
        {
            get
            {
                return _workItem.CreatedBy;
            }
        }

        public DateTime CreatedDate
        {
            get
            {
                return _workItem.CreatedDate;
            }
        }

        public string Description
        {
            get
            {
                return _workItem.Description;
            }
            set
            {
                _workItem.Description = value;
            }
        }

        public string DisplayForm
        {
            get
            {
                return _workItem.DisplayForm;
            }
        }

        public int ExternalLinkCount
        {
            get
            {
                return _workItem.ExternalLinkCount;
            }
        }

        /// <summary>
        /// Reads or writes a field by name on the wrapped item; the value passes through as object
        /// with no conversion here.
        /// </summary>
        public object this[string name]
        {
            get
            {
                return _workItem[name];
            }
            set
            {
                _workItem[name] = value;
            }
        }

        public string History
        {
            get
            {
                return _workItem.History;
            }
            set
            {
                _workItem.History = value;
            }
        }

        public int HyperLinkCount
        {
            get
            {
                return _workItem.HyperLinkCount;
            }
        }

        public bool IsDirty
        {
            get
            {
                return _workItem.IsDirty;
            }
        }

        public bool IsOpen
        {
            get
            {
                return _workItem.IsOpen;
            }
        }

        public bool IsPartialOpen
        {
            get
            {
                return _workItem.IsPartialOpen;
            }
        }

        public bool IsReadOnlyOpen
        {
            get
            {
                return _workItem.IsReadOnlyOpen;
            }
        }

        public int IterationID
        {
            get
            {
                return _workItem.IterationId;
            }
        }

        public string IterationPath
        {
            get
            {
                return _workItem.IterationPath;
            }
        }

        public TfsLinkCollection Links
        {
            get
            {
                return new TfsLinkCollection(_workItem.Links);
            }
        }

        public string NodeName
        {
            get
            {
                return _workItem.NodeName;
            }
        }

        public int ID
        {
            get
            {
                return _workItem.Id;
            }
        }

        public TfsFieldCollection Fields
        {
            get
            {
                return new TfsFieldCollection(_workItem.Fields);
            }
        }

        /// <summary>
        /// Wraps the item's library type in a new TfsWorkItemType, whose WorkItemType property
        /// gives the raw type back.
        /// </summary>
        public TfsWorkItemType Type
        {
            get
            {
                return new TfsWorkItemType(_workItem.Type);
            }
        }
        #endregion

        /// <summary>
        /// Open and PartialOpen forward to the wrapped item; IsOpen, IsPartialOpen and
        /// IsReadOnlyOpen above report the resulting state from that same object.
        /// </summary>
        public void Open()
        {
            _workItem.Open();
        }

        public void PartialOpen()
        {
            _workItem.PartialOpen();
        }

        public bool IsValid()
        {
            return _workItem.IsValid();
        }

        /// <summary>
        /// Forwards to the wrapped item's Save; any exception it raises reaches the caller, since
        /// nothing is caught here.
        /// </summary>
        public void Save()
        {
            _workItem.Save();
        }

        /// <summary>
        /// Returns the library's ArrayList unchanged, unlike most members here, which wrap their
        /// results.
        /// </summary>
        public ArrayList Validate()
        {
            return _workItem.Validate();
        }

        /// <summary>
        /// Wraps the library's copy in a new TfsWorkItem, so the copy and this item share no
        /// wrapper.
        /// </summary>
        public TfsWorkItem Copy()
        {
            return new TfsWorkItem(_workItem.Copy());
        }

        public string GetNextState(string action)
        {
            return _workItem.GetNextState(action);
        }

        public void SyncToLatest()
        {
            _workItem.SyncToLatest();
        }

        public void Reset()
        {
            _workItem.Reset();
        }
    }

    public class TfsWorkItemCollection : BaseTfsObjectCollection<TfsWorkItem>
    {
        public TfsWorkItemCollection() { }

        public TfsWorkItemCollection(IEnumerable<TfsWorkItem> collection) : base(collection) { }

        /// <summary>
        /// Null input leaves the collection empty; otherwise each library work item gets one
        /// wrapper, added in enumeration order.
        /// </summary>
        internal TfsWorkItemCollection(Microsoft.TeamFoundation.WorkItemTracking.Client.WorkItemCollection collection)
        {
            if (null != collection)
            {
                foreach (WorkItem wi in collection)
                {
                    Add(new TfsWorkItem(wi));
                }
            }
        }
    }
}
