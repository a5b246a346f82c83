using System;
using System.Collections;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using DalvoVo.Base;

namespace DalvoVo
{
    /// <summary>
    /// Represents a single work item
    /// </summary>
    public class TfsWorkItem : BaseTfsObject
    {
        /// <summary>
        /// The wrapped library work item. Every member here reads from or acts on it directly, so
        /// this class keeps no state of its own. Changes made through any other reference to the
        /// same item show up here too.
        /// </summary>
        private readonly WorkItem _workItem;

        /// <summary>
        /// Used when a library work item already exists, for example a query result or the result
        /// of Copy. The instance is kept as given.
        /// </summary>
        internal TfsWorkItem(WorkItem workItem)
        {
            _workItem = workItem;
        }

        /// <summary>
        /// Creates in instance of <see cref="TfsWorkItem"/>
        /// </summary>
        /// <param name="workItemType">work item type</param>
        public TfsWorkItem(TfsWorkItemType workItemType)
        {
            // Builds a new, unsaved work item of the given type. A null type throws
            // NullReferenceException when its inner type is read.
            _workItem = new WorkItem(workItemType.WorkItemType);
        }

        /// <summary>
        /// Title of the work item
        /// </summary>
        public string Title
        {
            get { return _workItem.Title; }
        }

        /// <summary>
        /// Status of the work item
        /// </summary>
        public string State
        {
            get { return _workItem.State; }
        }

        /// <summary>
        /// Area ID of the work item
        /// </summary>
        public int AreaID
        {
            get { return _workItem.AreaId; }
        }

        /// <summary>
        /// Area path of the work item
        /// </summary>
        public string AreaPath
        {
            get { return _workItem.AreaPath; }
        }

        /// <summary>
        /// URL of the work item
        /// </summary>
        public Uri Uri
        {
            get { return _workItem.Uri; }
        }

        /// <summary>
        /// TFS work item store
        /// </summary>
        public TfsWorkItemStore Store
        {
            // Each read builds a new wrapper around the same store. Two reads give different
            // objects, so do not compare them by reference. Revisions, Project, Attachments,
            // Links, Fields and Type behave the same way.
            get { return new TfsWorkItemStore(_workItem.Store); }
        }

        /// <summary>
        /// Revision number, indicating how many times the work item has been modified
        /// </summary>
        public int Rev
        {
            get { return _workItem.Rev; }
        }

        /// <summary>
        /// Reason why this work item is in its current state
        /// </summary>
        public string Reason
        {
            get { return _workItem.Reason; }
        }

        /// <summary>
        /// The number of links on the work item
        /// </summary>
        public int RelatedLinkCount
        {
            get { return _workItem.RelatedLinkCount; }
        }

        /// <summary>
        /// The last time the work item was changed
        /// </summary>
        public DateTime RevisedDate
        {
            get { return _workItem.RevisedDate; }
        }

        /// <summary>
        /// The last revision whose data has been loaded for this work item, or 0 if no revision data is loaded
        /// </summary>
        public int Revision
        {
            // Not the same as Rev. This is the last revision whose data is loaded, and it can be 0
            // while Rev is not.
            get { return _workItem.Revision; }
        }

        /// <summary>
        /// The revisions available for a given work item
        /// </summary>
        public TfsRevisionCollection Revisions
        {
            // A new collection wrapper is built on every read. When iterating more than once, keep
            // one instance.
            get { return new TfsRevisionCollection(_workItem.Revisions); }
        }

        /// <summary>
        /// The Team Foundation project in which this work item resides
        /// </summary>
        public TfsProject Project
        {
            get { return new TfsProject(_workItem.Project); }
        }

        /// <summary>
        /// The number of attached file links on the work item
        /// </summary>
        public int AttachedFileCount
        {
            get { return _workItem.AttachedFileCount; }
        }

        /// <summary>
        /// All attachments of the work item
        /// </summary>
        public TfsAttachmentCollection Attachments
        {
            get { return new TfsAttachmentCollection(_workItem.Attachments); }
        }

        /// <summary>
        /// The name of the user who last changed the work item
        /// </summary>
        public string ChangedBy
        {
            get { return _workItem.ChangedBy; }
        }

        /// <summary>
        /// The date on which the work item was last changed
        /// </summary>
        public DateTime ChangedDate
        {
            get { return _workItem.ChangedDate; }
        }

        /// <summary>
        /// The name of the user who created the work item
        /// </summary>
        public string CreatedBy
        {
            get { return _workItem.CreatedBy; }
        }

        /// <summary>
        /// The date on which the work item was created
        /// </summary>
        public DateTime CreatedDate
        {
            get { return _workItem.CreatedDate; }
        }

        /// <summary>
        /// The description for this work item
        /// </summary>
        public string Description
        {
            get { return _workItem.Description; }
        }

        /// <summary>
        /// The display form specified in the work item type definition
        /// </summary>
        public string DisplayForm
        {
            get { return _workItem.DisplayForm; }
        }

