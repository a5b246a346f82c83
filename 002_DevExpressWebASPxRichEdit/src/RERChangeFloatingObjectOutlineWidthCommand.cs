/*
 * Defines the ribbon combo box for the floating-object outline width, which sends
 * RichEditClientCommand.ChangeFloatingObjectOutlineWidth. Its default list of ten widths is built
 * in GetItems and handed to the base class through DefaultItems.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERChangeFloatingObjectOutlineWidthCommand : RERComboBoxCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.ChangeFloatingObjectOutlineWidth; } }
		protected override string DefaultText { get { 
			return XtraRichEditLocalizer.GetString(
				XtraRichEditStringId.RibbonStringId_ChangeFloatingObjectOutlineWidth); } 
		}
		protected override string DefaultToolTip { get { 
			return XtraRichEditLocalizer.GetString(
				XtraRichEditStringId.RibbonStringId_ChangeFloatingObjectOutlineWidth_Description); } 
		}
		protected override string DefaultAccessKey { get { return "W"; } }
		public RERChangeFloatingObjectOutlineWidthCommand()
			: base() {
		}
		/// <summary>
		/// Yields a fresh list only while Items is null or empty, and null otherwise, so a second
		/// call to RERComboBoxCommandBase.FillItems adds no duplicates.
		/// </summary>
		protected override ListEditItemCollection DefaultItems { 
			get { 
				if(Items == null || Items.Count == 0)
					return GetItems();
				return null;
			} 
		}
		/// <summary>
		/// Each value is the point size times 20: for example, "0.25 pt" is 5 and "1.5 pt" is 30.
		/// The values are plain ints, matching the int ValueType the base constructor sets.
		/// </summary>
		protected ListEditItemCollection GetItems() {
			ListEditItemCollection items = new ListEditItemCollection();
			items.Add("0 pt", 0);
			items.Add("0.25 pt", 5);
			items.Add("0.5 pt", 10);
			items.Add("0.75 pt", 15);
			items.Add("1 pt", 20);
			items.Add("1.5 pt", 30);
			items.Add("2.25 pt", 45);
			items.Add("3 pt", 60);
			items.Add("4.5 pt", 90);
			items.Add("6 pt", 120);
			return items;
		}
	}
}
