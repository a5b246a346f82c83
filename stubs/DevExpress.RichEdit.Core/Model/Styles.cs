// Stand-in for the rich-edit engine's styles: character, paragraph, numbering list and table styles (with the
// table style's conditional styles), their collections and the links between paragraph and character styles.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Model {
	public abstract partial class StyleBase<T> where T : StyleBase<T> {
		protected StyleBase(DocumentModel documentModel, T parent, string styleName) {
			DocumentModel = documentModel;
			Parent = parent;
			StyleName = styleName;
		}
		public DocumentModel DocumentModel { get; private set; }
		public string StyleName { get; private set; }
		/// <summary>The stand-in has no localized names of built-in styles: the name itself.</summary>
		public string LocalizedStyleName { get { return StyleName; } }
		public T Parent { get; private set; }
		public bool Deleted { get { return DeletedCore; } }
		public bool Hidden { get { return HiddenCore; } }
		public bool Semihidden { get { return SemihiddenCore; } }
		public bool DeletedCore { get; set; }
		public bool HiddenCore { get; set; }
		public bool SemihiddenCore { get; set; }
		/// <summary>Shown first in a style gallery.</summary>
		public bool Primary { get; set; }
		public void SetParentStyle(T parent) {
			Parent = parent;
		}
		/// <summary>The document's default character formatting with the style chain's own values laid over it, root first.</summary>
		protected MergedCharacterProperties MergeWithDefaultCharacterProperties(System.Func<T, CharacterProperties> characterProperties) {
			List<T> chain = new List<T>();
			for(T style = (T)this; style != null; style = style.Parent)
				chain.Insert(0, style);
			CharacterFormattingInfo info = DocumentModel.DefaultCharacterProperties.Info.Info;
			foreach(T style in chain)
				info = characterProperties(style).Info.MergeInto(info);
			return new MergedCharacterProperties(info);
		}
	}
	/// <summary>Character formatting merged from the document defaults and a style's chain.</summary>
	public class MergedCharacterProperties {
		public MergedCharacterProperties(CharacterFormattingInfo info) {
			Info = info;
		}
		public CharacterFormattingInfo Info { get; private set; }
	}
	public partial class CharacterStyle : StyleBase<CharacterStyle> {
		public CharacterStyle(DocumentModel documentModel, CharacterStyle parent, string styleName) : base(documentModel, parent, styleName) {
			CharacterProperties = new CharacterProperties(documentModel);
		}
		public CharacterProperties CharacterProperties { get; private set; }
		public ParagraphStyle LinkedStyle { get; internal set; }
		public bool HasLinkedStyle { get { return LinkedStyle != null; } }
		public MergedCharacterProperties GetMergedWithDefaultCharacterProperties() {
			return MergeWithDefaultCharacterProperties(style => style.CharacterProperties);
		}
	}
	public partial class ParagraphStyle : StyleBase<ParagraphStyle> {
		NumberingListIndex numberingListIndex = NumberingListIndex.ListIndexNotSetted;
		int listLevelIndex;
		public ParagraphStyle(DocumentModel documentModel, ParagraphStyle parent, string styleName) : base(documentModel, parent, styleName) {
			CharacterProperties = new CharacterProperties(documentModel);
			ParagraphProperties = new ParagraphProperties(documentModel);
			Tabs = new TabProperties();
		}
		public CharacterProperties CharacterProperties { get; private set; }
		public ParagraphProperties ParagraphProperties { get; private set; }
		public TabProperties Tabs { get; private set; }
		public CharacterStyle LinkedStyle { get; internal set; }
		public bool HasLinkedStyle { get { return LinkedStyle != null; } }
		public ParagraphStyle NextParagraphStyle { get; set; }
		public bool AutoUpdate { get; set; }
		public NumberingListIndex GetOwnNumberingListIndex() { return numberingListIndex; }
		public int GetOwnListLevelIndex() { return listLevelIndex; }
		public void SetNumberingListIndex(NumberingListIndex index) { numberingListIndex = index; }
		public void SetNumberingListLevelIndex(int index) { listLevelIndex = index; }
		public MergedCharacterProperties GetMergedWithDefaultCharacterProperties() {
			return MergeWithDefaultCharacterProperties(style => style.CharacterProperties);
		}
	}
	public class NumberingListStyle : StyleBase<NumberingListStyle> {
		public NumberingListStyle(DocumentModel documentModel, NumberingListIndex numberingListIndex, string styleName) : base(documentModel, null, styleName) {
			NumberingListIndex = numberingListIndex;
		}
		public NumberingListIndex NumberingListIndex { get; private set; }
	}
	/// <summary>What a table style and its conditional styles have: the formatting they give a table.</summary>
	public interface ITableStyle {
		CharacterProperties CharacterProperties { get; }
		ParagraphProperties ParagraphProperties { get; }
		TableProperties TableProperties { get; }
		TableRowProperties TableRowProperties { get; }
		TableCellProperties TableCellProperties { get; }
	}
	public enum ConditionalTableStyleFormattingTypes { WholeTable, FirstRow, LastRow, FirstColumn, LastColumn, OddColumnBanding, EvenColumnBanding, OddRowBanding, EvenRowBanding, TopRightCell, TopLeftCell, BottomRightCell, BottomLeftCell }
	public class TableConditionalStyle : ITableStyle {
		public TableConditionalStyle(TableStyle owner, ConditionalTableStyleFormattingTypes conditionType) {
			Owner = owner;
			ConditionType = conditionType;
			CharacterProperties = new CharacterProperties(owner.DocumentModel);
			ParagraphProperties = new ParagraphProperties(owner.DocumentModel);
			Tabs = new TabProperties();
			TableProperties = new TableProperties(owner.DocumentModel.MainPieceTable);
			TableRowProperties = new TableRowProperties(owner.DocumentModel.MainPieceTable);
			TableCellProperties = new TableCellProperties(owner.DocumentModel.MainPieceTable);
		}
		public TableStyle Owner { get; private set; }
		public ConditionalTableStyleFormattingTypes ConditionType { get; private set; }
		public CharacterProperties CharacterProperties { get; private set; }
		public ParagraphProperties ParagraphProperties { get; private set; }
		public TabProperties Tabs { get; private set; }
		public TableProperties TableProperties { get; private set; }
		public TableRowProperties TableRowProperties { get; private set; }
		public TableCellProperties TableCellProperties { get; private set; }
		internal void CopyFrom(TableConditionalStyle source) {
			CharacterProperties.CopyFrom(source.CharacterProperties);
			ParagraphProperties.CopyFrom(source.ParagraphProperties);
			Tabs.SetTabs(source.Tabs.Info);
			TableProperties.CopyFrom(source.TableProperties);
			TableRowProperties.CopyFrom(source.TableRowProperties);
			TableCellProperties.CopyFrom(source.TableCellProperties);
		}
	}
	/// <summary>A table style's conditional styles by the part of the table they format.</summary>
	public class TableConditionalStyleProperties {
		public static readonly ConditionalTableStyleFormattingTypes[] StyleTypes = (ConditionalTableStyleFormattingTypes[])System.Enum.GetValues(typeof(ConditionalTableStyleFormattingTypes));
		readonly TableStyle owner;
		readonly Dictionary<ConditionalTableStyleFormattingTypes, TableConditionalStyle> styles = new Dictionary<ConditionalTableStyleFormattingTypes, TableConditionalStyle>();
		public TableConditionalStyleProperties(TableStyle owner) {
			this.owner = owner;
		}
		public bool ContainsStyle(ConditionalTableStyleFormattingTypes type) { return styles.ContainsKey(type); }
		public TableConditionalStyle this[ConditionalTableStyleFormattingTypes type] { get { return styles[type]; } }
		public void AddStyle(TableConditionalStyle style) { styles[style.ConditionType] = style; }
		public void CopyFrom(TableConditionalStyleProperties source) {
			styles.Clear();
			foreach(TableConditionalStyle style in source.styles.Values) {
				TableConditionalStyle copy = new TableConditionalStyle(owner, style.ConditionType);
				copy.CopyFrom(style);
				AddStyle(copy);
			}
		}
	}
	public class TableStyle : StyleBase<TableStyle>, ITableStyle {
		public TableStyle(DocumentModel documentModel, TableStyle parent, string styleName) : base(documentModel, parent, styleName) {
			CharacterProperties = new CharacterProperties(documentModel);
			ParagraphProperties = new ParagraphProperties(documentModel);
			Tabs = new TabProperties();
			TableProperties = new TableProperties(documentModel.MainPieceTable);
			TableRowProperties = new TableRowProperties(documentModel.MainPieceTable);
			TableCellProperties = new TableCellProperties(documentModel.MainPieceTable);
			ConditionalStyleProperties = new TableConditionalStyleProperties(this);
		}
		public CharacterProperties CharacterProperties { get; private set; }
		public ParagraphProperties ParagraphProperties { get; private set; }
		public TabProperties Tabs { get; private set; }
		public TableProperties TableProperties { get; private set; }
		public TableRowProperties TableRowProperties { get; private set; }
		public TableCellProperties TableCellProperties { get; private set; }
		public TableConditionalStyleProperties ConditionalStyleProperties { get; private set; }
		/// <summary>
		/// Copies the style into another document (its parent first, found there by name) and gives its index
		/// there; a style of that name already there is kept.
		/// </summary>
		public int Copy(DocumentModel target) {
			return CopyInto(target, target.TableStyles, parent => new TableStyle(target, parent, StyleName), copy => {
				copy.CharacterProperties.CopyFrom(CharacterProperties);
				copy.ParagraphProperties.CopyFrom(ParagraphProperties);
				copy.Tabs.SetTabs(Tabs.Info);
				copy.TableProperties.CopyFrom(TableProperties);
				copy.TableRowProperties.CopyFrom(TableRowProperties);
				copy.TableCellProperties.CopyFrom(TableCellProperties);
				copy.ConditionalStyleProperties.CopyFrom(ConditionalStyleProperties);
			});
		}
	}
	/// <summary>A document's styles of one kind; the first is the default.</summary>
	public class StyleCollectionBase<T> : IEnumerable<T> where T : StyleBase<T> {
		readonly List<T> items = new List<T>();
		public int Count { get { return items.Count; } }
		public T this[int index] { get { return items[index]; } }
		public T DefaultItem { get { return items.Count > 0 ? items[0] : null; } }
		/// <summary>Adds the style unless it is already there; gives its index.</summary>
		public int Add(T style) {
			int index = items.IndexOf(style);
			if(index >= 0)
				return index;
			items.Add(style);
			return items.Count - 1;
		}
		public int GetStyleIndexByName(string styleName) {
			return items.FindIndex(style => style.StyleName == styleName);
		}
		public void RemoveLastStyle() {
			items.RemoveAt(items.Count - 1);
		}
		public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}
	public partial class CharacterStyleCollection : StyleCollectionBase<CharacterStyle> { }
	public class ParagraphStyleCollection : StyleCollectionBase<ParagraphStyle> { }
	public class NumberingListStyleCollection : StyleCollectionBase<NumberingListStyle> { }
	public class TableStyleCollection : StyleCollectionBase<TableStyle> { }
	/// <summary>Pairs a paragraph style with the character style that carries its character formatting.</summary>
	public partial class StyleLinkManager {
		public void CreateLink(ParagraphStyle paragraphStyle, CharacterStyle characterStyle) {
			CreateLinkCore(paragraphStyle, characterStyle);
		}
		public void CreateLinkCore(ParagraphStyle paragraphStyle, CharacterStyle characterStyle) {
			paragraphStyle.LinkedStyle = characterStyle;
			characterStyle.LinkedStyle = paragraphStyle;
		}
	}
}
