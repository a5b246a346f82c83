/*
 * Applies the same fallback scheme as the plain command button to ribbon colour buttons: a
 * subclass overrides Command and the Default members, and each Get override returns the base
 * result when its property is set, else the default. The constructor also copies the three
 * automatic-colour defaults into the palette's automatic entry. The item's name falls back to the
 * command's number.
 */
using System;
using System.ComponentModel;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// Base for ribbon colour buttons that send a client command with the chosen colour; the palette's
	/// automatic entry takes its caption, value and colour from the Default members. Each Get method
	/// prefers an explicit property value and falls back to the Default members.
	/// </summary>
	public abstract class RERColorCommandBase : RibbonColorButtonItem, IRibbonInternalItem {
		protected abstract RichEditClientCommand Command { get; }
		protected virtual string DefaultText { get { return String.Empty; } }
		protected virtual string DefaultToolTip { get { return String.Empty; } }
		protected virtual string DefaultGroupName { get { return String.Empty; } }
		protected virtual bool ShowText { get { return true; } }
		protected virtual string ImageName { get { return String.Empty; } }
		protected virtual string DefaultAccessKey { get { return String.Empty; } }
		protected virtual string DefaultAutomaticColorItemCaption { get { return String.Empty; } }
		protected virtual string DefaultAutomaticColorItemValue { get { return String.Empty; } }
		/// <summary>
		/// Color.Empty unless overridden, so a subclass that sets no automatic colour leaves
		/// AutomaticColor empty.
		/// </summary>
		protected virtual System.Drawing.Color DefaultAutomaticColor { get { return System.Drawing.Color.Empty; } }
		[Browsable(false)]
		public override string Name { get { return base.Name; } set { base.Name = value; } }
		public RERColorCommandBase()
			: this(RibbonItemSize.Small) {
		}
		public RERColorCommandBase(RibbonItemSize size)
			: base(String.Empty, size) {
			// These virtual reads run in the base constructor, before the subclass constructor
			// body, so an override must not depend on anything that body sets. The copies are
			// taken once, and later changes to the properties are kept.
			AutomaticColorItemCaption = DefaultAutomaticColorItemCaption;
			AutomaticColorItemValue = DefaultAutomaticColorItemValue;
			AutomaticColor = DefaultAutomaticColor;
		}
		protected override string GetSubGroupName() {
			if(!String.IsNullOrEmpty(SubGroupName))
				return base.GetSubGroupName();
			return DefaultGroupName;
		}
		protected override ItemImagePropertiesBase GetSmallImage() {
			if(!base.GetSmallImage().IsEmpty)
				return base.GetSmallImage();
			return GetImage(ImageName);
		}
		protected override ItemImagePropertiesBase GetLargeImage() {
			if(!base.GetLargeImage().IsEmpty)
				return base.GetLargeImage();
			// With ImageName "X" the large image is looked up as "XLarge", and the small one as
			// "X".
			return GetImage(ImageName + "Large");
		}
		protected ItemImagePropertiesBase GetImage(string imageName) {
			return RichEditRibbonHelper.GetImage(RichEditRibbonHelper.GetRibbonControl(this), imageName);
		}
		protected override string GetText() {
			if(!String.IsNullOrEmpty(Text))
				return base.GetText();
			if(!ShowText)
				return String.Empty;
			return RichEditRibbonHelper.ClearAmpersand(DefaultText);
		}
		protected override string GetToolTip() {
			if(!String.IsNullOrEmpty(ToolTip))
				return base.GetToolTip();
			// Only the default tooltip is trimmed; an explicit ToolTip is passed through.
			return DefaultToolTip.Trim();
		}
		protected override string GetName() {
			if(!String.IsNullOrEmpty(Name))
				return base.GetName();
			return ((int)Command).ToString();
		}
		protected override string GetAccessKey() {
			if(!String.IsNullOrEmpty(AccessKey))
				return base.GetAccessKey();
			return DefaultAccessKey;
		}
	}
}
