// A namespace of the vendor's data library that 002's dialogs import (a using line) but whose types they do not
// use: an internal marker, so that the line resolves.
namespace DevExpress.Data { class FormsNamespaceMarker { } }
