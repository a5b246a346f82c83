// Namespaces of the spell checker that 002's joined files import (using lines) but whose types none of them
// uses: an internal marker each, so that the line resolves.
namespace DevExpress.Web.ASPxSpellChecker.Native { class NamespaceMarker { } }
namespace DevExpress.XtraSpellChecker.API { class NamespaceMarker { } }
namespace DevExpress.XtraSpellChecker.API.Native { class NamespaceMarker { } }
namespace DevExpress.XtraSpellChecker.API.Native.Implementation { class NamespaceMarker { } }
namespace DevExpress.XtraSpellChecker.Native { class NamespaceMarker { } }
namespace DevExpress.XtraSpellChecker.Strings { class NamespaceMarker { } }
