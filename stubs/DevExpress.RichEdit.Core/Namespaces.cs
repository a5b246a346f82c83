// The engine namespaces that 002's joined files import (using lines) but whose types none of them uses yet.
// Each holds an internal marker, so that those lines resolve; the steps that use a namespace's types add them
// beside it and drop its marker.
namespace DevExpress.XtraRichEdit.Commands { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Commands.Internal { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Model.Numbering { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Export { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Export.Rtf { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Export.OpenXml { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Export.HtmlConverters { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Platform.Web.Client.ClientObjectModel { class NamespaceMarker { } }
namespace DevExpress.Office.History { class NamespaceMarker { } }
namespace DevExpress.Office.Model { class NamespaceMarker { } }
namespace DevExpress.Office.Services { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.API.Layout { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.API.Native { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.API.Native.Implementation { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.API.Native.Internal { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.API.Native.MailMerge { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Api.Native.Implementation { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Commands.Bookmarks { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Fields { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Fields.Internal { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Fields.Runtime { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Import.OpenXml { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Internal.Export { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Layout { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Layout.Export { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Model.History.FloatingObjects { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Services { class NamespaceMarker { } }
// Namespaces that the Internal/ command files import (step 3).
namespace DevExpress.Services { class NamespaceMarker { } }
namespace DevExpress.CommonNativeMethods { class NamespaceMarker { } }
namespace DevExpress.Office.Export { class NamespaceMarker { } }
namespace DevExpress.Office.Import { class NamespaceMarker { } }
namespace DevExpress.Office.Internal { class NamespaceMarker { } }
namespace DevExpress.Office.Layout { class NamespaceMarker { } }
namespace DevExpress.Office.Localization { class NamespaceMarker { } }
namespace DevExpress.Office.Private { class NamespaceMarker { } }
namespace DevExpress.RichEdit.SpellChecker.Commands { class NamespaceMarker { } }
namespace DevExpress.RichEdit.Services { class NamespaceMarker { } }
namespace DevExpress.Spell { class NamespaceMarker { } }
namespace DevExpress.Xpf.RichEdit { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Commands.Indexed { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Forms { class NamespaceMarker { } }
namespace DevExpress.XtraRichEdit.Import.Rtf { class NamespaceMarker { } }
namespace DevExpress.Services.Implementation { class NamespaceMarker { } }
namespace DevExpress.Office.Import.InternalCommands { class NamespaceMarker { } }
