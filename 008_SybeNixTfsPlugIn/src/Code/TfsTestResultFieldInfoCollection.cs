/*
 * Keeps the ordered list of field settings for one module and persists it as a "configuration"
 * root with one "item" child per entry. Loading replaces the contents and sorts them by order
 * position. Saving first sorts this list in place, so the items are written in position order.
 */
using System.Collections.Generic;
using System.Xml;
using SybeNix.TfsPlugIn.Code.PlugIn;
using SybeNix.TfsPlugIn.Properties;

namespace SybeNix.TfsPlugIn.Code
{
	public class TfsTestResultFieldInfoCollection : List<TfsTestResultFieldInfo>
		{
		private readonly TfsConnectPlugInModule _module;

		public TfsTestResultFieldInfoCollection(TfsConnectPlugInModule module)
			{
			_module = module;
			}

		public TfsConnectPlugInModule Module
			{
			get { return _module; }
			}

		public void LoadFromXml(string rawXml)
			{
			// A null or empty string leaves the list empty. Malformed XML throws from LoadXml
			// after the list has already been cleared.
			Clear();

			if (!string.IsNullOrEmpty(rawXml))
				{
				var document = new XmlDocument();
				document.LoadXml(rawXml);

				// If the root element has another name, the list stays empty.
				XmlNode configurationNode = document.SelectSingleNode("/configuration");
				if (configurationNode != null)
					{
					loadFromXml(configurationNode);
					}
				}
			}

		public string SaveToXml()
			{
			var document = new XmlDocument();
			XmlElement configurationElement = document.CreateElement("configuration");
			document.AppendChild(configurationElement);
			saveToXml(configurationElement);
			return document.OuterXml;
			}

		private void loadFromXml(XmlNode configurationNode)
			{
			Clear();

			XmlNodeList itemNodelist = configurationNode.SelectNodes("item");
			if (itemNodelist != null)
				{
				foreach (XmlNode itemNode in itemNodelist)
					{
					var fieldInfo = new TfsTestResultFieldInfo(_module);
					fieldInfo.LoadFromXml(itemNode);
					Add(fieldInfo);
					}
				}
			// List.Sort uses the items' position comparison and is not stable, so entries with
			// equal positions may change order.
			Sort();
			}

		private void saveToXml(XmlNode configurationNode)
			{
			// Saving reorders the in-memory list itself, not a copy.
			Sort();

			foreach (TfsTestResultFieldInfo f in this)
				{
				if (configurationNode.OwnerDocument != null)
					{
					XmlElement item = configurationNode.OwnerDocument.CreateElement("item");
					configurationNode.AppendChild(item);

					f.SaveToXml(item);
					}
				}
			}

		public void CopyFrom(TfsTestResultFieldInfoCollection source)
			{
			Clear();
			// The same instances are added, not clones, so a change made through either collection
			// shows in both. The source's module is not taken over.
			source.ForEach(a => { Add(a); });
			}
		}
	}
