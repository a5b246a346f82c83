using System.Web.UI;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit.Forms {
	public partial class InsertTableCellsForm : RichEditDialogBase {
	}
}
