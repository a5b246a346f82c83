// Stand-in for the vendor web library's IRibbonInternalItem: marks a ribbon item that a control defines in
// code (its texts and command come from the item class), as opposed to one declared in a page's markup.
namespace DevExpress.Web.Internal {
	public interface IRibbonInternalItem {
	}
}
