// Stand-in for the rich-edit engine's document format identifier: a format known by its number.
namespace DevExpress.XtraRichEdit {
	public partial struct DocumentFormat {
		readonly int value;
		public DocumentFormat(int value) {
			this.value = value;
		}
		public int Value { get { return value; } }
		public override bool Equals(object obj) { return obj is DocumentFormat && ((DocumentFormat)obj).value == value; }
		public override int GetHashCode() { return value; }
		public static bool operator ==(DocumentFormat a, DocumentFormat b) { return a.value == b.value; }
		public static bool operator !=(DocumentFormat a, DocumentFormat b) { return a.value != b.value; }
	}
}
