/*
 * Serves as the base for the rich-edit ribbon drop-down toggle buttons. Subclasses name a client
 * command, an image, localized text and tooltip, and an access key; each Get override returns the
 * value set on the item when one exists and the subclass default otherwise.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;

namespace DevExpress.Web.ASPxRichEdit {
	public abstract class RERDropDownToggleCommandBase : RibbonDropDownToggleButtonItem, IRibbonInternalItem {
		protected abstract RichEditClientCommand Command { get; }
		protected virtual string DefaultText { get { return String.Empty; } }
		protected virtual string DefaultToolTip { get { return String.Empty; } }
		protected virtual string DefaultGroupName { get { return String.Empty; } }
		protected virtual bool DefaultDropDownMode { get { return true; } }
		protected virtual bool ShowText { get { return true; } }
		protected virtual string ImageName { get { return String.Empty; } }
		protected virtual string DefaultAccessKey { get { return String.Empty; } }

		[Browsable(false)]
		public override string Name { get { return base.Name; } set { base.Name = value; } }
		/// <summary>
		/// Without a size, the button is created small.
		/// </summary>
		public RERDropDownToggleCommandBase()
			: this(RibbonItemSize.Small) {
		}
		/// <summary>
		/// DropDownMode comes from the virtual DefaultDropDownMode, read inside the constructor, so
		/// overrides must return a constant rather than depend on derived-class state.
		/// </summary>
		public RERDropDownToggleCommandBase(RibbonItemSize size)
			: base(String.Empty, size) {
			DropDownMode = DefaultDropDownMode;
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
		/// <summary>
		/// Falls back to ImageName with "Large" appended, so "TextWrapSquare" becomes
		/// "TextWrapSquareLarge". The image is looked up through the ribbon control that holds this
		/// item.
		/// </summary>
		protected override ItemImagePropertiesBase GetLargeImage() {
			if(!base.GetLargeImage().IsEmpty)
				return base.GetLargeImage();
			return GetImage(ImageName + "Large");
		}
		protected ItemImagePropertiesBase GetImage(string imageName) {
			return RichEditRibbonHelper.GetImage(
				RichEditRibbonHelper.GetRibbonControl(this),
				imageName);
		}
		/// <summary>
		/// An explicit Text wins even when ShowText is false. Otherwise the default text passes
		/// through RichEditRibbonHelper.ClearAmpersand, or the result is empty when ShowText is
		/// false.
		/// </summary>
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
