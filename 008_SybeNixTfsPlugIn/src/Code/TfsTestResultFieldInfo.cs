/*
 * Holds the display settings for one TFS field in test results: height in lines, read-only,
 * visibility, default value and sort position. It also links those settings to the field's
 * definition on the server. The link is kept as a stored ID and name and is resolved lazily
 * against the module's work item store the first time FieldDefinition is read; a successful result
 * is cached. LoadFromXml and CopyFrom replace the stored ID and name and clear that cache, so the
 * next read resolves again. Instances sort by order position, and their settings round-trip
 * through the attributes of one XML element.
 */
using System;
using System.Globalization;
using System.Xml;
using Ralvenor.VoyagerLibrary.Common;
using VelbeLio;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.TfsPlugIn.Code.PlugIn;
using SybeNix.TfsPlugIn.Properties;
using DalvoVo;

namespace SybeNix.TfsPlugIn.Code
{
	public class TfsTestResultFieldInfo : IOrderPosition, ICloneable, IComparable, IComparable<TfsTestResultFieldInfo>
		{
		private readonly TfsConnectPlugInModule _module;

		/// <summary>
		/// These defaults of 1 line and visible match the fallbacks LoadFromXml uses for the same
		/// settings.
		/// </summary>
		private int _heightInLines = 1;
		private bool _isVisible = true;
		private string _defaultValue;

		public TfsTestResultFieldInfo(TfsConnectPlugInModule module)
			{
			_module = module;
			}

		/// <summary>
		/// A cache of the resolved definition, separate from the stored ID and name below. Those
		/// stored values are kept for lookup and saving even when no server definition matches.
		/// </summary>
		private ITfsFieldDefinition _fieldDefinition;
		private int _fieldDefinitionID;
		private string _fieldDefinitionName;
		private bool _isReadOnly;
		private int _orderPosition;

		public ITfsFieldDefinition FieldDefinition
			{
			get
				{
				// A failed lookup returns null, which is not cached, so every later read searches
				// the store again.
				return _fieldDefinition ?? (_fieldDefinition = tryGetFieldDefinition());
				}
			set
				{
				_fieldDefinition = value;
				// Assigning null resets the ID to 0 and the name to null, which
				// tryGetFieldDefinition never matches.
				_fieldDefinitionID = value == null ? 0 : value.ID;
				_fieldDefinitionName = value == null ? null : value.Name;
				}
			}

		public int HeightInLines
			{
			get { return _heightInLines; }
			set { _heightInLines = value; }
			}

		public string FieldDefinitionName
			{
			get
				{
				string result = FieldDefinition?.Name;
				// The localized placeholder is shown when no definition resolves or its name is
				// empty.
				return !string.IsNullOrEmpty(result) ? result : Resources.TfsPlugIn_SR_TfsTestResultFieldInfo_FieldDefinitionName__Unnamed_;
				}
			}

		public TfsConnectPlugInModule Module
			{
			get { return _module; }
			}

		public bool IsReadOnly
			{
			get { return _isReadOnly; }
			set { _isReadOnly = value; }
			}

		public bool IsVisible
			{
			get { return _isVisible; }
			set { _isVisible = value; }
			}

		public string DefaultValue
			{
			get { return _defaultValue; }
			set { _defaultValue = value; }
			}

		public object Clone()
			{
			// The clone shares this instance's module. CopyFrom leaves its cache empty, so it
			// resolves its own definition.
			var clone = new TfsTestResultFieldInfo(_module);
			clone.CopyFrom(this);
			return clone;
			}

		public int CompareTo(object obj)
			{
			return CompareTo((TfsTestResultFieldInfo)obj);
			}

		public int CompareTo(TfsTestResultFieldInfo other)
			{
			// Only the order position counts. For example, positions 2 and 5 give a negative
			// result, and equal positions give 0.
			return _orderPosition.CompareTo(other._orderPosition);
			}

		#region Implementation of IOrderPosition

		void IOrderPosition.StoreOrderPosition(OrderPositionStoreInformation storeInformation)
			{
			}

		int IOrderPosition.OrderPosition
			{
			get { return _orderPosition; }
			set { _orderPosition = value; }
			}

		#endregion

