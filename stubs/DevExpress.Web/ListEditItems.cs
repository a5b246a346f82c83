// Stand-in for the vendor web library's list editor items and combo box properties: the items (text and value)
// a combo box offers and the type its values are read as.
using System;

namespace DevExpress.Web {
	public class ListEditItem {
		public ListEditItem(string text, object value) {
			Text = text;
			Value = value;
		}
		public string Text { get; set; }
		public object Value { get; set; }
	}
	public class ListEditItemCollection : Collection<ListEditItem> {
		public ListEditItem Add(string text, object value) {
			ListEditItem item = new ListEditItem(text, value);
			Add(item);
			return item;
		}
	}
	public class ComboBoxProperties {
		readonly ListEditItemCollection items = new ListEditItemCollection();
		public ListEditItemCollection Items { get { return items; } }
		public Type ValueType { get; set; } = typeof(string);
	}
}
