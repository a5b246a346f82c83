// Stand-in for the vendor web library's page control (tab pages): a list of the tabs' captions, then each tab's
// content in its own <div> (the tabs' contents are the control's children); the first tab is the one shown.
using System.Globalization;
using System.Web.UI;

namespace DevExpress.Web {
	public class TabPage {
		readonly Control content = new Control();
		public string Name { get; set; } = string.Empty;
		public string Text { get; set; } = string.Empty;
		public bool ClientEnabled { get; set; } = true;
		public ControlCollection Controls { get { return content.Controls; } }
		internal Control Content { get { return content; } }
	}
	public class TabPageCollection : Collection<TabPage> {
		readonly ASPxPageControl owner;
		internal TabPageCollection(ASPxPageControl owner) {
			this.owner = owner;
		}
		public TabPage Add(string text, string name) {
			TabPage page = new TabPage { Text = text, Name = name };
			Add(page);
			return page;
		}
		protected override void InsertItem(int index, TabPage item) {
			base.InsertItem(index, item);
			owner.Controls.Add(item.Content);
		}
		/// <summary>
		/// The tab of that name; null when there is none.
		/// </summary>
		public TabPage FindByName(string name) {
			foreach(TabPage page in this)
				if(page.Name == name)
					return page;
			return null;
		}
	}
	public class ASPxPageControl : ASPxWebControl, INamingContainer {
		readonly TabPageCollection tabPages;
		public ASPxPageControl() {
			tabPages = new TabPageCollection(this);
		}
		public TabPageCollection TabPages { get { return tabPages; } }
		public bool EnableTabScrolling { get; set; }
		protected override void RenderContents(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxtc-strip");
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			for(int i = 0; i < tabPages.Count; i++) {
				writer.AddAttribute("data-tab", tabPages[i].Name);
				if(!tabPages[i].ClientEnabled)
					writer.AddAttribute("data-client-enabled", "false");
				writer.RenderBeginTag(HtmlTextWriterTag.Li);
				writer.WriteEncodedText(tabPages[i].Text);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
			for(int i = 0; i < tabPages.Count; i++) {
				writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_C" + i.ToString(CultureInfo.InvariantCulture));
				writer.AddAttribute("data-tab", tabPages[i].Name);
				if(i > 0)
					writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				tabPages[i].Content.RenderControl(writer);
				writer.RenderEndTag();
			}
		}
	}
}
