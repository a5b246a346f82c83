// Stand-in for the vendor web library's handler of the devExpress/resources configuration section. Declared in
// web.config as <section name="resources" type="DevExpress.Web.ResourcesSectionHandler, DevExpress.Web" /> inside
// <sectionGroup name="devExpress">; the section lists <add type="DevExtreme" /> and <add type="ThirdParty" />.
using System;
using System.Configuration;
using System.Linq;
using System.Xml;

namespace DevExpress.Web {
	public class ResourcesSectionHandler : IConfigurationSectionHandler {
		public object Create(object parent, object configContext, XmlNode section) {
			return section.SelectNodes("add").Cast<XmlNode>()
				.Select(node => (ResourcesType)Enum.Parse(typeof(ResourcesType), node.Attributes["type"].Value, true))
				.ToArray();
		}
	}
}