		private ITfsFieldDefinition tryGetFieldDefinition()
			{
			// Matches by ID when both IDs are positive, otherwise by name (ordinal, ignoring case)
			// when both names are non-empty. The first match in store order wins, so a stored ID
			// of 0 with the name "Priority" matches a definition named "PRIORITY".
			foreach (TfsFieldDefinition targetFieldDefinition in _module.ServerController.WorkItemStore.FieldDefinitions)
				{
				if ((targetFieldDefinition.ID > 0 && _fieldDefinitionID > 0 && targetFieldDefinition.ID == _fieldDefinitionID)
					||
					(!string.IsNullOrEmpty(targetFieldDefinition.Name) && !string.IsNullOrEmpty(_fieldDefinitionName) && string.Compare(targetFieldDefinition.Name, _fieldDefinitionName, StringComparison.OrdinalIgnoreCase) == 0))
					{
					return new TfsFieldDefinitionElement(targetFieldDefinition);
					}
				}
			return null;
			}

		public void LoadFromXml(XmlNode itemNode)
			{
			if (itemNode.Attributes != null)
				{
				// heightInLines, orderPosition, fieldDefinition_ID and fieldDefinition_Name are
				// read straight off the indexer, so those attributes must be present. The other
				// three settings go through XmlHelper with defaults.
				_heightInLines = ConvertHelper.ToInt32(itemNode.Attributes["heightInLines"].InnerText, 1);
				XmlHelper.ReadAttribute(out _isReadOnly, itemNode.Attributes["isReadOnly"], false);
				XmlHelper.ReadAttribute(out _isVisible, itemNode.Attributes["isVisible"], true);
				XmlHelper.ReadAttribute(out _defaultValue, itemNode.Attributes["defaultValue"], string.Empty);
				_orderPosition = ConvertHelper.ToInt32(itemNode.Attributes["orderPosition"].InnerText);
				}
			// The cache is cleared so the next read of FieldDefinition resolves against the ID and
			// name loaded below.
			_fieldDefinition = null;
			if (itemNode.Attributes != null)
				{
				_fieldDefinitionID = ConvertHelper.ToInt32(itemNode.Attributes["fieldDefinition_ID"].InnerText);
				_fieldDefinitionName = itemNode.Attributes["fieldDefinition_Name"].InnerText;
				}
			}

		public void SaveToXml(XmlNode itemNode)
			{
			if (itemNode.OwnerDocument != null)
				{
				XmlAttribute xmlAttribute = itemNode.OwnerDocument.CreateAttribute("heightInLines");
				// The invariant culture keeps numbers and the "True"/"False" text the same
				// whatever the current locale, so LoadFromXml can read them back.
				xmlAttribute.InnerText = _heightInLines.ToString(CultureInfo.InvariantCulture);
				itemNode.Attributes?.Append(xmlAttribute);
				xmlAttribute = itemNode.OwnerDocument.CreateAttribute("isReadOnly");
				xmlAttribute.InnerText = _isReadOnly.ToString(CultureInfo.InvariantCulture);
				itemNode.Attributes?.Append(xmlAttribute);
				xmlAttribute = itemNode.OwnerDocument.CreateAttribute("isVisible");
				xmlAttribute.InnerText = _isVisible.ToString(CultureInfo.InvariantCulture);
				itemNode.Attributes?.Append(xmlAttribute);
				xmlAttribute = itemNode.OwnerDocument.CreateAttribute("defaultValue");
				xmlAttribute.InnerText = _defaultValue;
				itemNode.Attributes?.Append(xmlAttribute);
				xmlAttribute = itemNode.OwnerDocument.CreateAttribute("orderPosition");
				xmlAttribute.InnerText = _orderPosition.ToString(CultureInfo.InvariantCulture);
				itemNode.Attributes?.Append(xmlAttribute);
				xmlAttribute = itemNode.OwnerDocument.CreateAttribute("fieldDefinition_ID");
				// ID and name come from the resolved definition, or from the stored values when the
				// field is missing on the server.
				xmlAttribute.InnerText = (FieldDefinition?.ID ?? _fieldDefinitionID).ToString(CultureInfo.InvariantCulture);
				itemNode.Attributes?.Append(xmlAttribute);
				xmlAttribute = itemNode.OwnerDocument.CreateAttribute("fieldDefinition_Name");
				// A null here saves an attribute with empty text.
				xmlAttribute.InnerText = FieldDefinition?.Name ?? _fieldDefinitionName;
				itemNode.Attributes?.Append(xmlAttribute);
				}
			}

		public void CopyFrom(TfsTestResultFieldInfo source)
			{
			// The stored ID and name are copied, but not the cached definition, which is cleared.
			// The module stays the one passed to this instance's constructor.
			_fieldDefinitionID = source._fieldDefinitionID;
			_fieldDefinitionName = source._fieldDefinitionName;
			_orderPosition = source._orderPosition;
			_heightInLines = source._heightInLines;
			_isReadOnly = source._isReadOnly;
			_isVisible = source._isVisible;
			_defaultValue = source._defaultValue;
			_fieldDefinition = null;
			}
		}
	}
