// Stand-in for the rich-edit engine's index and position value types: typed wrappers of an int with the
// arithmetic and comparisons the document model's callers use.
namespace DevExpress.XtraRichEdit.Model {
	/// <summary>A typed index or position that can give back its integer.</summary>
	public interface IConvertToInt<T> where T : struct {
		int ToInt();
		T FromInt(int value);
	}
	public struct DocumentLogPosition : IConvertToInt<DocumentLogPosition> {
		readonly int value;
		public DocumentLogPosition(int value) { this.value = value; }
		public int ToInt() { return value; }
		public DocumentLogPosition FromInt(int value) { return new DocumentLogPosition(value); }
		public override bool Equals(object obj) { return obj is DocumentLogPosition && ((DocumentLogPosition)obj).value == value; }
		public override int GetHashCode() { return value; }
		public override string ToString() { return value.ToString(); }
		public static DocumentLogPosition operator +(DocumentLogPosition a, int b) { return new DocumentLogPosition(a.value + b); }
		public static DocumentLogPosition operator -(DocumentLogPosition a, int b) { return new DocumentLogPosition(a.value - b); }
		public static int operator -(DocumentLogPosition a, DocumentLogPosition b) { return a.value - b.value; }
		public static DocumentLogPosition operator ++(DocumentLogPosition a) { return new DocumentLogPosition(a.value + 1); }
		public static bool operator ==(DocumentLogPosition a, DocumentLogPosition b) { return a.value == b.value; }
		public static bool operator !=(DocumentLogPosition a, DocumentLogPosition b) { return a.value != b.value; }
		public static bool operator <(DocumentLogPosition a, DocumentLogPosition b) { return a.value < b.value; }
		public static bool operator >(DocumentLogPosition a, DocumentLogPosition b) { return a.value > b.value; }
		public static bool operator <=(DocumentLogPosition a, DocumentLogPosition b) { return a.value <= b.value; }
		public static bool operator >=(DocumentLogPosition a, DocumentLogPosition b) { return a.value >= b.value; }
	}
	public struct RunIndex : IConvertToInt<RunIndex> {
		public static readonly RunIndex Zero = new RunIndex(0);
		/// <summary>No run (a paragraph whose runs are not known yet).</summary>
		public static readonly RunIndex DontCare = new RunIndex(-1);
		readonly int value;
		public RunIndex(int value) { this.value = value; }
		public int ToInt() { return value; }
		public RunIndex FromInt(int value) { return new RunIndex(value); }
		public override bool Equals(object obj) { return obj is RunIndex && ((RunIndex)obj).value == value; }
		public override int GetHashCode() { return value; }
		public override string ToString() { return value.ToString(); }
		public static RunIndex operator +(RunIndex a, int b) { return new RunIndex(a.value + b); }
		public static RunIndex operator -(RunIndex a, int b) { return new RunIndex(a.value - b); }
		public static int operator -(RunIndex a, RunIndex b) { return a.value - b.value; }
		public static RunIndex operator ++(RunIndex a) { return new RunIndex(a.value + 1); }
		public static bool operator ==(RunIndex a, RunIndex b) { return a.value == b.value; }
		public static bool operator !=(RunIndex a, RunIndex b) { return a.value != b.value; }
		public static bool operator <(RunIndex a, RunIndex b) { return a.value < b.value; }
		public static bool operator >(RunIndex a, RunIndex b) { return a.value > b.value; }
		public static bool operator <=(RunIndex a, RunIndex b) { return a.value <= b.value; }
		public static bool operator >=(RunIndex a, RunIndex b) { return a.value >= b.value; }
	}
	public struct ParagraphIndex : IConvertToInt<ParagraphIndex> {
		public static readonly ParagraphIndex Zero = new ParagraphIndex(0);
		readonly int value;
		public ParagraphIndex(int value) { this.value = value; }
		public int ToInt() { return value; }
		public ParagraphIndex FromInt(int value) { return new ParagraphIndex(value); }
		public override bool Equals(object obj) { return obj is ParagraphIndex && ((ParagraphIndex)obj).value == value; }
		public override int GetHashCode() { return value; }
		public override string ToString() { return value.ToString(); }
		public static ParagraphIndex operator +(ParagraphIndex a, int b) { return new ParagraphIndex(a.value + b); }
		public static ParagraphIndex operator -(ParagraphIndex a, int b) { return new ParagraphIndex(a.value - b); }
		public static int operator -(ParagraphIndex a, ParagraphIndex b) { return a.value - b.value; }
		public static ParagraphIndex operator ++(ParagraphIndex a) { return new ParagraphIndex(a.value + 1); }
		public static bool operator ==(ParagraphIndex a, ParagraphIndex b) { return a.value == b.value; }
		public static bool operator !=(ParagraphIndex a, ParagraphIndex b) { return a.value != b.value; }
		public static bool operator <(ParagraphIndex a, ParagraphIndex b) { return a.value < b.value; }
		public static bool operator >(ParagraphIndex a, ParagraphIndex b) { return a.value > b.value; }
		public static bool operator <=(ParagraphIndex a, ParagraphIndex b) { return a.value <= b.value; }
		public static bool operator >=(ParagraphIndex a, ParagraphIndex b) { return a.value >= b.value; }
	}
	public struct SectionIndex : IConvertToInt<SectionIndex> {
		public static readonly SectionIndex Zero = new SectionIndex(0);
		readonly int value;
		public SectionIndex(int value) { this.value = value; }
		public int ToInt() { return value; }
		public SectionIndex FromInt(int value) { return new SectionIndex(value); }
		public override bool Equals(object obj) { return obj is SectionIndex && ((SectionIndex)obj).value == value; }
		public override int GetHashCode() { return value; }
		public override string ToString() { return value.ToString(); }
		public static SectionIndex operator +(SectionIndex a, int b) { return new SectionIndex(a.value + b); }
		public static SectionIndex operator -(SectionIndex a, int b) { return new SectionIndex(a.value - b); }
		public static int operator -(SectionIndex a, SectionIndex b) { return a.value - b.value; }
		public static SectionIndex operator ++(SectionIndex a) { return new SectionIndex(a.value + 1); }
		public static bool operator ==(SectionIndex a, SectionIndex b) { return a.value == b.value; }
		public static bool operator !=(SectionIndex a, SectionIndex b) { return a.value != b.value; }
		public static bool operator <(SectionIndex a, SectionIndex b) { return a.value < b.value; }
		public static bool operator >(SectionIndex a, SectionIndex b) { return a.value > b.value; }
		public static bool operator <=(SectionIndex a, SectionIndex b) { return a.value <= b.value; }
		public static bool operator >=(SectionIndex a, SectionIndex b) { return a.value >= b.value; }
	}
	public struct NumberingListIndex : IConvertToInt<NumberingListIndex> {
		/// <summary>The paragraph takes its list from its style.</summary>
		public static readonly NumberingListIndex ListIndexNotSetted = new NumberingListIndex(-1);
		/// <summary>The paragraph is explicitly in no list.</summary>
		public static readonly NumberingListIndex NoNumberingList = new NumberingListIndex(-2);
		readonly int value;
		public NumberingListIndex(int value) { this.value = value; }
		public int ToInt() { return value; }
		public NumberingListIndex FromInt(int value) { return new NumberingListIndex(value); }
		public override bool Equals(object obj) { return obj is NumberingListIndex && ((NumberingListIndex)obj).value == value; }
		public override int GetHashCode() { return value; }
		public override string ToString() { return value.ToString(); }
		public static NumberingListIndex operator +(NumberingListIndex a, int b) { return new NumberingListIndex(a.value + b); }
		public static NumberingListIndex operator -(NumberingListIndex a, int b) { return new NumberingListIndex(a.value - b); }
		public static int operator -(NumberingListIndex a, NumberingListIndex b) { return a.value - b.value; }
		public static NumberingListIndex operator ++(NumberingListIndex a) { return new NumberingListIndex(a.value + 1); }
		public static bool operator ==(NumberingListIndex a, NumberingListIndex b) { return a.value == b.value; }
		public static bool operator !=(NumberingListIndex a, NumberingListIndex b) { return a.value != b.value; }
		public static bool operator <(NumberingListIndex a, NumberingListIndex b) { return a.value < b.value; }
		public static bool operator >(NumberingListIndex a, NumberingListIndex b) { return a.value > b.value; }
		public static bool operator <=(NumberingListIndex a, NumberingListIndex b) { return a.value <= b.value; }
		public static bool operator >=(NumberingListIndex a, NumberingListIndex b) { return a.value >= b.value; }
	}
	public struct AbstractNumberingListIndex : IConvertToInt<AbstractNumberingListIndex> {
		readonly int value;
		public AbstractNumberingListIndex(int value) { this.value = value; }
		public int ToInt() { return value; }
		public AbstractNumberingListIndex FromInt(int value) { return new AbstractNumberingListIndex(value); }
		public override bool Equals(object obj) { return obj is AbstractNumberingListIndex && ((AbstractNumberingListIndex)obj).value == value; }
		public override int GetHashCode() { return value; }
		public override string ToString() { return value.ToString(); }
		public static AbstractNumberingListIndex operator +(AbstractNumberingListIndex a, int b) { return new AbstractNumberingListIndex(a.value + b); }
		public static AbstractNumberingListIndex operator -(AbstractNumberingListIndex a, int b) { return new AbstractNumberingListIndex(a.value - b); }
		public static int operator -(AbstractNumberingListIndex a, AbstractNumberingListIndex b) { return a.value - b.value; }
		public static AbstractNumberingListIndex operator ++(AbstractNumberingListIndex a) { return new AbstractNumberingListIndex(a.value + 1); }
		public static bool operator ==(AbstractNumberingListIndex a, AbstractNumberingListIndex b) { return a.value == b.value; }
		public static bool operator !=(AbstractNumberingListIndex a, AbstractNumberingListIndex b) { return a.value != b.value; }
		public static bool operator <(AbstractNumberingListIndex a, AbstractNumberingListIndex b) { return a.value < b.value; }
		public static bool operator >(AbstractNumberingListIndex a, AbstractNumberingListIndex b) { return a.value > b.value; }
		public static bool operator <=(AbstractNumberingListIndex a, AbstractNumberingListIndex b) { return a.value <= b.value; }
		public static bool operator >=(AbstractNumberingListIndex a, AbstractNumberingListIndex b) { return a.value >= b.value; }
	}
	public struct HeaderIndex : IConvertToInt<HeaderIndex> {
		/// <summary>No header of that type.</summary>
		public static readonly HeaderIndex Invalid = new HeaderIndex(-1);
		readonly int value;
		public HeaderIndex(int value) { this.value = value; }
		public int ToInt() { return value; }
		public HeaderIndex FromInt(int value) { return new HeaderIndex(value); }
		public override bool Equals(object obj) { return obj is HeaderIndex && ((HeaderIndex)obj).value == value; }
		public override int GetHashCode() { return value; }
		public override string ToString() { return value.ToString(); }
		public static HeaderIndex operator +(HeaderIndex a, int b) { return new HeaderIndex(a.value + b); }
		public static HeaderIndex operator -(HeaderIndex a, int b) { return new HeaderIndex(a.value - b); }
		public static int operator -(HeaderIndex a, HeaderIndex b) { return a.value - b.value; }
		public static HeaderIndex operator ++(HeaderIndex a) { return new HeaderIndex(a.value + 1); }
		public static bool operator ==(HeaderIndex a, HeaderIndex b) { return a.value == b.value; }
		public static bool operator !=(HeaderIndex a, HeaderIndex b) { return a.value != b.value; }
		public static bool operator <(HeaderIndex a, HeaderIndex b) { return a.value < b.value; }
		public static bool operator >(HeaderIndex a, HeaderIndex b) { return a.value > b.value; }
		public static bool operator <=(HeaderIndex a, HeaderIndex b) { return a.value <= b.value; }
		public static bool operator >=(HeaderIndex a, HeaderIndex b) { return a.value >= b.value; }
	}
	public struct FooterIndex : IConvertToInt<FooterIndex> {
		public static readonly FooterIndex Invalid = new FooterIndex(-1);
		readonly int value;
		public FooterIndex(int value) { this.value = value; }
		public int ToInt() { return value; }
		public FooterIndex FromInt(int value) { return new FooterIndex(value); }
		public override bool Equals(object obj) { return obj is FooterIndex && ((FooterIndex)obj).value == value; }
		public override int GetHashCode() { return value; }
		public override string ToString() { return value.ToString(); }
		public static FooterIndex operator +(FooterIndex a, int b) { return new FooterIndex(a.value + b); }
		public static FooterIndex operator -(FooterIndex a, int b) { return new FooterIndex(a.value - b); }
		public static int operator -(FooterIndex a, FooterIndex b) { return a.value - b.value; }
		public static FooterIndex operator ++(FooterIndex a) { return new FooterIndex(a.value + 1); }
		public static bool operator ==(FooterIndex a, FooterIndex b) { return a.value == b.value; }
		public static bool operator !=(FooterIndex a, FooterIndex b) { return a.value != b.value; }
		public static bool operator <(FooterIndex a, FooterIndex b) { return a.value < b.value; }
		public static bool operator >(FooterIndex a, FooterIndex b) { return a.value > b.value; }
		public static bool operator <=(FooterIndex a, FooterIndex b) { return a.value <= b.value; }
		public static bool operator >=(FooterIndex a, FooterIndex b) { return a.value >= b.value; }
	}
}
