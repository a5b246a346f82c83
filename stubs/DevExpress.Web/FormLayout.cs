// Stand-in for the vendor web library's form layout (ASPxFormLayout with its groups, items and empty items):
// a table of ColCount columns per group, each item in a cell that spans ColSpan columns, holding its caption (a
// <label> for the item's editor) and controls. The item's controls join the layout's child controls, so they
// take IDs within it. Adaptivity is kept as a setting only.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;

namespace DevExpress.Web {
	public enum LayoutItemCaptionLocation { NotSet, Left, Top, Right, Bottom }
	public enum FormLayoutHorizontalAlign { NotSet, Left, Center, Right }
	public enum FormLayoutVerticalAlign { NotSet, Top, Middle, Bottom }
	public enum GroupBoxDecoration { Default, Box, HeadingLine, None }
	public enum FormLayoutAdaptivityMode { Off, SingleColumnWindowLimit }
	public class LayoutItemCaptionSettings {
		public LayoutItemCaptionLocation Location { get; set; }
	}
	public class FormLayoutItemSettings {
		public FormLayoutHorizontalAlign HorizontalAlign { get; set; }
	}
	public class FormLayoutAdaptivitySettings {
		public FormLayoutAdaptivityMode AdaptivityMode { get; set; }
	}
	public abstract class LayoutItemBase {
		public string Name { get; set; } = string.Empty;
		public string Caption { get; set; } = string.Empty;
		public DefaultBoolean ShowCaption { get; set; } = DefaultBoolean.Default;
		public string CssClass { get; set; } = string.Empty;
		public Unit Width { get; set; }
		/// <summary>
		/// Only column spans exist in this stub; the library's layout items can also span rows
		/// through RowSpan.
		/// </summary>
		public int ColSpan { get; set; } = 1;
		public FormLayoutHorizontalAlign HorizontalAlign { get; set; }
		public FormLayoutVerticalAlign VerticalAlign { get; set; }
		public bool ClientVisible { get; set; } = true;
		protected bool IsCaptionShown { get { return ShowCaption != DefaultBoolean.False && !string.IsNullOrEmpty(Caption); } }
		internal abstract IEnumerable<Control> GetControls();
		internal abstract void RenderContent(HtmlTextWriter writer);
	}
	public class LayoutItem : LayoutItemBase {
		readonly List<Control> controls = new List<Control>();
		readonly LayoutItemCaptionSettings captionSettings = new LayoutItemCaptionSettings();
		public List<Control> Controls { get { return controls; } }
		public LayoutItemCaptionSettings CaptionSettings { get { return captionSettings; } }
		internal override IEnumerable<Control> GetControls() {
			return controls;
		}
		internal override void RenderContent(HtmlTextWriter writer) {
			bool captionAfter = CaptionSettings.Location == LayoutItemCaptionLocation.Right || CaptionSettings.Location == LayoutItemCaptionLocation.Bottom;
			if(IsCaptionShown && !captionAfter)
				RenderCaption(writer);
			foreach(Control control in controls)
				control.RenderControl(writer);
			if(IsCaptionShown && captionAfter)
				RenderCaption(writer);
		}
		void RenderCaption(HtmlTextWriter writer) {
			if(controls.Count > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.For, controls[0].ClientID);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxflCaption");
			writer.RenderBeginTag(HtmlTextWriterTag.Label);
			writer.WriteEncodedText(Caption);
			writer.RenderEndTag();
			if(CaptionSettings.Location == LayoutItemCaptionLocation.Top) {
				writer.Write("<br />");
			}
		}
	}
	public class EmptyLayoutItem : LayoutItemBase {
		internal override IEnumerable<Control> GetControls() {
			return new Control[0];
		}
		internal override void RenderContent(HtmlTextWriter writer) {
		}
	}
	public class LayoutGroup : LayoutItemBase {
		readonly LayoutItemCollection items = new LayoutItemCollection();
		public LayoutItemCollection Items { get { return items; } }
		public int ColCount { get; set; } = 1;
		public GroupBoxDecoration GroupBoxDecoration { get; set; }
		internal override IEnumerable<Control> GetControls() {
			return items.SelectMany(i => i.GetControls());
		}
		internal override void RenderContent(HtmlTextWriter writer) {
			// Box and HeadingLine both give a fieldset with a legend in this stub; in the library,
			// HeadingLine draws a line under the caption instead of a box around the group.
			bool legend = IsCaptionShown && GroupBoxDecoration != GroupBoxDecoration.None;
			if(legend) {
				writer.RenderBeginTag(HtmlTextWriterTag.Fieldset);
				writer.RenderBeginTag(HtmlTextWriterTag.Legend);
				writer.WriteEncodedText(Caption);
				writer.RenderEndTag();
			}
			FormLayoutRenderer.RenderItems(writer, items, ColCount);
			if(legend)
				writer.RenderEndTag();
		}
	}
	/// <summary>
	/// The items of a layout or group; an item is held once (adding it again leaves it where it is).
	/// </summary>
	public class LayoutItemCollection : Collection<LayoutItemBase> {
		public T Add<T>(string caption, string name) where T : LayoutItemBase, new() {
			T item = new T();
			item.Caption = caption;
			item.Name = name;
			Add(item);
			return item;
		}
		public T Add<T>(string name) where T : LayoutItemBase, new() {
			return Add<T>(string.Empty, name);
		}
		protected override void InsertItem(int index, LayoutItemBase item) {
			if(!Contains(item))
				base.InsertItem(index, item);
		}
		/// <summary>
		/// The item or group of that name here or in a nested group; null when there is none.
		/// </summary>
		public LayoutItemBase FindByName(string name) {
			foreach(LayoutItemBase item in this) {
				if(item.Name == name)
					return item;
				LayoutGroup group = item as LayoutGroup;
				LayoutItemBase found = group == null ? null : group.Items.FindByName(name);
				if(found != null)
					return found;
			}
			return null;
		}
	}
	static class FormLayoutRenderer {
		public static void RenderItems(HtmlTextWriter writer, IList<LayoutItemBase> items, int colCount) {
			colCount = System.Math.Max(colCount, 1);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			int column = 0;
			foreach(LayoutItemBase item in items) {
				int span = System.Math.Min(System.Math.Max(item.ColSpan, 1), colCount);
				if(column > 0 && column + span > colCount) {
					writer.RenderEndTag();
					column = 0;
				}
				if(column == 0)
					writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				RenderCell(writer, item, span);
				column += span;
			}
			if(column > 0)
				writer.RenderEndTag();
			writer.RenderEndTag();
		}
		static void RenderCell(HtmlTextWriter writer, LayoutItemBase item, int span) {
			if(span > 1)
				writer.AddAttribute(HtmlTextWriterAttribute.Colspan, span.ToString(CultureInfo.InvariantCulture));
			if(!string.IsNullOrEmpty(item.Name))
				writer.AddAttribute("data-name", item.Name);
			if(!string.IsNullOrEmpty(item.CssClass))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, item.CssClass);
			if(item.HorizontalAlign != FormLayoutHorizontalAlign.NotSet)
				writer.AddAttribute(HtmlTextWriterAttribute.Align, item.HorizontalAlign.ToString().ToLowerInvariant());
			if(item.VerticalAlign != FormLayoutVerticalAlign.NotSet)
				writer.AddAttribute(HtmlTextWriterAttribute.Valign, item.VerticalAlign.ToString().ToLowerInvariant());
			if(!item.Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, item.Width.ToString(CultureInfo.InvariantCulture));
			if(!item.ClientVisible)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			item.RenderContent(writer);
			writer.RenderEndTag();
		}
	}
	public class ASPxFormLayout : ASPxWebControl, INamingContainer {
		readonly LayoutItemCollection items = new LayoutItemCollection();
		readonly FormLayoutItemSettings settingsItems = new FormLayoutItemSettings();
		readonly FormLayoutAdaptivitySettings settingsAdaptivity = new FormLayoutAdaptivitySettings();
		public LayoutItemCollection Items { get { return items; } }
		public int ColCount { get; set; } = 1;
		public FormLayoutItemSettings SettingsItems { get { return settingsItems; } }
		public FormLayoutAdaptivitySettings SettingsAdaptivity { get { return settingsAdaptivity; } }
		public LayoutItemBase FindItemOrGroupByName(string name) {
			return items.FindByName(name);
		}
		/// <summary>
		/// Every control of every item becomes a child of the layout.
		/// </summary>
		protected void EnsureItemControls() {
			foreach(LayoutItemBase item in items)
				foreach(Control control in item.GetControls())
					if(control.Parent != this)
						Controls.Add(control);
		}
		protected override void OnPreRender(System.EventArgs e) {
			EnsureItemControls();
			base.OnPreRender(e);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			EnsureItemControls();
			if(SettingsItems.HorizontalAlign != FormLayoutHorizontalAlign.NotSet)
				foreach(LayoutItemBase item in items.OfType<LayoutGroup>().SelectMany(g => g.Items).Concat(items))
					if(item.HorizontalAlign == FormLayoutHorizontalAlign.NotSet)
						item.HorizontalAlign = SettingsItems.HorizontalAlign;
		}
		protected override void RenderContents(HtmlTextWriter writer) {
			FormLayoutRenderer.RenderItems(writer, items, ColCount);
		}
	}
}
