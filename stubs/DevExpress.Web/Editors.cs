// Stand-in for the vendor web library's editors (label, button, text box, memo, spin edit, check box, radio
// button, list box, combo box, radio button list): each renders as the plain HTML element that does its job,
// with its ID, caption, value and items; client-side behaviour is not rebuilt.
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public enum EditorCaptionPosition { NotSet, Left, Right, Top, Bottom }
	public class EditorCaptionSettings {
		public EditorCaptionPosition Position { get; set; }
	}
	/// <summary>
	/// An editor: its caption (shown beside it as a label) and value.
	/// </summary>
	public class ASPxEditBase : ASPxWebControl {
		readonly EditorCaptionSettings captionSettings = new EditorCaptionSettings();
		public string Caption { get; set; } = string.Empty;
		public EditorCaptionSettings CaptionSettings { get { return captionSettings; } }
		public virtual object Value { get; set; }
		public bool ReadOnly { get; set; }
		protected override void Render(HtmlTextWriter writer) {
			PrepareControlHierarchy();
			bool captionAfter = CaptionSettings.Position == EditorCaptionPosition.Right || CaptionSettings.Position == EditorCaptionPosition.Bottom;
			if(!captionAfter)
				RenderCaption(writer);
			RenderEditor(writer);
			if(captionAfter)
				RenderCaption(writer);
		}
		protected virtual void RenderEditor(HtmlTextWriter writer) {
			RenderBeginTag(writer);
			RenderContents(writer);
			RenderEndTag(writer);
		}
		void RenderCaption(HtmlTextWriter writer) {
			if(string.IsNullOrEmpty(Caption))
				return;
			writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID);
			writer.RenderBeginTag(HtmlTextWriterTag.Label);
			writer.WriteEncodedText(Caption);
			writer.RenderEndTag();
		}
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			if(ReadOnly)
				writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
		}
		protected static string FormatValue(object value) {
			return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
		}
	}
	public class ASPxLabel : ASPxEditBase {
		public string Text { get; set; } = string.Empty;
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Span; } }
		protected override void RenderContents(HtmlTextWriter writer) {
			writer.WriteEncodedText(Text);
		}
	}
	public class ASPxButton : ASPxWebControl {
		readonly ImageProperties image = new ImageProperties();
		readonly AppearanceStyle hoverStyle = new AppearanceStyle();
		public string Text { get; set; } = string.Empty;
		public bool AutoPostBack { get; set; } = true;
		/// <summary>
		/// The stub only writes GroupName out as a data-group attribute. The vendor's button joins
		/// a group whose members check and uncheck each other, and that behaviour is not kept here.
		/// </summary>
		public string GroupName { get; set; } = string.Empty;
		public ImageProperties Image { get { return image; } }
		/// <summary>The style while the pointer is over the button: its CSS class goes to the client as data-hover-class.</summary>
		public AppearanceStyle HoverStyle { get { return hoverStyle; } }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Button; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Type, AutoPostBack ? "submit" : "button");
			if(!string.IsNullOrEmpty(GroupName))
				writer.AddAttribute("data-group", GroupName);
			if(!string.IsNullOrEmpty(hoverStyle.CssClass))
				writer.AddAttribute("data-hover-class", hoverStyle.CssClass);
			base.AddAttributesToRender(writer);
		}
		protected override void RenderContents(HtmlTextWriter writer) {
			if(!string.IsNullOrEmpty(image.Url)) {
				writer.AddAttribute(HtmlTextWriterAttribute.Src, Page != null ? Page.ResolveUrl(image.Url) : image.Url);
				writer.AddAttribute(HtmlTextWriterAttribute.Alt, string.Empty);
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}
			writer.WriteEncodedText(Text);
		}
	}
	public class ImagePropertiesBase {
		public string Url { get; set; } = string.Empty;
	}
	public class ImageProperties : ImagePropertiesBase {
		public void CopyFrom(ImageProperties source) {
			if(source != null)
				Url = source.Url;
		}
	}
	public class ASPxTextBox : ASPxEditBase {
		public string NullText { get; set; } = string.Empty;
		public string Text {
			get { return FormatValue(Value); }
			set { Value = value; }
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Input; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
			if(!string.IsNullOrEmpty(NullText))
				writer.AddAttribute("placeholder", NullText);
			base.AddAttributesToRender(writer);
		}
	}
	/// <summary>A text box with buttons; the buttons' client behaviour is not rebuilt, so it renders as the text box.</summary>
	public class ASPxButtonEdit : ASPxTextBox {
	}
	public class ASPxMemo : ASPxEditBase {
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Textarea; } }
		protected override void RenderContents(HtmlTextWriter writer) {
			writer.WriteEncodedText(FormatValue(Value));
		}
	}
	/// <summary>
	/// A number box: the value is kept between MinValue and MaxValue (a MaxValue not above MinValue sets no upper
	/// limit), and shown through DisplayFormatString.
	/// </summary>
	public class ASPxSpinEdit : ASPxEditBase {
		public decimal MinValue { get; set; }
		public decimal MaxValue { get; set; }
		public string DisplayFormatString { get; set; } = string.Empty;
		public decimal Number {
			get { return Value == null ? MinValue : Convert.ToDecimal(Value, CultureInfo.InvariantCulture); }
		}
		public override object Value {
			get { return base.Value; }
			set {
				if(value != null) {
					decimal number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
					// With MinValue and MaxValue both left at 0, a negative value is raised to 0
					// here. The vendor's spin editor instead leaves the value unlimited when both
					// limits are 0. In this stub an upper limit applies only once MaxValue is
					// above MinValue.
					if(number < MinValue)
						value = MinValue;
					else if(MaxValue > MinValue && number > MaxValue)
						value = MaxValue;
				}
				base.Value = value;
			}
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Input; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "number");
			writer.AddAttribute("min", FormatValue(MinValue));
			if(MaxValue > MinValue)
				writer.AddAttribute("max", FormatValue(MaxValue));
			writer.AddAttribute(HtmlTextWriterAttribute.Value, Value == null ? string.Empty : FormatValue(Number));
			if(!string.IsNullOrEmpty(DisplayFormatString))
				writer.AddAttribute("data-display-format", DisplayFormatString);
			base.AddAttributesToRender(writer);
		}
	}
	public class ASPxCheckBox : ASPxEditBase {
		public string Text { get; set; } = string.Empty;
		public bool Checked { get; set; }
		protected virtual string InputType { get { return "checkbox"; } }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Input; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Type, InputType);
			if(Checked)
				writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
			base.AddAttributesToRender(writer);
		}
		protected override void RenderEditor(HtmlTextWriter writer) {
			base.RenderEditor(writer);
			if(string.IsNullOrEmpty(Text))
				return;
			writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID);
			writer.RenderBeginTag(HtmlTextWriterTag.Label);
			writer.WriteEncodedText(Text);
			writer.RenderEndTag();
		}
	}
	/// <summary>
	/// A radio button; those with the same GroupName exclude each other.
	/// </summary>
	public class ASPxRadioButton : ASPxCheckBox {
		public string GroupName { get; set; } = string.Empty;
		protected override string InputType { get { return "radio"; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Name, string.IsNullOrEmpty(GroupName) ? UniqueID : GroupName);
			base.AddAttributesToRender(writer);
		}
	}
	/// <summary>
	/// An editor that offers a list of items: its value is the selected item's value, read as ValueType.
	/// </summary>
	public class ASPxListEdit : ASPxEditBase {
		readonly ListEditItemCollection items = new ListEditItemCollection();
		public ListEditItemCollection Items { get { return items; } }
		public Type ValueType { get; set; } = typeof(string);
		public int SelectedIndex { get; set; } = -1;
		public ListEditItem SelectedItem {
			get { return SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex] : null; }
		}
		public override object Value {
			get { return SelectedItem == null ? null : Convert.ChangeType(SelectedItem.Value, ValueType, CultureInfo.InvariantCulture); }
			set {
				SelectedIndex = -1;
				for(int i = 0; i < Items.Count; i++)
					if(Equals(FormatValue(Items[i].Value), FormatValue(value))) {
						SelectedIndex = i;
						break;
					}
			}
		}
		public bool EncodeHtml { get; set; } = true;
		protected void WriteItemText(HtmlTextWriter writer, ListEditItem item) {
			if(EncodeHtml)
				writer.WriteEncodedText(item.Text ?? string.Empty);
			else
				writer.Write(item.Text);
		}
	}
	public class ASPxListBox : ASPxListEdit {
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Select; } }
		protected virtual int Rows { get { return Math.Max(Items.Count, 2); } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Size, Rows.ToString(CultureInfo.InvariantCulture));
			base.AddAttributesToRender(writer);
		}
		protected override void RenderContents(HtmlTextWriter writer) {
			for(int i = 0; i < Items.Count; i++) {
				writer.AddAttribute(HtmlTextWriterAttribute.Value, FormatValue(Items[i].Value));
				if(i == SelectedIndex)
					writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
				writer.RenderBeginTag(HtmlTextWriterTag.Option);
				WriteItemText(writer, Items[i]);
				writer.RenderEndTag();
			}
		}
	}
	public class ASPxComboBox : ASPxListBox {
		protected override int Rows { get { return 1; } }
	}
	/// <summary>
	/// A radio button per item, named after the list, RepeatColumns to a row (none: all in one).
	/// </summary>
	public class ASPxRadioButtonList : ASPxListEdit {
		public int RepeatColumns { get; set; }
		public RepeatDirection RepeatDirection { get; set; } = RepeatDirection.Vertical;
		public RepeatLayout RepeatLayout { get; set; } = RepeatLayout.Table;
		/// <summary>
		/// Stored but never read in this stub, so it changes nothing in the output. The vendor's
		/// list uses it to style the focused item.
		/// </summary>
		public bool EnableFocusedStyle { get; set; } = true;
		protected override void RenderContents(HtmlTextWriter writer) {
			for(int i = 0; i < Items.Count; i++) {
				string itemId = ClientID + "_RB" + i.ToString(CultureInfo.InvariantCulture);
				// With Vertical direction, every item after the first starts a new line whatever
				// RepeatColumns holds. RepeatLayout is never read, so no table is written. The
				// vendor's list instead lays vertical items down RepeatColumns columns and follows
				// the chosen layout.
				if(i > 0 && (RepeatDirection == RepeatDirection.Vertical || RepeatColumns > 0 && i % RepeatColumns == 0)) {
					writer.Write("<br />");
				}
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "radio");
				writer.AddAttribute(HtmlTextWriterAttribute.Id, itemId);
				writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
				writer.AddAttribute(HtmlTextWriterAttribute.Value, FormatValue(Items[i].Value));
				if(i == SelectedIndex)
					writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
				writer.RenderBeginTag(HtmlTextWriterTag.Input);
				writer.RenderEndTag();
				writer.AddAttribute(HtmlTextWriterAttribute.For, itemId);
				writer.RenderBeginTag(HtmlTextWriterTag.Label);
				WriteItemText(writer, Items[i]);
				writer.RenderEndTag();
			}
		}
	}
}
