// Stand-in for the rich-edit engine's document model: the main piece table, sections with their headers and
// footers, styles, numbering lists, the formatting caches and defaults, document settings and protection, and
// the image cache. Model units are twips (1/1440 inch).
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.XtraRichEdit.Internal {
	/// <summary>The import and export formats a document model knows; the stand-in reads and writes none.</summary>
	public class DocumentFormatsDependencies {
		public static readonly DocumentFormatsDependencies Empty = new DocumentFormatsDependencies();
	}
}
namespace DevExpress.XtraRichEdit.Model {
	public class DocumentModelUnitConverter {
		public int PointsToModelUnits(int points) { return points * 20; }
		public float InchesToModelUnitsF(float inches) { return inches * 1440f; }
		public float PointsToModelUnitsF(float points) { return points * 20f; }
	}
	public class DocumentSettings {
		public int DefaultTabWidth { get; set; } = 720;
		public bool DifferentOddAndEvenPages { get; set; }
		public bool DisplayBackgroundShape { get; set; }
		public Color PageBackColor { get; set; }
	}
	public enum DocumentProtectionType { None, ReadOnly, AllowComments, AllowFormFields, TrackedChanges }
	public enum HashAlgorithmType { None, Md2, Md4, Md5, Sha1, Mac, Ripemd, Ripemd160, Hmac, Sha256, Sha384, Sha512 }
	public class DocumentProtectionProperties {
		public bool EnforceProtection { get; set; }
		public DocumentProtectionType ProtectionType { get; set; }
		public HashAlgorithmType HashAlgorithmType { get; set; }
		public int HashIterationCount { get; set; }
		public byte[] PasswordHash { get; set; }
		public byte[] PasswordPrefix { get; set; }
		public byte[] Word2003PasswordHash { get; set; }
		public byte[] OpenOfficePasswordHash { get; set; }
	}
	public partial class DocumentModel : IColorProvider {
		int pieceTableCount;
		public DocumentModel() : this(DocumentFormatsDependencies.Empty) { }
		public DocumentModel(DocumentFormatsDependencies documentFormatsDependencies) {
			DocumentFormatsDependencies = documentFormatsDependencies;
			Cache = new DocumentCache(this);
			UnitConverter = new DocumentModelUnitConverter();
			DocumentSettings = new DocumentSettings();
			ProtectionProperties = new DocumentProtectionProperties();
			StyleLinkManager = new StyleLinkManager();
			ImageCache = new ImageCacheBase();
			DefaultCharacterProperties = new CharacterProperties(this);
			DefaultParagraphProperties = new ParagraphProperties(this);
			CharacterStyles = new CharacterStyleCollection();
			ParagraphStyles = new ParagraphStyleCollection();
			NumberingListStyles = new NumberingListStyleCollection();
			TableStyles = new TableStyleCollection();
			AbstractNumberingLists = new AbstractNumberingListCollection();
			NumberingLists = new NumberingListCollection();
			Headers = new HeaderCollection();
			Footers = new FooterCollection();
			Sections = new SectionCollection();
			MainPieceTable = new MainContentType(this).PieceTable;
			DefaultTableProperties = new TableProperties(MainPieceTable);
			DefaultTableRowProperties = new TableRowProperties(MainPieceTable);
			DefaultTableCellProperties = new TableCellProperties(MainPieceTable);
			CharacterStyles.Add(new CharacterStyle(this, null, "Default Paragraph Font"));
			ParagraphStyles.Add(new ParagraphStyle(this, null, "Normal"));
			TableStyles.Add(new TableStyle(this, null, "Normal Table"));
			Sections.Add(new Section(this));
		}
		public DocumentFormatsDependencies DocumentFormatsDependencies { get; private set; }
		public DocumentCache Cache { get; private set; }
		public DocumentModelUnitConverter UnitConverter { get; private set; }
		public DocumentSettings DocumentSettings { get; private set; }
		public DocumentProtectionProperties ProtectionProperties { get; private set; }
		public StyleLinkManager StyleLinkManager { get; private set; }
		public ImageCacheBase ImageCache { get; private set; }
		public PieceTable MainPieceTable { get; private set; }
		public PieceTable ActivePieceTable { get { return MainPieceTable; } }
		public SectionCollection Sections { get; private set; }
		public HeaderCollection Headers { get; private set; }
		public FooterCollection Footers { get; private set; }
		public CharacterStyleCollection CharacterStyles { get; private set; }
		public ParagraphStyleCollection ParagraphStyles { get; private set; }
		public NumberingListStyleCollection NumberingListStyles { get; private set; }
		public TableStyleCollection TableStyles { get; private set; }
		public AbstractNumberingListCollection AbstractNumberingLists { get; private set; }
		public NumberingListCollection NumberingLists { get; private set; }
		public CharacterProperties DefaultCharacterProperties { get; private set; }
		public ParagraphProperties DefaultParagraphProperties { get; private set; }
		public TableProperties DefaultTableProperties { get; private set; }
		public TableRowProperties DefaultTableRowProperties { get; private set; }
		public TableCellProperties DefaultTableCellProperties { get; private set; }
		/// <summary>Brackets a batch of changes; the stand-in applies each change at once, so there is nothing to hold back.</summary>
		public void BeginUpdate() { }
		public void EndUpdate() { }
		internal int NextPieceTableId() { return pieceTableCount++; }
		/// <summary>Adds an image to the image cache; keys count from 1.</summary>
		public OfficeReferenceImage CreateImage(Stream stream) {
			MemoryStream bytes = new MemoryStream();
			stream.CopyTo(bytes);
			return ImageCache.Add(bytes.ToArray());
		}
		public SectionIndex FindSectionIndex(DocumentLogPosition logPosition) {
			ParagraphIndex paragraphIndex = MainPieceTable.FindParagraphIndex(logPosition);
			for(int i = 0; i < Sections.Count; i++)
				if(Sections[i].FirstParagraphIndex <= paragraphIndex && paragraphIndex <= Sections[i].LastParagraphIndex)
					return new SectionIndex(i);
			return new SectionIndex(Sections.Count - 1);
		}
		/// <summary>Ends a section at the position with a section mark: the section's part before it becomes a new section with the same settings.</summary>
		public void InsertSection(DocumentLogPosition logPosition) {
			SectionIndex sectionIndex = FindSectionIndex(logPosition);
			Section section = Sections[sectionIndex];
			Paragraph paragraph = MainPieceTable.InsertParagraphCore(logPosition, p => new SectionRun(p));
			Section inserted = new Section(this);
			inserted.CopyFrom(section);
			inserted.FirstParagraphIndex = section.FirstParagraphIndex;
			inserted.LastParagraphIndex = paragraph.Index;
			section.FirstParagraphIndex = paragraph.Index + 1;
			Sections.Insert(sectionIndex.ToInt(), inserted);
		}
	}
	public enum SectionStartType { Continuous, Column, NextPage, OddPage, EvenPage }
	public class SectionMargins {
		internal SectionMargins Clone() { return (SectionMargins)MemberwiseClone(); }
		public int Left { get; set; } = 1440;
		public int Top { get; set; } = 1440;
		public int Right { get; set; } = 1440;
		public int Bottom { get; set; } = 1440;
		public int HeaderOffset { get; set; } = 720;
		public int FooterOffset { get; set; } = 720;
	}
	public class ColumnInfo {
		public int Width { get; set; }
		public int Space { get; set; }
	}
	public class ColumnInfoCollection : List<ColumnInfo> {
	}
	public class SectionColumns {
		ColumnInfoCollection columns = new ColumnInfoCollection();
		public int ColumnCount { get; set; } = 1;
		public int Space { get; set; } = 720;
		public bool EqualWidthColumns { get; set; } = true;
		public ColumnInfoCollection GetColumns() {
			ColumnInfoCollection result = new ColumnInfoCollection();
			result.AddRange(columns);
			return result;
		}
		public void SetColumns(ColumnInfoCollection value) {
			columns = new ColumnInfoCollection();
			columns.AddRange(value);
		}
	}
	public class SectionPage {
		internal SectionPage Clone() { return (SectionPage)MemberwiseClone(); }
		public int Width { get; set; } = 12240;
		public int Height { get; set; } = 15840;
		public bool Landscape { get; set; }
	}
	public class SectionGeneralSettings {
		internal SectionGeneralSettings Clone() { return (SectionGeneralSettings)MemberwiseClone(); }
		public SectionStartType StartType { get; set; } = SectionStartType.NextPage;
		public bool DifferentFirstPage { get; set; }
	}
	public class Section {
		public Section(DocumentModel documentModel) {
			DocumentModel = documentModel;
			Margins = new SectionMargins();
			Columns = new SectionColumns();
			Page = new SectionPage();
			GeneralSettings = new SectionGeneralSettings();
			Headers = new SectionHeaders();
			Footers = new SectionFooters();
		}
		public DocumentModel DocumentModel { get; private set; }
		public ParagraphIndex FirstParagraphIndex { get; set; }
		public ParagraphIndex LastParagraphIndex { get; set; }
		public SectionMargins Margins { get; private set; }
		public SectionColumns Columns { get; private set; }
		public SectionPage Page { get; private set; }
		public SectionGeneralSettings GeneralSettings { get; private set; }
		public SectionHeaders Headers { get; private set; }
		public SectionFooters Footers { get; private set; }
		internal void CopyFrom(Section source) {
			Margins = source.Margins.Clone();
			Page = source.Page.Clone();
			GeneralSettings = source.GeneralSettings.Clone();
			Columns.ColumnCount = source.Columns.ColumnCount;
			Columns.Space = source.Columns.Space;
			Columns.EqualWidthColumns = source.Columns.EqualWidthColumns;
			Columns.SetColumns(source.Columns.GetColumns());
		}
	}
	public class SectionCollection : List<Section>, IVectorReadOnly<Section> {
		public Section this[SectionIndex index] { get { return this[index.ToInt()]; } }
	}
	/// <summary>Odd is the header or footer of every page unless First or Even applies.</summary>
	public enum HeaderFooterType { First, Odd, Even }
	public abstract class SectionHeaderFooterBase : ContentTypeBase {
		protected SectionHeaderFooterBase(DocumentModel documentModel, HeaderFooterType type) {
			Type = type;
			PieceTable = new PieceTable(documentModel, this);
		}
		public HeaderFooterType Type { get; private set; }
		public void OverrideType(HeaderFooterType type) { Type = type; }
	}
	public class SectionHeader : SectionHeaderFooterBase {
		public SectionHeader(DocumentModel documentModel, HeaderFooterType type) : base(documentModel, type) { }
		public override bool IsHeader { get { return true; } }
	}
	public class SectionFooter : SectionHeaderFooterBase {
		public SectionFooter(DocumentModel documentModel, HeaderFooterType type) : base(documentModel, type) { }
		public override bool IsFooter { get { return true; } }
	}
	/// <summary>The document's headers (or footers); sections refer to them by index.</summary>
	public class HeaderFooterCollectionBase<T, U> : List<T>, IVectorReadOnly<T> where T : SectionHeaderFooterBase where U : struct, IConvertToInt<U> {
		public T this[U index] { get { return this[index.ToInt()]; } }
		public new U Add(T item) {
			base.Add(item);
			return default(U).FromInt(Count - 1);
		}
	}
	public class HeaderCollection : HeaderFooterCollectionBase<SectionHeader, HeaderIndex> { }
	public class FooterCollection : HeaderFooterCollectionBase<SectionFooter, FooterIndex> { }
	/// <summary>A section's header (or footer) of each type, by index in the document's collection; unset is -1.</summary>
	public class SectionHeadersFooters<TObject, TIndex> where TObject : SectionHeaderFooterBase where TIndex : struct, IConvertToInt<TIndex> {
		readonly Dictionary<HeaderFooterType, TIndex> indexes = new Dictionary<HeaderFooterType, TIndex>();
		public TIndex GetObjectIndex(HeaderFooterType type) {
			TIndex result;
			return indexes.TryGetValue(type, out result) ? result : default(TIndex).FromInt(-1);
		}
		public void SetObjectIndex(HeaderFooterType type, TIndex index) {
			indexes[type] = index;
		}
	}
	public class SectionHeaders : SectionHeadersFooters<SectionHeader, HeaderIndex> { }
	public class SectionFooters : SectionHeadersFooters<SectionFooter, FooterIndex> { }
}
