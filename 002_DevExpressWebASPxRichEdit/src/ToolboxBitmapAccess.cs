/*
 * Declares ToolboxBitmapAccess, an internal class with no members at all.
 */
namespace DevExpress.Web.ASPxRichEdit {
	internal class ToolboxBitmapAccess {
	}
}
