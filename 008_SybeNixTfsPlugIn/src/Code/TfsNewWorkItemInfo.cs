/*
 * Holds the TFS project and work item type chosen for new work items, and persists them as
 * attributes of a "configuration" XML element. Only the project ID, the project name and the type
 * name are persisted. The live project and type objects are looked up lazily from the module's
 * work item store on first read and cached. Loading XML or CopyFrom clears that cache so the next
 * read resolves again from the stored keys. The work item type lookup goes through Project, so
 * reading WorkItemType may also resolve the project.
 */
using System;
using System.Xml;
using Ralvenor.VoyagerLibrary.Common;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.TfsPlugIn.Code.PlugIn;
using DalvoVo;

namespace SybeNix.TfsPlugIn.Code
{
    public class TfsNewWorkItemInfo : ICloneable
    {
        /// <summary>
        /// Provides ServerController.WorkItemStore for lookups; clones share this same module.
        /// </summary>
        private readonly TfsConnectPlugInModule _module;
        private ITfsProject _project;
        private int _projectID;
        private string _projectName;
        private ITfsWorkItemType _workItemType;
        private string _workItemTypeName;

        public TfsNewWorkItemInfo(TfsConnectPlugInModule module)
        {
            _module = module;
        }

        public ITfsProject Project
        {
            // A null lookup result is not cached, so every read retries the search while nothing
            // matches.
            get { return _project ?? (_project = tryGetProject()); }
            // Keeps the persisted keys in step with the object; assigning null resets them to 0
            // and null.
            set
            {
                _project = value;
                _projectID = value == null ? 0 : value.ID;
                _projectName = value == null ? null : value.Name;
            }
        }

        public ITfsWorkItemType WorkItemType
        {
            get { return _workItemType ?? (_workItemType = tryGetWorkItemType()); }
            // Only the type name is stored; the project keys are left untouched.
            set
            {
                _workItemType = value;
                _workItemTypeName = value == null ? null : value.Name;
            }
        }

        public TfsConnectPlugInModule Module
        {
            get { return _module; }
        }

        public string ProjectName
        {
            get
            {
                // Reading this can trigger the project lookup against the work item store.
                ITfsProject project = Project;
                if (project != null)
                    return project.Name;
                return string.Empty;
            }
        }

        #region ICloneable Members

        /// <summary>
        /// The clone copies only the keys and resolves its own project and type objects on first
        /// read.
        /// </summary>
        public object Clone()
        {
            TfsNewWorkItemInfo clone = new TfsNewWorkItemInfo(_module);
            clone.CopyFrom(this);
            return clone;
        }

        #endregion

        private ITfsProject tryGetProject()
        {
            // No search happens unless _projectID is positive. A project then matches by equal ID
            // or by case-insensitive name, and the first match in store order wins: with stored ID
            // 5 and name "Alpha", a project with ID 9 named "alpha" matches by name.
            if (_projectID > 0)
                foreach (TfsProject project in _module.ServerController.WorkItemStore.Projects)
                    if ((project.ID > 0 && project.ID == _projectID) ||
                        (!string.IsNullOrEmpty(project.Name) && !string.IsNullOrEmpty(_projectName) &&
                         string.Compare(project.Name, _projectName, StringComparison.OrdinalIgnoreCase) == 0))
                        return new TfsProjectElement(project);

            return null;
        }

        private ITfsWorkItemType tryGetWorkItemType()
        {
            // Only a TfsProjectElement is searched; a Project set to another ITfsProject
            // implementation yields null here.
            TfsProjectElement tpe = Project as TfsProjectElement;
            if (tpe != null && !string.IsNullOrEmpty(_workItemTypeName))
                foreach (TfsWorkItemType wit in tpe.Project.WorkItemTypes)
                    if (!string.IsNullOrEmpty(wit.Name) && !string.IsNullOrEmpty(_workItemTypeName) &&
                        string.Compare(wit.Name, _workItemTypeName, StringComparison.OrdinalIgnoreCase) == 0)
                        return new TfsWorkItemTypeElement(wit);

            return null;
        }

        #region (De)serialization

        public void LoadFromXml(string rawXml)
        {
            // Null or empty input leaves the current state and caches untouched; malformed XML
            // throws from LoadXml.
            if (!string.IsNullOrEmpty(rawXml))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(rawXml);
                XmlNode configurationRootNode = xmlDoc.SelectSingleNode("/configuration");
                // Without a root "configuration" node nothing changes, including the cached
                // objects.
                if (configurationRootNode != null)
                    loadFromXml(configurationRootNode);
            }
        }

        public string SaveToXml()
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement configurationRootNode = xmlDoc.CreateElement("configuration");
            xmlDoc.AppendChild(configurationRootNode);
            saveToXml(configurationRootNode);

            return xmlDoc.OuterXml;
        }

        private void loadFromXml(XmlNode itemNode)
        {
            if (itemNode.Attributes != null)
            {
                XmlHelper.ReadAttribute(out _projectID, itemNode.Attributes["projectID"], 0);
                XmlHelper.ReadAttribute(out _projectName, itemNode.Attributes["projectName"], (string) null);
                XmlHelper.ReadAttribute(out _workItemTypeName,
                    itemNode.Attributes["workItemTypeName"], (string) null);
            }

            // The cached objects are cleared so the next read resolves them from the newly loaded
            // keys.
            _project = null;
            _workItemType = null;
        }

        private void saveToXml(XmlNode itemNode)
        {
            if (itemNode.OwnerDocument != null)
            {
                XmlAttribute attrb = itemNode.OwnerDocument.CreateAttribute("projectID");
                // Invariant culture keeps the written ID readable regardless of the user's locale.
                attrb.InnerText = _projectID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (itemNode.Attributes != null) itemNode.Attributes.Append(attrb);

                attrb = itemNode.OwnerDocument.CreateAttribute("projectName");
                attrb.InnerText = _projectName;
                if (itemNode.Attributes != null) itemNode.Attributes.Append(attrb);

                attrb = itemNode.OwnerDocument.CreateAttribute("workItemTypeName");
                attrb.InnerText = _workItemTypeName;
                if (itemNode.Attributes != null) itemNode.Attributes.Append(attrb);
            }
        }

        /// <summary>
        /// Copies only the persisted keys from a non-null source; the resolved objects are rebuilt
        /// on demand.
        /// </summary>
        public void CopyFrom(TfsNewWorkItemInfo source)
        {
            _projectID = source._projectID;
            _projectName = source._projectName;
            _workItemTypeName = source._workItemTypeName;

            // reset
            _project = null;
            _workItemType = null;
        }

        #endregion
    }
}
