/*
 * Builds a line-spacing drop-down that holds child commands instead of naming a client command of
 * its own. Command is RichEditClientCommand.None, the text is hidden, and FillItems fills Items
 * with seven new command objects: the three set-spacing commands followed by the four add- and
 * remove-spacing commands.
 */
#region usings

using System.Text;
using System.Resources;
using System.Web;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Platform.Web.Client.ClientObjectModel;
using DevExpress.XtraRichEdit.Localization;
#endregion

namespace DevExpress.Web.ASPxRichEdit {
	#region RERParagraphLineSpacingCommand
	public class RERParagraphLineSpacingCommand : RERDropDownCommandBase {
		 protected override bool ShowText { get { return false; } }
		/// <summary>
		/// None means this item names no client command itself; the specific commands are the items
		/// added in FillItems.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.None; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacing); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingDescription); } }
		protected override string DefaultAccessKey { get { return "K"; } }
		protected override string ImageName { get { return "LineSpacing"; } }
		/// <summary>
		/// DefaultDropDownMode is overridden to false only in this class; the other drop-down
		/// commands shown keep the base value.
		/// </summary>
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERParagraphLineSpacingCommand() : base() {
		}
		public RERParagraphLineSpacingCommand(RibbonItemSize size)
			: base(size) {
		}
		/// <summary>
		/// Each call creates fresh instances through their parameterless constructors, so none of
		/// the items receives a RibbonItemSize. The Add calls run single, sesquialteral, double,
		/// then add before, add after, remove before, remove after.
		/// </summary>
		protected override void FillItems() {
			Items.Add(new RERSetSingleParagraphSpacingCommand());
			Items.Add(new RERSetSesquialteralParagraphSpacingCommand());
			Items.Add(new RERSetDoubleParagraphSpacingCommand());
			Items.Add(new RERAddSpacingBeforeParagraphCommand());
			Items.Add(new RERAddSpacingAfterParagraphCommand());
			Items.Add(new RERRemoveSpacingBeforeParagraphCommand());
			Items.Add(new RERRemoveSpacingAfterParagraphCommand());
		}
	}
	#endregion
}
