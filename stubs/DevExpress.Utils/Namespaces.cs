// A namespace of the vendor's shared utilities that 002's joined files import (using lines) but whose types
// none of them uses yet: an internal marker, so that the line resolves; a step that uses its types adds them
// beside it and drops the marker.
namespace DevExpress.Utils.Design { class NamespaceMarker { } }
