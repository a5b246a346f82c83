// Stand-in for the rich-edit engine's option classes that 002's settings derive from: each property is virtual
// and keeps its value in the object; the defaults are the ones the derived settings read back.
using System.Drawing;
using DevExpress.Utils.Controls;

namespace DevExpress.XtraRichEdit {
	public enum RichEditBookmarkVisibility {
		Auto,
		Visible,
		Hidden
	}
	public enum RichEditRangePermissionVisibility {
		Auto,
		Visible,
		Hidden
	}
	public enum RichEditRulerVisibility {
		Auto,
		Visible,
		Hidden
	}
	/// <summary>What happens when a bookmark is added under a name that is taken.</summary>
	public enum ConflictNameAction {
		Keep,
		Rename,
		Skip
	}
	/// <summary>Whether bookmarks show in the navigation pane of an exported PDF.</summary>
	public enum PdfBookmarkDisplayMode {
		None,
		Default,
		DocumentProperties
	}
	public class BookmarkOptions : BaseOptions {
		protected static readonly Color defaultColor = Color.FromArgb(0xFF, 0x80, 0x80, 0x80);
		public virtual Color Color { get; set; } = defaultColor;
		public virtual RichEditBookmarkVisibility Visibility { get; set; }
		public virtual ConflictNameAction ConflictNameResolution { get; set; } = ConflictNameAction.Rename;
		public virtual PdfBookmarkDisplayMode DisplayBookmarksInPdfNavigationPane { get; set; }
		public virtual bool CaseSensitiveNames { get; set; } = true;
	}
	public class RangePermissionOptions : BaseOptions {
		protected static readonly Color defaultHighlightBracketsColor = Color.FromArgb(0xFF, 0xA4, 0xA0, 0x00);
		protected static readonly Color defaultHighlightColor = Color.FromArgb(0xFF, 0xFE, 0xFE, 0xA0);
		/// <summary>The colour of the brackets around an editable range.</summary>
		public static Color GetColor() {
			return Color.FromArgb(0xFF, 0x7F, 0x7F, 0x7F);
		}
		public virtual Color BracketsColor { get; set; } = GetColor();
		public virtual RichEditRangePermissionVisibility Visibility { get; set; }
		public virtual Color HighlightBracketsColor { get; set; } = defaultHighlightBracketsColor;
		public virtual Color HighlightColor { get; set; } = defaultHighlightColor;
	}
	public class HorizontalRulerOptions : BaseOptions {
		public virtual RichEditRulerVisibility Visibility { get; set; }
		public virtual bool ShowLeftIndent { get; set; } = true;
		public virtual bool ShowRightIndent { get; set; } = true;
		public virtual bool ShowTabs { get; set; } = true;
	}
	/// <summary>The identity of the user who edits (for editable ranges).</summary>
	public class AuthenticationOptions : BaseOptions {
		public virtual string UserName { get; set; } = string.Empty;
		public virtual string Group { get; set; } = string.Empty;
		public virtual string EMail { get; set; } = string.Empty;
		public virtual string Password { get; set; } = string.Empty;
	}
}
