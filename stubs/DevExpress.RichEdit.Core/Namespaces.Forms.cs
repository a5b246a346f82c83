// Engine namespaces that 002's dialogs import (using lines) but whose types none of them uses: an internal marker
// in each, so that the line resolves.
namespace DevExpress.Office.Utils { class FormsNamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Internal { class FormsNamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Dialogs { class FormsNamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Dialogs.ParameterDecoder { class FormsNamespaceMarker { } }
