using System.Runtime;
using System.Web;
using DevExpress.Utils;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Parser;
using JsonSerializer = DevExpress.Utils.Json.JsonSerializer;
using DevExpress.Web;
using System.Runtime.Serialization.Json;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Services;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit;
using DevExpress.Utils.Diagnostics;
using DevExpress.Web.ASPxRichEdit.Diagnostics.Logs;
using DevExpress.XtraSpellChecker.API.Native;
using DevExpress.Utils.Services.Internal;
using DevExpress.XtraSpellChecker.API.Native.Implementation;
using DevExpress.XtraSpellChecker.Native;
using DevExpress.XtraSpellChecker.API;
using DevExpress.Utils.Json;
using DevExpress.Web.ASPxRichEdit.Export.Json;
using DevExpress.Utils.Json.Converters;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	using DevExpress.XtraSpellChecker.Strings;
}
