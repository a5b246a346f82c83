// Namespaces of the vendor web library that 002's dialogs import (using lines) but whose types none of them uses:
// an internal marker in each, so that the line resolves.
namespace DevExpress.Web.Internal.XmlSerializers { class FormsNamespaceMarker { } }
// Imported by the Internal/ command files.
namespace DevExpress.Web.Internal.XmlProcessor { class NamespaceMarker { } }
