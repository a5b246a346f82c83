// Stand-in for the vendor web library's ASPxWebControl, its client-side state and rendering: the name of the
// control's client object, whether it starts enabled and visible on the client, its border and styles, and the
// hook that prepares the child controls before they render. The control renders as a plain <div>; the client
// state goes into data- attributes (the client script is not rebuilt).
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public partial class ASPxWebControl {
		Border border;
		StylesBase styles;
		public string ClientInstanceName { get; set; } = string.Empty;
		public bool ClientEnabled { get; set; } = true;
		public bool ClientVisible { get; set; } = true;
		public bool EnableClientSideAPI { get; set; }
		/// <summary>Whether a designer hosts the control (Control.DesignMode, readable by the control's parts).</summary>
		public new bool DesignMode { get { return base.DesignMode; } }
		public Border Border {
			get {
				if(border == null)
					border = new Border(this);
				return border;
			}
		}
		/// <summary>
		/// The control's styles, created once through CreateStyles.
		/// </summary>
		protected internal StylesBase StylesCore {
			get {
				if(styles == null)
					styles = CreateStyles();
				return styles;
			}
		}
		protected virtual StylesBase CreateStyles() {
			return new StylesBase(this);
		}
		/// <summary>
		/// Runs just before the control renders: derived controls set up their child controls here.
		/// </summary>
		protected virtual void PrepareControlHierarchy() {
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override void Render(HtmlTextWriter writer) {
			PrepareControlHierarchy();
			base.Render(writer);
		}
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			AddClientStateAttributes(writer);
		}
		protected void AddClientStateAttributes(HtmlTextWriter writer) {
			if(!string.IsNullOrEmpty(ClientInstanceName))
				writer.AddAttribute("data-client-name", ClientInstanceName);
			if(!ClientEnabled)
				writer.AddAttribute("data-client-enabled", "false");
			if(!ClientVisible)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
		}
	}
	/// <summary>
	/// A control's border; its style is the control's own BorderStyle.
	/// </summary>
	public class Border {
		readonly WebControl owner;
		public Border(WebControl owner) {
			this.owner = owner;
		}
		public BorderStyle BorderStyle {
			get { return owner.BorderStyle; }
			set { owner.BorderStyle = value; }
		}
	}
}
