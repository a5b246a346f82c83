/*
 * Three drop-down items, each binding one paragraph-spacing client command and reading its caption
 * and tooltip from XtraRichEditLocalizer. All other behaviour comes from RERDropDownCommandBase.
 */
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;

namespace DevExpress.Web.ASPxRichEdit {
	// The three spacing entries of the line spacing drop-down (RERParagraphLineSpacingCommand) beside
	// RERAddSpacingBeforeParagraphCommand; like it, they carry no image and no access key.
	#region RERAddSpacingAfterParagraphCommand
	public class RERAddSpacingAfterParagraphCommand : RERDropDownCommandBase {
		/// <summary>
		/// Its integer value becomes the item's name unless Name is set.
		/// </summary>
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.AddSpacingAfterParagraph; } }
		/// <summary>
		/// GetString is called on every read, not cached, so the caption is taken at the moment the
		/// base asks for it.
		/// </summary>
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingAddSpaceAfterParagraph); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingAddSpaceAfterParagraphDescription); } }
		/// <summary>
		/// Gives a Small item through the base's parameterless constructor.
		/// </summary>
		public RERAddSpacingAfterParagraphCommand()
			: base() {
		}
		public RERAddSpacingAfterParagraphCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERRemoveSpacingBeforeParagraphCommand
	/// <summary>
	/// Overrides neither FillItems nor DefaultDropDownMode, so it has no entries of its own and
	/// DropDownMode stays true; the same holds for the other two items.
	/// </summary>
	public class RERRemoveSpacingBeforeParagraphCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.RemoveSpacingBeforeParagraph; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingRemoveSpaceBeforeParagraph); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingRemoveSpaceBeforeParagraphDescription); } }
		public RERRemoveSpacingBeforeParagraphCommand()
			: base() {
		}
		public RERRemoveSpacingBeforeParagraphCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERRemoveSpacingAfterParagraphCommand
	public class RERRemoveSpacingAfterParagraphCommand : RERDropDownCommandBase {
		/// <summary>
		/// The base trims this tooltip text before display unless ToolTip is set explicitly.
		/// </summary>
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.RemoveSpacingAfterParagraph; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingRemoveSpaceAfterParagraph); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingRemoveSpaceAfterParagraphDescription); } }
		public RERRemoveSpacingAfterParagraphCommand()
			: base() {
		}
		/// <summary>
		/// Passes the size straight to the base; text and name still come from the overrides above.
		/// </summary>
		public RERRemoveSpacingAfterParagraphCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
