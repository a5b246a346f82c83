// Stand-in for the vendor web library's dialog form layout helpers: the base of a dialog's form layout (client
// instance names, CSS prefix and localized captions by string id, the settings every dialog layout shares) and
// DialogsHelper, which puts an editor, check box, spin edit, combo box, label or control into a new layout item
// named after it, and puts a control into a new tab.
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Internal;

namespace DevExpress.Web.FormLayout.Internal.RuntimeHelpers {
	public abstract class DialogFormLayoutBase : ASPxFormLayout {
		public virtual string GetClientInstanceName(string name) {
			return name;
		}
		public virtual string GetControlCssPrefix() {
			return "dx-";
		}
		public abstract string GetLocalizedText(Enum value);
		/// <summary>
		/// The item or group of that name takes the text of the string id as its caption.
		/// </summary>
		public void LocalizeField(string name, Enum stringId) {
			DialogsHelper.LocalizeField(this, name, stringId, string.Empty);
		}
		/// <summary>
		/// The layout fills its container; each editor with an ID and no client name is named for the client
		/// after its ID (through GetClientInstanceName).
		/// </summary>
		public void ApplyCommonSettings() {
			RenderUtils.AppendDefaultDXClassName(this, GetControlCssPrefix() + "dialogFormLayout");
			Width = Unit.Percentage(100);
			ApplyClientInstanceNames(Items);
		}
		void ApplyClientInstanceNames(LayoutItemCollection items) {
			foreach(LayoutItemBase item in items) {
				LayoutGroup group = item as LayoutGroup;
				if(group != null)
					ApplyClientInstanceNames(group.Items);
				LayoutItem layoutItem = item as LayoutItem;
				if(layoutItem == null)
					continue;
				foreach(Control control in layoutItem.Controls) {
					ASPxWebControl webControl = control as ASPxWebControl;
					if(webControl != null && !string.IsNullOrEmpty(webControl.ID) && string.IsNullOrEmpty(webControl.ClientInstanceName))
						webControl.ClientInstanceName = GetClientInstanceName(webControl.ID);
				}
			}
		}
	}
	public static class DialogsHelper {
		public static LayoutItem CreateItem(this LayoutItemCollection items, string name, params Control[] controls) {
			LayoutItem item = items.Add<LayoutItem>(string.Empty, name);
			item.Controls.AddRange(controls);
			return item;
		}
		/// <summary>
		/// A new editor with the name as its ID, in a new item of that name; fullWidth makes the editor fill the
		/// item; without showCaption the item shows no caption. The editor joins the editors list when one is given.
		/// </summary>
		public static T CreateEditor<T>(this LayoutItemCollection items, string name, string cssClass, LayoutItemCaptionLocation captionLocation, int colSpan, bool fullWidth, bool showCaption, List<ASPxEditBase> editors) where T : ASPxEditBase, new() {
			T editor = new T();
			editor.ID = name;
			if(!string.IsNullOrEmpty(cssClass))
				editor.CssClass = cssClass;
			if(fullWidth)
				editor.Width = Unit.Percentage(100);
			LayoutItem item = CreateItem(items, name, editor);
			item.ColSpan = colSpan;
			item.CaptionSettings.Location = captionLocation;
			if(!showCaption)
				item.ShowCaption = DefaultBoolean.False;
			if(editors != null)
				editors.Add(editor);
			return editor;
		}
		public static ASPxTextBox CreateTextBox(this LayoutItemCollection items, string name, LayoutItemCaptionLocation captionLocation, int colSpan, bool fullWidth, bool showCaption, List<ASPxEditBase> editors) {
			return CreateEditor<ASPxTextBox>(items, name, null, captionLocation, colSpan, fullWidth, showCaption, editors);
		}
		public static ASPxCheckBox CreateCheckBox(this LayoutItemCollection items, string name, int colSpan, bool showCaption, List<ASPxEditBase> editors) {
			return CreateEditor<ASPxCheckBox>(items, name, null, LayoutItemCaptionLocation.NotSet, colSpan, false, showCaption, editors);
		}
		public static ASPxComboBox CreateComboBox(this LayoutItemCollection items, string name, string cssClass, int colSpan, LayoutItemCaptionLocation captionLocation, bool showCaption, List<ASPxEditBase> editors) {
			return CreateEditor<ASPxComboBox>(items, name, cssClass, captionLocation, colSpan, true, showCaption, editors);
		}
		public static ASPxSpinEdit CreateSpinEdit(this LayoutItemCollection items, string name, string cssClass, bool fullWidth, List<ASPxEditBase> editors, string displayFormatString, int colSpan, LayoutItemCaptionLocation captionLocation, bool showCaption, object value) {
			ASPxSpinEdit spinEdit = CreateEditor<ASPxSpinEdit>(items, name, cssClass, captionLocation, colSpan, fullWidth, showCaption, editors);
			if(displayFormatString != null)
				spinEdit.DisplayFormatString = displayFormatString;
			spinEdit.Value = value;
			return spinEdit;
		}
		public static ASPxLabel CreateLabel(this LayoutItemCollection items, string name, string cssClass, int colSpan) {
			ASPxLabel label = CreateEditor<ASPxLabel>(items, name, cssClass, LayoutItemCaptionLocation.NotSet, colSpan, false, false, null);
			if(string.IsNullOrEmpty(name))
				label.ID = null;
			return label;
		}
		/// <summary>
		/// The spin edit's range (a maximum not above the minimum sets no upper limit) and display format.
		/// </summary>
		public static void SetupDefaultSettings(this ASPxSpinEdit spinEdit, decimal minValue, decimal maxValue, string displayFormatString) {
			spinEdit.MinValue = minValue;
			spinEdit.MaxValue = maxValue;
			spinEdit.DisplayFormatString = displayFormatString;
		}
		/// <summary>
		/// The item or group of that name takes the text of the string id and the suffix as its caption.
		/// </summary>
		public static void LocalizeField(this DialogFormLayoutBase layout, string name, Enum stringId, string suffix) {
			LayoutItemBase item = layout.FindItemOrGroupByName(name);
			if(item == null)
				throw new ArgumentException("The layout holds no item named " + name + ".", "name");
			item.Caption = layout.GetLocalizedText(stringId) + suffix;
		}
		public static TabPage AddTab(this ASPxPageControl pageControl, string text, string name, Control content) {
			TabPage page = pageControl.TabPages.Add(text, name);
			page.Controls.Add(content);
			return page;
		}
	}
}
