// Namespaces of the spell checker that 002's joined files import (using lines) but whose types none of them
// uses yet: an internal marker each, so that the line resolves; a step that uses a namespace's types adds them
// beside it and drops its marker.
namespace DevExpress.XtraSpellChecker { class NamespaceMarker { } }
namespace DevExpress.XtraSpellChecker.Parser { class NamespaceMarker { } }
