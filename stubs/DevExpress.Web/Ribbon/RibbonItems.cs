// Stand-in for the vendor web library's ribbon items (the ribbon control itself is a renderer and is not
// rebuilt): each item keeps the values a page sets (name, text, tooltip, access key, sub-group, images) and
// asks its Get* template methods for what the ribbon shows, so an item class can supply defaults. Render
// writes the item as plain HTML: a list entry with the shown values and the entries of its drop-down.
using System;
using System.Web.UI;

namespace DevExpress.Web {
	public enum RibbonItemSize {
		Small,
		Large
	}
	public class RibbonItemBase {
		ItemImagePropertiesBase smallImage = new ItemImagePropertiesBase();
		ItemImagePropertiesBase largeImage = new ItemImagePropertiesBase();
		public RibbonItemBase() : this(string.Empty, RibbonItemSize.Small) {
		}
		public RibbonItemBase(string text, RibbonItemSize size) {
			Text = text;
			Size = size;
		}
		public virtual string Name { get; set; }
		public string Text { get; set; }
		public string ToolTip { get; set; }
		public string AccessKey { get; set; }
		public string SubGroupName { get; set; }
		public RibbonItemSize Size { get; set; }
		/// <summary>
		/// Whether a separator comes before the item.
		/// </summary>
		public bool BeginGroup { get; set; }
		/// <summary>
		/// The ribbon control the item is shown in; null while the item is not on a ribbon.
		/// </summary>
		public ASPxWebControl Ribbon { get; set; }
		public ItemImagePropertiesBase SmallImage { get { return smallImage; } }
		public ItemImagePropertiesBase LargeImage { get { return largeImage; } }
		protected virtual string GetName() { return Name; }
		protected virtual string GetText() { return Text; }
		protected virtual string GetToolTip() { return ToolTip; }
		protected virtual string GetAccessKey() { return AccessKey; }
		protected virtual string GetSubGroupName() { return SubGroupName; }
		protected virtual ItemImagePropertiesBase GetSmallImage() { return smallImage; }
		protected virtual ItemImagePropertiesBase GetLargeImage() { return largeImage; }
		public void Render(HtmlTextWriter writer) {
			ItemImagePropertiesBase image = Size == RibbonItemSize.Large ? GetLargeImage() : GetSmallImage();
			writer.AddAttribute("data-name", GetName() ?? string.Empty);
			writer.AddAttribute(HtmlTextWriterAttribute.Title, GetToolTip() ?? string.Empty);
			writer.AddAttribute(HtmlTextWriterAttribute.Accesskey, GetAccessKey() ?? string.Empty);
			writer.AddAttribute("data-group", GetSubGroupName() ?? string.Empty);
			writer.AddAttribute("data-image", image.Url ?? string.Empty);
			if(BeginGroup)
				writer.AddAttribute("data-begingroup", "true");
			AddAttributesToRender(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Li);
			writer.WriteEncodedText(GetText() ?? string.Empty);
			RenderChildren(writer);
			writer.RenderEndTag();
		}
		protected virtual void AddAttributesToRender(HtmlTextWriter writer) {
		}
		protected virtual void RenderChildren(HtmlTextWriter writer) {
		}
	}
	public class RibbonItemCollection : Collection<RibbonItemBase> {
	}
	public class RibbonButtonItem : RibbonItemBase {
		public RibbonButtonItem() {
		}
		public RibbonButtonItem(string text, RibbonItemSize size) : base(text, size) {
		}
	}
	public class RibbonToggleButtonItem : RibbonButtonItem {
		public RibbonToggleButtonItem() {
		}
		public RibbonToggleButtonItem(string text, RibbonItemSize size) : base(text, size) {
		}
		public bool Checked { get; set; }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute("data-checked", Checked ? "true" : "false");
		}
	}
	/// <summary>
	/// A button with a drop-down list of items; with DropDownMode false the button part runs its own
	/// command and only the arrow opens the list.
	/// </summary>
	public class RibbonDropDownButtonItem : RibbonButtonItem {
		readonly RibbonItemCollection items = new RibbonItemCollection();
		public RibbonDropDownButtonItem() {
		}
		public RibbonDropDownButtonItem(string text, RibbonItemSize size) : base(text, size) {
		}
		public bool DropDownMode { get; set; } = true;
		public RibbonItemCollection Items { get { return items; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute("data-dropdownmode", DropDownMode ? "true" : "false");
		}
		protected override void RenderChildren(HtmlTextWriter writer) {
			if(items.Count == 0)
				return;
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			foreach(RibbonItemBase item in items)
				item.Render(writer);
			writer.RenderEndTag();
		}
	}
	public class RibbonDropDownToggleButtonItem : RibbonDropDownButtonItem {
		public RibbonDropDownToggleButtonItem() {
		}
		public RibbonDropDownToggleButtonItem(string text, RibbonItemSize size) : base(text, size) {
		}
	}
	/// <summary>
	/// A colour button whose palette starts with an "automatic" entry (its caption, the value it sends and the
	/// colour it shows).
	/// </summary>
	public class RibbonColorButtonItem : RibbonButtonItem {
		public RibbonColorButtonItem() {
		}
		public RibbonColorButtonItem(string text, RibbonItemSize size) : base(text, size) {
		}
		public string AutomaticColorItemCaption { get; set; }
		public string AutomaticColorItemValue { get; set; }
		public System.Drawing.Color AutomaticColor { get; set; }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute("data-automatic-caption", AutomaticColorItemCaption ?? string.Empty);
			writer.AddAttribute("data-automatic-value", AutomaticColorItemValue ?? string.Empty);
			writer.AddAttribute("data-automatic-color", System.Drawing.ColorTranslator.ToHtml(AutomaticColor));
		}
	}
	public class RibbonComboBoxItem : RibbonItemBase {
		readonly ComboBoxProperties propertiesComboBox = new ComboBoxProperties();
		public ComboBoxProperties PropertiesComboBox { get { return propertiesComboBox; } }
		public ListEditItemCollection Items { get { return propertiesComboBox.Items; } }
		public string CssClass { get; set; }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass ?? string.Empty);
		}
		protected override void RenderChildren(HtmlTextWriter writer) {
			writer.RenderBeginTag(HtmlTextWriterTag.Select);
			foreach(ListEditItem item in Items) {
				writer.AddAttribute(HtmlTextWriterAttribute.Value, Convert.ToString(item.Value, System.Globalization.CultureInfo.InvariantCulture));
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				writer.WriteEncodedText(item.Text);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}
}