        /// <summary>
        /// The number of external links on the work item
        /// </summary>
        public int ExternalLinkCount
        {
            get { return _workItem.ExternalLinkCount; }
        }

        /// <summary>
        /// The comments added when this work item's latest revision was saved
        /// </summary>
        public string History
        {
            get { return _workItem.History; }
        }

        /// <summary>
        /// The number of hyperlinks on the work item
        /// </summary>
        /// <remarks>Sadly TFS does not expose the details of hyperlinks; they are stored in Fields</remarks>
        public int HyperLinkCount
        {
            get { return _workItem.HyperLinkCount; }
        }

        /// <summary>
        /// Gets a value indicating whether the work item has pending changes
        /// </summary>
        public bool IsDirty
        {
            get { return _workItem.IsDirty; }
        }

        /// <summary>
        /// Gets a value indicating whether the work item is opened in full-open mode
        /// </summary>
        public bool IsOpen
        {
            get { return _workItem.IsOpen; }
        }

        /// <summary>
        /// Gets a value indicating whether the work item is opened in partial-open mode
        /// </summary>
        public bool IsPartialOpen
        {
            get { return _workItem.IsPartialOpen; }
        }

        /// <summary>
        /// Gets a value indicating whether the work item is opened in read-only mode
        /// </summary>
        public bool IsReadOnlyOpen
        {
            get { return _workItem.IsReadOnlyOpen; }
        }

        /// <summary>
        /// Iteration number for this work item
        /// </summary>
        public int IterationID
        {
            get { return _workItem.IterationId; }
        }

        /// <summary>
        /// Iteration string for this work item
        /// </summary>
        public string IterationPath
        {
            get { return _workItem.IterationPath; }
        }

        /// <summary>
        /// The links of the work item
        /// </summary>
        public TfsLinkCollection Links
        {
            get { return new TfsLinkCollection(_workItem.Links); }
        }

        /// <summary>
        /// The name of the node to which this work item is assigned
        /// </summary>
        public string NodeName
        {
            get { return _workItem.NodeName; }
        }

        /// <summary>
        /// Id number of this work item
        /// </summary>
        public int ID
        {
            get { return _workItem.Id; }
        }

        /// <summary>
        /// Fields of this work item
        /// </summary>
        public TfsFieldCollection Fields
        {
            // Built anew on every read. Field lookups inside a loop should reuse one instance.
            get { return new TfsFieldCollection(_workItem.Fields); }
        }

        /// <summary>
        /// WorkItem type
        /// </summary>
        public TfsWorkItemType Type
        {
            get { return new TfsWorkItemType(_workItem.Type); }
        }

        /// <summary>
        /// Opens a work item instance for access
        /// </summary>
        public void Open()
        {
            // Acts on the shared library item, so every wrapper of that item sees the new open
            // mode.
            _workItem.Open();
        }

        /// <summary>
        /// Opens a work item instance for access in partial-open mode
        /// </summary>
        public void PartialOpen()
        {
            _workItem.PartialOpen();
        }

        /// <summary>
        /// Indicates whether the work item has all needed values entered
        /// </summary>
        public bool IsValid()
        {
            // Gives only pass or fail. Use Validate to find out which fields fail.
            return _workItem.IsValid();
        }

        /// <summary>
        /// Saves a work item to the Team Foundation data tier
        /// </summary>
        /// <exception cref="WorkItemInvalidException">Thrown when there is a validation error</exception>
        public void Save()
        {
            // Throws on validation errors instead of returning them. Calling Validate first lets
            // callers report all problems at once.
            _workItem.Save();
        }

        /// <summary>
        /// Returns an ArrayList of all validation errors
        /// </summary>
        public ArrayList Validate()
        {
            // The list is returned as the library gives it, so its items are not wrapped in this
            // library's types. An empty list means no validation errors.
            return _workItem.Validate();
        }

        /// <summary>
        /// Creates a copy of the current work item object
        /// </summary>
        public TfsWorkItem Copy()
        {
            // The copy is a separate library item with its own wrapper. Changes to it do not reach
            // this instance.
            return new TfsWorkItem(_workItem.Copy());
        }

        /// <summary>
        /// Returns the state for a given action
        /// </summary>
        /// <param name="action">Name of the transition action</param>
        public string GetNextState(string action)
        {
            // The resulting state comes from the transitions in the work item type definition, not
            // from anything in this class.
            return _workItem.GetNextState(action);
        }

        /// <summary>
        /// Refreshes a work item
        /// </summary>
        public void SyncToLatest()
        {
            _workItem.SyncToLatest();
        }

        /// <summary>
        /// Clears out all fields, links, attachments, and files in a WorkItem object
        /// </summary>
        public void Reset()
        {
            // Acts on the shared library item, so other wrappers of it also see the cleared
            // values.
            _workItem.Reset();
        }
    }
}
