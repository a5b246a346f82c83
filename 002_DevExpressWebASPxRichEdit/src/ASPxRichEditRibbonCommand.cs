/*
 * Defines ribbon items for the rich edit control that act on floating objects: five toggle items
 * that set a middle or bottom alignment, and two split drop-downs that move an object forward or
 * backward in the stacking order, together with their six child items. Every class only supplies
 * values to its base: the client command to send, localized text and tooltip read from
 * XtraRichEditLocalizer, an access key and an image name. The two placeholder classes send
 * RichEditClientCommand.None themselves and fill their Items with three child commands each in
 * FillItems, so the children carry the actual actions.
 */
using System.Text;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
namespace DevExpress.Web.ASPxRichEdit {
	#region RERSetFloatingObjectMiddleCenterAlignmentCommand
	/// <summary>
	/// Toggle item for the middle-center position. Like the other four alignment classes here, it
	/// derives from RERDropDownToggleCommandBase and differs from them only in the command, string
	/// ids, access key and image name it returns.
	/// </summary>
	public class RERSetFloatingObjectMiddleCenterAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectMiddleCenterAlignment; } }
		/// <summary>
		/// DefaultText and DefaultToolTip call the localizer on every read, so they reflect the
		/// localization active when the base reads them rather than a value captured at
		/// construction.
		/// </summary>
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_SetFloatingObjectMiddleCenterAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_SetFloatingObjectMiddleCenterAlignmentDescription); } }
		/// <summary>
		/// The five alignment items use the access keys MC, MR, BL, BC and BR, which are all
		/// distinct from each other.
		/// </summary>
		protected override string DefaultAccessKey { get { return "MC"; } }
		/// <summary>
		/// Every alignment image name is AlignFloatingObject followed by the position, matching the
		/// command name.
		/// </summary>
		protected override string ImageName { get { return "AlignFloatingObjectMiddleCenter"; } }
		/// <summary>
		/// The parameterless constructor leaves the item size to the base's default; the other
		/// passes the requested RibbonItemSize through to the base unchanged.
		/// </summary>
		public RERSetFloatingObjectMiddleCenterAlignmentCommand() { }
		public RERSetFloatingObjectMiddleCenterAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERSetFloatingObjectMiddleRightAlignmentCommand
	/// <summary>
	/// Middle-right counterpart of the class above, with the same base; it sends
	/// SetFloatingObjectMiddleRightAlignment.
	/// </summary>
	public class RERSetFloatingObjectMiddleRightAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectMiddleRightAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_SetFloatingObjectMiddleRightAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_SetFloatingObjectMiddleRightAlignmentDescription); } }
		protected override string DefaultAccessKey { get { return "MR"; } }
		protected override string ImageName { get { return "AlignFloatingObjectMiddleRight"; } }
		public RERSetFloatingObjectMiddleRightAlignmentCommand() { }
		public RERSetFloatingObjectMiddleRightAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERSetFloatingObjectBottomLeftAlignmentCommand
	/// <summary>
	/// Bottom-left toggle item; it sends SetFloatingObjectBottomLeftAlignment and uses the access
	/// key BL.
	/// </summary>
	public class RERSetFloatingObjectBottomLeftAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectBottomLeftAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_SetFloatingObjectBottomLeftAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_SetFloatingObjectBottomLeftAlignmentDescription); } }
		protected override string DefaultAccessKey { get { return "BL"; } }
		protected override string ImageName { get { return "AlignFloatingObjectBottomLeft"; } }
		public RERSetFloatingObjectBottomLeftAlignmentCommand() { }
		public RERSetFloatingObjectBottomLeftAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERSetFloatingObjectBottomCenterAlignmentCommand
	/// <summary>
	/// Bottom-center toggle item; it sends SetFloatingObjectBottomCenterAlignment and uses the
	/// access key BC.
	/// </summary>
	public class RERSetFloatingObjectBottomCenterAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectBottomCenterAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_SetFloatingObjectBottomCenterAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_SetFloatingObjectBottomCenterAlignmentDescription); } }
		protected override string DefaultAccessKey { get { return "BC"; } }
		protected override string ImageName { get { return "AlignFloatingObjectBottomCenter"; } }
		public RERSetFloatingObjectBottomCenterAlignmentCommand() { }
		public RERSetFloatingObjectBottomCenterAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERSetFloatingObjectBottomRightAlignmentCommand
	/// <summary>
	/// Bottom-right toggle item; it sends SetFloatingObjectBottomRightAlignment and uses the access
	/// key BR.
	/// </summary>
	public class RERSetFloatingObjectBottomRightAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectBottomRightAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_SetFloatingObjectBottomRightAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_SetFloatingObjectBottomRightAlignmentDescription); } }
		protected override string DefaultAccessKey { get { return "BR"; } }
		protected override string ImageName { get { return "AlignFloatingObjectBottomRight"; } }
		public RERSetFloatingObjectBottomRightAlignmentCommand() { }
		public RERSetFloatingObjectBottomRightAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectBringForwardPlaceholderCommand
	/// <summary>
	/// Split button that heads the bring-forward group. It derives from RERDropDownCommandBase
	/// rather than the toggle base, and its Command is None, so pressing it sends no
	/// floating-object command of its own; the concrete actions are the three children added in
	/// FillItems.
	/// </summary>
	public class RERFloatingObjectBringForwardPlaceholderCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.None; } }
		/// <summary>
		/// Uses its own placeholder string ids rather than those of
		/// RERFloatingObjectBringForwardCommand, even though both return the
		/// FloatingObjectBringForward image.
		/// </summary>
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectBringForwardPlaceholder); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectBringForwardPlaceholderDescription); } }
		protected override string DefaultAccessKey { get { return "AF"; } }
		protected override string ImageName { get { return "FloatingObjectBringForward"; } }
		/// <summary>
		/// Returns false for the drop-down mode in this group; the send-backward placeholder
		/// returns the same value.
		/// </summary>
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERFloatingObjectBringForwardPlaceholderCommand() { }
		public RERFloatingObjectBringForwardPlaceholderCommand(RibbonItemSize size) : base(size) { }
		/// <summary>
		/// Creates each child with its parameterless constructor, so the children take the base's
		/// default size, not the size passed to this button. The calls add bring forward, bring to
		/// front and bring in front of text, in that order.
		/// </summary>
		protected override void FillItems() {
			Items.Add(new RERFloatingObjectBringForwardCommand());
			Items.Add(new RERFloatingObjectBringToFrontCommand());
			Items.Add(new RERFloatingObjectBringInFrontOfTextCommand());
		}
	}
	#endregion
	#region RERFloatingObjectBringForwardCommand
	/// <summary>
	/// Child item that sends FloatingObjectBringForward. It overrides neither FillItems nor
	/// DefaultDropDownMode, so both come unchanged from RERDropDownCommandBase.
	/// </summary>
	public class RERFloatingObjectBringForwardCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.FloatingObjectBringForward; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectBringForward); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectBringForwardDescription); } }
		/// <summary>
		/// The three bring children use F, R and T, which differ from each other and from the
		/// group's own key AF.
		/// </summary>
		protected override string DefaultAccessKey { get { return "F"; } }
		protected override string ImageName { get { return "FloatingObjectBringForward"; } }
		public RERFloatingObjectBringForwardCommand() { }
		public RERFloatingObjectBringForwardCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectBringToFrontCommand
	/// <summary>
	/// Child item that sends FloatingObjectBringToFront; it is built the same way as its sibling
	/// above.
	/// </summary>
	public class RERFloatingObjectBringToFrontCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.FloatingObjectBringToFront; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectBringToFront); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectBringToFrontDescription); } }
		protected override string DefaultAccessKey { get { return "R"; } }
		protected override string ImageName { get { return "FloatingObjectBringToFront"; } }
		public RERFloatingObjectBringToFrontCommand() { }
		public RERFloatingObjectBringToFrontCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectBringInFrontOfTextCommand
	/// <summary>
	/// Child item that sends FloatingObjectBringInFrontOfText. It is the last of the three children
	/// that the bring-forward placeholder adds.
	/// </summary>
	public class RERFloatingObjectBringInFrontOfTextCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.FloatingObjectBringInFrontOfText; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectBringInFrontOfText); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectBringInFrontOfTextDescription); } }
		protected override string DefaultAccessKey { get { return "T"; } }
		protected override string ImageName { get { return "FloatingObjectBringInFrontOfText"; } }
		public RERFloatingObjectBringInFrontOfTextCommand() { }
		public RERFloatingObjectBringInFrontOfTextCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectSendBackwardPlaceholderCommand
	/// <summary>
	/// Mirror of the bring-forward placeholder for the send-backward group: Command None, access
	/// key AE, drop-down mode false, and three children filled in FillItems.
	/// </summary>
	public class RERFloatingObjectSendBackwardPlaceholderCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.None; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectSendBackwardPlaceholder); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectSendBackwardPlaceholderDescription); } }
		protected override string DefaultAccessKey { get { return "AE"; } }
		protected override string ImageName { get { return "FloatingObjectSendBackward"; } }
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERFloatingObjectSendBackwardPlaceholderCommand() { }
		public RERFloatingObjectSendBackwardPlaceholderCommand(RibbonItemSize size) : base(size) { }
		/// <summary>
		/// The children are added as send backward, send to back and send behind text. As in the
		/// bring group, each uses the base's default size.
		/// </summary>
		protected override void FillItems() {
			Items.Add(new RERFloatingObjectSendBackwardCommand());
			Items.Add(new RERFloatingObjectSendToBackCommand());
			Items.Add(new RERFloatingObjectSendBehindTextCommand());
		}
	}
	#endregion
	#region RERFloatingObjectSendBackwardCommand
	/// <summary>
	/// Child item that sends FloatingObjectSendBackward and shares its image name with the
	/// placeholder that contains it.
	/// </summary>
	public class RERFloatingObjectSendBackwardCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.FloatingObjectSendBackward; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectSendBackward); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectSendBackwardDescription); } }
		/// <summary>
		/// The three send children use B, K and H, which are distinct from each other and from the
		/// group's key AE.
		/// </summary>
		protected override string DefaultAccessKey { get { return "B"; } }
		protected override string ImageName { get { return "FloatingObjectSendBackward"; } }
		public RERFloatingObjectSendBackwardCommand() { }
		public RERFloatingObjectSendBackwardCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectSendToBackCommand
	/// <summary>
	/// Child item that sends FloatingObjectSendToBack.
	/// </summary>
	public class RERFloatingObjectSendToBackCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.FloatingObjectSendToBack; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectSendToBack); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectSendToBackDescription); } }
		protected override string DefaultAccessKey { get { return "K"; } }
		protected override string ImageName { get { return "FloatingObjectSendToBack"; } }
		public RERFloatingObjectSendToBackCommand() { }
		public RERFloatingObjectSendToBackCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectSendBehindTextCommand
	/// <summary>
	/// Child item that sends FloatingObjectSendBehindText. It is the last of the three children
	/// that the send-backward placeholder adds.
	/// </summary>
	public class RERFloatingObjectSendBehindTextCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.FloatingObjectSendBehindText; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectSendBehindText); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.MenuCmd_FloatingObjectSendBehindTextDescription); } }
		protected override string DefaultAccessKey { get { return "H"; } }
		protected override string ImageName { get { return "FloatingObjectSendBehindText"; } }
		public RERFloatingObjectSendBehindTextCommand() { }
		public RERFloatingObjectSendBehindTextCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
}
