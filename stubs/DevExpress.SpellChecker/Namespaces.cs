// Namespace of the spell checker that 002's joined files import (using lines) but whose types none of them
// uses: an internal marker, so that the line resolves.
namespace DevExpress.Web.ASPxSpellChecker.Native { class NamespaceMarker { } }
