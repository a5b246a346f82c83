// Stand-in for the rich-edit engine's runs: a run is a stretch of a piece table's text buffer with one character
// formatting, in one paragraph; the special runs mark paragraph and section ends, field parts and objects.
using System.Text;

namespace DevExpress.XtraRichEdit.Model {
	public enum ResetFormattingCacheType { Character, Paragraph, All }
	public abstract class TextRunBase {
		protected TextRunBase(Paragraph paragraph) {
			Paragraph = paragraph;
			CharacterProperties = new CharacterProperties(paragraph.PieceTable.DocumentModel);
			Length = 1;
		}
		public Paragraph Paragraph { get; internal set; }
		public PieceTable PieceTable { get { return Paragraph.PieceTable; } }
		/// <summary>Where the run's text starts in the piece table's text buffer.</summary>
		public int StartIndex { get; set; }
		public int Length { get; set; }
		public CharacterProperties CharacterProperties { get; private set; }
		public int CharacterStyleIndex { get; set; }
		/// <summary>The character the buffer holds for a run of this kind when it is inserted.</summary>
		protected internal virtual char MarkCharacter { get { return ' '; } }
		/// <summary>The run's text from offset "from" to offset "to", both included.</summary>
		public virtual string GetText(StringBuilder buffer, int from, int to) {
			return buffer.ToString(StartIndex + from, to - from + 1);
		}
		public RunIndex GetRunIndex() {
			return new RunIndex(PieceTable.Runs.IndexOf(this));
		}
		/// <summary>The stand-in keeps no merged formatting per run: nothing to reset.</summary>
		public void ResetCachedIndices(ResetFormattingCacheType type) {
		}
	}
	public class TextRun : TextRunBase {
		public TextRun(Paragraph paragraph) : base(paragraph) { }
	}
	public class ParagraphRun : TextRunBase {
		public ParagraphRun(Paragraph paragraph) : base(paragraph) { }
		protected internal override char MarkCharacter { get { return '\r'; } }
	}
	public class SectionRun : ParagraphRun {
		public SectionRun(Paragraph paragraph) : base(paragraph) { }
		protected internal override char MarkCharacter { get { return '\f'; } }
	}
	public class FieldCodeStartRun : TextRunBase {
		public FieldCodeStartRun(Paragraph paragraph) : base(paragraph) { }
		protected internal override char MarkCharacter { get { return '{'; } }
	}
	public class FieldCodeEndRun : TextRunBase {
		public FieldCodeEndRun(Paragraph paragraph) : base(paragraph) { }
		protected internal override char MarkCharacter { get { return '|'; } }
	}
	public class FieldResultEndRun : TextRunBase {
		public FieldResultEndRun(Paragraph paragraph) : base(paragraph) { }
		protected internal override char MarkCharacter { get { return '}'; } }
	}
	/// <summary>Text the layout computes (a page number); the buffer keeps its last text.</summary>
	public class LayoutDependentTextRun : TextRunBase {
		public LayoutDependentTextRun(Paragraph paragraph) : base(paragraph) { }
	}
	public class FootNoteRun : TextRunBase {
		public FootNoteRun(Paragraph paragraph) : base(paragraph) { }
	}
	public class EndNoteRun : TextRunBase {
		public EndNoteRun(Paragraph paragraph) : base(paragraph) { }
	}
}
