// Stand-in for the vendor web library's style families: a control's styles (StylesBase: the prefix of the CSS
// classes it renders), the popup's, the appearance style with margins, and the file manager's styles.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public class StylesBase {
		public StylesBase(ASPxWebControl owner) {
			Owner = owner;
		}
		public ASPxWebControl Owner { get; private set; }
		/// <summary>
		/// The prefix of the CSS class names the control renders.
		/// </summary>
		public virtual string GetCssClassNamePrefix() {
			return "dx";
		}
	}
	public class PopupControlStyles : StylesBase {
		public PopupControlStyles(ASPxWebControl owner) : base(owner) {
		}
		public override string GetCssClassNamePrefix() {
			return "dxpc";
		}
	}
	public class Margins {
		public Unit Margin { get; set; }
	}
	public class AppearanceStyle : Style {
		readonly Margins margins = new Margins();
		public Margins Margins { get { return margins; } }
		/// <summary>Gives the control this style: merged into its own, or (not merging) in place of what it sets.</summary>
		public void AssignToControl(WebControl control, bool merge) {
			if(merge)
				control.MergeStyle(this);
			else
				control.ApplyStyle(this);
		}
		public override void CopyFrom(Style source) {
			base.CopyFrom(source);
			AppearanceStyle appearance = source as AppearanceStyle;
			if(appearance != null && !appearance.Margins.Margin.IsEmpty)
				Margins.Margin = appearance.Margins.Margin;
		}
		protected override void FillStyleAttributes(CssStyleCollection attributes, IUrlResolutionService urlResolver) {
			base.FillStyleAttributes(attributes, urlResolver);
			if(!Margins.Margin.IsEmpty)
				attributes.Add("margin", Margins.Margin.ToString());
		}
	}
	public class FileManagerStyles {
		readonly AppearanceStyle control = new AppearanceStyle();
		readonly AppearanceStyle folderContainer = new AppearanceStyle();
		readonly AppearanceStyle file = new AppearanceStyle();
		public AppearanceStyle Control { get { return control; } }
		public AppearanceStyle FolderContainer { get { return folderContainer; } }
		public AppearanceStyle File { get { return file; } }
		/// <summary>
		/// Copies the values set in the source's styles over these.
		/// </summary>
		public void CopyFrom(FileManagerStyles source) {
			Control.CopyFrom(source.Control);
			FolderContainer.CopyFrom(source.FolderContainer);
			File.CopyFrom(source.File);
		}
	}
}
