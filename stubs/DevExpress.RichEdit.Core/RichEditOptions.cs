// Stand-in for the rich-edit engine's option classes that 002's settings derive from: each property is virtual
// and keeps its value in the object; the defaults are the ones the derived settings read back. The document
// capabilities say which document parts a user may edit (Default leaves it to the editor); the behaviour options
// say which operations the editor offers.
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
	/// <summary>
	/// None of the option classes here overrides Assign, so in this stub copying one options object
	/// into another with Assign keeps every value of the target as it was. The library's option
	/// classes override Assign to copy their properties across. Code that relies on Assign to carry
	/// settings from one object to another gets no values copied here.
	/// </summary>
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
	public enum DocumentCapability {
		Default,
		Disabled,
		Enabled,
		Hidden
	}
	public partial class NumberingOptions : BaseOptions {
		public virtual DocumentCapability Bulleted { get; set; }
		public virtual DocumentCapability MultiLevel { get; set; }
		public virtual DocumentCapability Simple { get; set; }
	}
	public partial class DocumentCapabilitiesOptions : BaseOptions {
		readonly NumberingOptions numbering = new NumberingOptions();
		public virtual DocumentCapability Bookmarks { get; set; }
		public virtual DocumentCapability CharacterFormatting { get; set; }
		public virtual DocumentCapability CharacterStyle { get; set; }
		public virtual DocumentCapability Comments { get; set; }
		public virtual DocumentCapability EndNotes { get; set; }
		public virtual DocumentCapability Fields { get; set; }
		public virtual DocumentCapability FloatingObjects { get; set; }
		public virtual DocumentCapability FootNotes { get; set; }
		public virtual DocumentCapability HeadersFooters { get; set; }
		public virtual DocumentCapability Hyperlinks { get; set; }
		public virtual DocumentCapability InlinePictures { get; set; }
		public virtual DocumentCapability InlineShapes { get; set; }
		public NumberingOptions Numbering { get { return numbering; } }
		public virtual DocumentCapability ParagraphFormatting { get; set; }
		public virtual DocumentCapability ParagraphFrames { get; set; }
		public virtual DocumentCapability Paragraphs { get; set; }
		public virtual DocumentCapability ParagraphStyle { get; set; }
		public virtual DocumentCapability ParagraphTabs { get; set; }
		public virtual DocumentCapability Sections { get; set; }
		public virtual DocumentCapability TableCellStyle { get; set; }
		public virtual DocumentCapability Tables { get; set; }
		public virtual DocumentCapability TableStyle { get; set; }
		public virtual DocumentCapability TabSymbol { get; set; }
		public virtual DocumentCapability Undo { get; set; }
	}
	/// <summary>Where the font or fore colour offered for new text comes from.</summary>
	public enum RichEditBaseValueSource {
		Auto,
		Document,
		Control
	}
	public enum PageBreakInsertMode {
		NewLine,
		CurrentLine
	}
	/// <summary>What a line break in pasted text becomes.</summary>
	public enum LineBreakSubstitute {
		None,
		Paragraph,
		Space
	}
	public partial class RichEditBehaviorOptions : BaseOptions {
		public virtual DocumentCapability Copy { get; set; }
		public virtual DocumentCapability CreateNew { get; set; }
		public virtual DocumentCapability Cut { get; set; }
		public virtual DocumentCapability Drag { get; set; }
		public virtual DocumentCapability Drop { get; set; }
		public virtual RichEditBaseValueSource FontSource { get; set; }
		public virtual RichEditBaseValueSource ForeColorSource { get; set; }
		public virtual float MaxZoomFactor { get; set; } = float.PositiveInfinity;
		public virtual float MinZoomFactor { get; set; } = 0.09f;
		public virtual DocumentCapability OfficeScrolling { get; set; }
		public virtual DocumentCapability Open { get; set; }
		public virtual bool OvertypeAllowed { get; set; } = true;
		public virtual PageBreakInsertMode PageBreakInsertMode { get; set; }
		public virtual DocumentCapability Paste { get; set; }
		public virtual LineBreakSubstitute PasteLineBreakSubstitution { get; set; }
		public virtual bool PasteSingleCellAsText { get; set; }
		public virtual DocumentCapability Printing { get; set; }
		public virtual DocumentCapability Save { get; set; }
		public virtual DocumentCapability SaveAs { get; set; }
		public virtual DocumentCapability ShowPopupMenu { get; set; }
		public virtual string TabMarker { get; set; } = "\t";
		public virtual DocumentCapability Touch { get; set; }
		public virtual bool UseFontSubstitution { get; set; } = true;
		public virtual DocumentCapability Zooming { get; set; }
		public virtual bool DocumentPropertiesAutoUpdate { get; set; } = true;
		public virtual bool KeepTextHighlightingOnClearFormatting { get; set; }
	}
}
