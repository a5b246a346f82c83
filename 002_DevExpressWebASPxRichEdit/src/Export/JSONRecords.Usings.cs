namespace DevExpress.Web.ASPxRichEdit.Export {
	using JsonSerializer = DevExpress.Utils.Json.JsonSerializer;
	using DevExpress.XtraRichEdit.Services;
	using DevExpress.XtraRichEdit.Model;
	using DevExpress.XtraRichEdit.Export.OpenXml;
	using DevExpress.XtraRichEdit;
	using DevExpress.XtraRichEdit.Layout;
	using DevExpress.XtraRichEdit.Export;
	using DevExpress.XtraRichEdit.Fields;
	using DevExpress.XtraRichEdit.Commands.Internal;
	using DevExpress.XtraRichEdit.API.Native;
	using DevExpress.XtraRichEdit.API.Native.Implementation;
	using DevExpress.Utils.ListValueConverters;
	using DevExpress.Utils;
	using DevExpress.XtraRichEdit.Fields.Internal;
	using DevExpress.XtraRichEdit.API.Native.Internal;
	using DevExpress.XtraRichEdit.Model.History.FloatingObjects;
	using DevExpress.XtraRichEdit.Internal.Export;
	using DevExpress.XtraSpellChecker;
	using DevExpress.Web.ASPxRichEdit.Internal;
	using DevExpress.XtraSpellChecker.Parser;
	using DevExpress.XtraRichEdit.API.Layout;
	using DevExpress.Utils.Json;
	using DevExpress.Utils.Json.Converters;
}
