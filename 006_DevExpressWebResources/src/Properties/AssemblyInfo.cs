using System.Web.UI;

// The client files that pages fetch through WebResource.axd.
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Globalize.cldr.js", "text/javascript")]
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Globalize.cldr.event.js", "text/javascript")]
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Globalize.cldr.supplemental.js", "text/javascript")]
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Globalize.cldr.unresolved.js", "text/javascript")]
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Globalize.globalize.js", "text/javascript")]
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Globalize.globalize.message.js", "text/javascript")]
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Globalize.globalize.number.js", "text/javascript")]
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Globalize.globalize.currency.js", "text/javascript")]
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Globalize.globalize.date.js", "text/javascript")]
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Ace.ace.js", "text/javascript")]
[assembly: WebResource("DevExpress.Web.Resources.Scripts.Ace.ext-language_tools.js", "text/javascript")]
