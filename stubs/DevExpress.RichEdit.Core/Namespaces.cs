// The engine namespaces that 002's joined files import (using lines) but whose types none of them uses yet.
// Each holds an internal marker, so that those lines resolve; the steps that use a namespace's types add them
// beside it and drop its marker.
namespace DevExpress.XtraRichEdit.Commands { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Commands.Internal { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Model { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Model.Numbering { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Export { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Export.Rtf { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Export.OpenXml { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Export.HtmlConverters { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Platform.Web.Client.ClientObjectModel { class NamespaceMarker { } }
namespace DevExpress.Office.Drawing { class NamespaceMarker { } }
namespace DevExpress.Office.History { class NamespaceMarker { } }
