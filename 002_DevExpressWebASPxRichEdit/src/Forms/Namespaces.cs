// A namespace of 002's that the layout options dialog imports (a using line) but whose types no file holds: an
// internal marker, so that the line resolves.
namespace DevExpress.Web.ASPxRichEdit.Dialogs.Controls { class NamespaceMarker { } }
