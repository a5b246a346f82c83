// Namespaces of 002's own code that the joined files import (using lines) but that no file of the code holds:
// an internal marker each, so that the line resolves.
namespace DevExpress.Web.ASPxRichEdit.Export.Json { class NamespaceMarker { } }
namespace DevExpress.Web.ASPxRichEdit.Model { class NamespaceMarker { } }
namespace DevExpress.Web.ASPxRichEdit.Server { class NamespaceMarker { } }
namespace DevExpress.Web.ASPxRichEdit.Diagnostics.Logs { class NamespaceMarker { } }
