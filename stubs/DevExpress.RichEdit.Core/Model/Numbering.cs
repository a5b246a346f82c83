// Stand-in for the rich-edit engine's numbering lists: abstract lists with nine levels (each with character,
// paragraph and list level properties) and the numbering lists that paragraphs refer to, whose levels refer to
// the abstract list's levels or override them.
using System.Collections.Generic;
using DevExpress.Office.NumberConverters;
using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.Office.NumberConverters {
	public enum NumberingFormat { Decimal, UpperRoman, LowerRoman, UpperLetter, LowerLetter, Ordinal, CardinalText, OrdinalText, DecimalZero, Bullet, None, Chicago }
}
namespace DevExpress.XtraRichEdit.Model {
	public enum ListNumberAlignment { Left, Center, Right }
	public class ListLevelInfo : ModelInfo<ListLevelInfo> {
		public int Start { get; set; } = 1;
		public NumberingFormat Format { get; set; }
		public bool ConvertPreviousLevelNumberingToDecimal { get; set; }
		public bool SuppressBulletResize { get; set; }
		public bool SuppressRestart { get; set; }
		public ListNumberAlignment Alignment { get; set; }
		public string DisplayFormatString { get; set; } = "{0}.";
		public int RelativeRestartLevel { get; set; }
		public char Separator { get; set; } = '\t';
		public int TemplateCode { get; set; }
		public int OriginalLeftIndent { get; set; }
		public bool Legacy { get; set; }
		public int LegacySpace { get; set; }
		public int LegacyIndent { get; set; }
	}
	/// <summary>
	/// A level's numbering values; Index is the values' index in the document's list level cache, so equal
	/// values share it.
	/// </summary>
	public class ListLevelProperties {
		readonly DocumentModel documentModel;
		readonly ListLevelInfo info = new ListLevelInfo();
		public ListLevelProperties(DocumentModel documentModel) {
			this.documentModel = documentModel;
		}
		public int Index { get { return documentModel.Cache.ListLevelInfoCache.AddItem(info.Clone()); } }
		public int Start { get { return info.Start; } set { info.Start = value; } }
		public NumberingFormat Format { get { return info.Format; } set { info.Format = value; } }
		public bool ConvertPreviousLevelNumberingToDecimal { get { return info.ConvertPreviousLevelNumberingToDecimal; } set { info.ConvertPreviousLevelNumberingToDecimal = value; } }
		public bool SuppressBulletResize { get { return info.SuppressBulletResize; } set { info.SuppressBulletResize = value; } }
		public bool SuppressRestart { get { return info.SuppressRestart; } set { info.SuppressRestart = value; } }
		public ListNumberAlignment Alignment { get { return info.Alignment; } set { info.Alignment = value; } }
		public string DisplayFormatString { get { return info.DisplayFormatString; } set { info.DisplayFormatString = value; } }
		public int RelativeRestartLevel { get { return info.RelativeRestartLevel; } set { info.RelativeRestartLevel = value; } }
		public char Separator { get { return info.Separator; } set { info.Separator = value; } }
		public int TemplateCode { get { return info.TemplateCode; } set { info.TemplateCode = value; } }
		public int OriginalLeftIndent { get { return info.OriginalLeftIndent; } set { info.OriginalLeftIndent = value; } }
		public bool Legacy { get { return info.Legacy; } set { info.Legacy = value; } }
		public int LegacySpace { get { return info.LegacySpace; } set { info.LegacySpace = value; } }
		public int LegacyIndent { get { return info.LegacyIndent; } set { info.LegacyIndent = value; } }
	}
	public class ListLevel {
		public ListLevel(DocumentModel documentModel) {
			DocumentModel = documentModel;
			CharacterProperties = new CharacterProperties(documentModel);
			ParagraphProperties = new ParagraphProperties(documentModel);
			ListLevelProperties = new ListLevelProperties(documentModel);
		}
		public DocumentModel DocumentModel { get; private set; }
		public CharacterProperties CharacterProperties { get; private set; }
		public ParagraphProperties ParagraphProperties { get; private set; }
		public ListLevelProperties ListLevelProperties { get; private set; }
	}
	/// <summary>A level of a numbering list: its own (override) or a reference to the abstract list's.</summary>
	public interface IOverrideListLevel {
		int NewStart { get; set; }
		bool OverrideStart { get; }
	}
	public class OverrideListLevel : ListLevel, IOverrideListLevel {
		public OverrideListLevel(DocumentModel documentModel) : base(documentModel) { }
		public int NewStart { get; set; } = 1;
		public bool OverrideStart { get; set; }
	}
	public class NumberingListReferenceLevel : IOverrideListLevel {
		public NumberingListReferenceLevel(NumberingList owner, int level) {
			Owner = owner;
			Level = level;
		}
		public NumberingList Owner { get; private set; }
		public int Level { get; private set; }
		public int NewStart { get; set; } = 1;
		public bool OverrideStart { get; private set; }
		public void SetOverrideStart(bool value) { OverrideStart = value; }
		public void SetLevelCore(int level) { Level = level; }
	}
	public class ListLevelCollection<T> : List<T> {
	}
	public partial class AbstractNumberingList {
		public const int LevelCount = 9;
		public AbstractNumberingList(DocumentModel documentModel) {
			DocumentModel = documentModel;
			Levels = new ListLevelCollection<ListLevel>();
			for(int i = 0; i < LevelCount; i++)
				Levels.Add(new ListLevel(documentModel));
		}
		public DocumentModel DocumentModel { get; private set; }
		public ListLevelCollection<ListLevel> Levels { get; private set; }
		public int Id { get; private set; }
		public bool Deleted { get; set; }
		public void SetId(int id) { Id = id; }
	}
	public partial class NumberingList {
		int paragraphCount;
		public NumberingList(DocumentModel documentModel, AbstractNumberingListIndex abstractNumberingListIndex) {
			DocumentModel = documentModel;
			AbstractNumberingListIndex = abstractNumberingListIndex;
			Levels = new ListLevelCollection<IOverrideListLevel>();
			for(int i = 0; i < AbstractNumberingList.LevelCount; i++)
				Levels.Add(new NumberingListReferenceLevel(this, i));
		}
		public DocumentModel DocumentModel { get; private set; }
		public AbstractNumberingListIndex AbstractNumberingListIndex { get; private set; }
		public ListLevelCollection<IOverrideListLevel> Levels { get; private set; }
		public int Id { get; private set; }
		public void SetId(int id) { Id = id; }
		/// <summary>The number of paragraphs in the list.</summary>
		public int ParagraphCount { get { return paragraphCount; } }
		public void OnParagraphAdded() { paragraphCount++; }
		public void OnParagraphRemoved() { paragraphCount--; }
	}
	public class AbstractNumberingListCollection : List<AbstractNumberingList>, IVectorReadOnly<AbstractNumberingList> {
		public AbstractNumberingList this[AbstractNumberingListIndex index] { get { return this[index.ToInt()]; } }
	}
	public class NumberingListCollection : List<NumberingList>, IVectorReadOnly<NumberingList> {
		public NumberingList this[NumberingListIndex index] { get { return this[index.ToInt()]; } }
	}
}
namespace DevExpress.XtraRichEdit.Utils {
	/// <summary>A read-only list walked by index.</summary>
	public interface IVectorReadOnly<T> : IEnumerable<T> {
		int Count { get; }
		T this[int index] { get; }
	}
}
