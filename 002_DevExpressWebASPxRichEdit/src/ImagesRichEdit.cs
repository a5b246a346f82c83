using System.Web;
using System.ComponentModel.Design;
using DevExpress.Web;
using System.Web.UI.WebControls;
using DevExpress.Utils.Design;
using DevExpress.Web.Internal;
using DevExpress.Web.Localization.Internal;
using System.Drawing.Design;
using DevExpress.XtraRichEdit.Export.Rtf;
using DevExpress.XtraRichEdit.Export.OpenXml;
using DevExpress.XtraRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using System.Web.UI;
using DevExpress.XtraRichEdit.Export.HtmlConverters;
using DevExpress.XtraRichEdit;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Model.Numbering;

namespace DevExpress.Web.ASPxRichEdit {
	using DevExpress.Utils;
	using System.Drawing.Imaging;
}
