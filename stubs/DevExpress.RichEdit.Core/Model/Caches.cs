// Stand-in for the rich-edit engine's formatting caches: each distinct value is kept once and referred to by its
// index, as the engine's document model does. Values compare by their fields.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.XtraRichEdit.Model {
	/// <summary>
	/// A formatting value: equal when all fields are equal; a clone copies nested values too.
	/// </summary>
	public abstract class ModelInfo {
		static readonly Dictionary<Type, FieldInfo[]> fieldsByType = new Dictionary<Type, FieldInfo[]>();
		FieldInfo[] Fields {
			get {
				Type type = GetType();
				lock(fieldsByType) {
					FieldInfo[] fields;
					if(!fieldsByType.TryGetValue(type, out fields)) {
						List<FieldInfo> list = new List<FieldInfo>();
						for(Type t = type; t != typeof(ModelInfo); t = t.BaseType)
							list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
						fieldsByType[type] = fields = list.ToArray();
					}
					return fields;
				}
			}
		}
		public override bool Equals(object obj) {
			if(obj == null || obj.GetType() != GetType())
				return false;
			foreach(FieldInfo field in Fields)
				if(!object.Equals(field.GetValue(this), field.GetValue(obj)))
					return false;
			return true;
		}
		public override int GetHashCode() {
			int result = GetType().GetHashCode();
			foreach(FieldInfo field in Fields) {
				object value = field.GetValue(this);
				result = result * 31 + (value != null ? value.GetHashCode() : 0);
			}
			return result;
		}
		protected ModelInfo CloneInfo() {
			ModelInfo result = (ModelInfo)MemberwiseClone();
			foreach(FieldInfo field in Fields) {
				ModelInfo nested = field.GetValue(this) as ModelInfo;
				if(nested != null)
					field.SetValue(result, nested.CloneInfo());
			}
			return result;
		}
	}
	public abstract class ModelInfo<T> : ModelInfo where T : ModelInfo<T> {
		public T Clone() {
			return (T)CloneInfo();
		}
	}
	/// <summary>
	/// Distinct values by index. A new cache holds its default value at index 0.
	/// </summary>
	public class UniqueItemsCache<T> where T : class {
		readonly List<T> items = new List<T>();
		readonly Func<T> createDefaultItem;
		public UniqueItemsCache(Func<T> createDefaultItem) {
			this.createDefaultItem = createDefaultItem;
			Clear();
		}
		public int Count { get { return items.Count; } }
		public T this[int index] { get { return items[index]; } }
		/// <summary>
		/// The index of an equal value already kept, else the value is added at the end.
		/// </summary>
		public int AddItem(T item) {
			int index = items.FindIndex(existing => existing.Equals(item));
			if(index >= 0)
				return index;
			items.Add(item);
			return items.Count - 1;
		}
		public void Clear() {
			items.Clear();
			items.Add(createDefaultItem());
		}
	}
	public class CharacterFormattingCache : UniqueItemsCache<CharacterFormattingBase> {
		public CharacterFormattingCache(DocumentModel documentModel) : base(() => new CharacterFormattingBase(null, documentModel, 0, 0)) { }
	}
	public class ParagraphFormattingCache : UniqueItemsCache<ParagraphFormattingBase> {
		public ParagraphFormattingCache(DocumentModel documentModel) : base(() => new ParagraphFormattingBase(null, documentModel, 0, 0)) { }
	}
	/// <summary>
	/// The document model's caches: values, use-value masks, and the formatting pairs runs and styles refer to.
	/// </summary>
	public class DocumentCache {
		public DocumentCache(DocumentModel documentModel) {
			CharacterFormattingInfoCache = new UniqueItemsCache<CharacterFormattingInfo>(() => new CharacterFormattingInfo());
			CharacterFormattingOptionsCache = new UniqueItemsCache<CharacterFormattingOptions>(() => new CharacterFormattingOptions());
			ParagraphFormattingInfoCache = new UniqueItemsCache<ParagraphFormattingInfo>(() => new ParagraphFormattingInfo());
			ParagraphFormattingOptionsCache = new UniqueItemsCache<ParagraphFormattingOptions>(() => new ParagraphFormattingOptions());
			ListLevelInfoCache = new UniqueItemsCache<ListLevelInfo>(() => new ListLevelInfo());
			CharacterFormattingCache = new CharacterFormattingCache(documentModel);
			ParagraphFormattingCache = new ParagraphFormattingCache(documentModel);
		}
		public UniqueItemsCache<CharacterFormattingInfo> CharacterFormattingInfoCache { get; private set; }
		public UniqueItemsCache<CharacterFormattingOptions> CharacterFormattingOptionsCache { get; private set; }
		public UniqueItemsCache<ParagraphFormattingInfo> ParagraphFormattingInfoCache { get; private set; }
		public UniqueItemsCache<ParagraphFormattingOptions> ParagraphFormattingOptionsCache { get; private set; }
		public UniqueItemsCache<ListLevelInfo> ListLevelInfoCache { get; private set; }
		public CharacterFormattingCache CharacterFormattingCache { get; private set; }
		public ParagraphFormattingCache ParagraphFormattingCache { get; private set; }
		/// <summary>
		/// Every cache back to its default value alone.
		/// </summary>
		public void Clear() {
			CharacterFormattingInfoCache.Clear();
			CharacterFormattingOptionsCache.Clear();
			ParagraphFormattingInfoCache.Clear();
			ParagraphFormattingOptionsCache.Clear();
			ListLevelInfoCache.Clear();
			CharacterFormattingCache.Clear();
			ParagraphFormattingCache.Clear();
		}
	}
	/// <summary>
	/// What a change obliges the layout to redo; the stand-in has no layout, so nothing reads it.
	/// </summary>
	[Flags]
	public enum DocumentModelChangeActions {
		None = 0,
		Redraw = 1,
		ResetPrimaryLayout = 2
	}
	public enum CharacterFormattingChangeType { None, BatchUpdate, SetAllProperties, ReplaceWholeCharacterFormatting, SetWholeValue, SetFormattingOptions, FormatAllProperties, TableConditionalStyleCharacterFormatting, FontNameChanged, DoubleFontSizeChanged, FontBoldChanged, FontItalicChanged, AllCapsChanged, StrikeoutWordsOnlyChanged, UnderlineWordsOnlyChanged, FontStrikeoutTypeChanged, FontUnderlineTypeChanged, ForeColorChanged, BackColorChanged, UnderlineColorChanged, StrikeoutColorChanged, ScriptChanged, HiddenChanged, LangInfoChanged, NoProofChanged }
	public enum ParagraphFormattingChangeType { None, BatchUpdate, SetAll, ApplyParagraphFormatting, SetWholeValue, TableConditionalStyleParagraphFormatting }
	public enum TableCellChangeType { None, SetTableProperties, SetCellPropertiesOptions, BatchUpdate }
	public enum TextBoxPropertiesChangeType { None, BatchUpdate }
	public enum ShapeChangeType { None, BatchUpdate }
	public enum FloatingObjectChangeType { None, SetAllProperties, BatchUpdate, AllowOverlap, WrapType, WrapSide, VerticalPositionType, VerticalPositionAlignment, HorizontalPositionType, HorizontalPositionAlignment, TopDistance, BottomDistance, LeftDistance, RightDistance, PercentOffset, Offset, Locked, IsBehindDoc, ZOrder }
	public static class CharacterFormattingChangeActionsCalculator {
		public static DocumentModelChangeActions CalculateChangeActions(CharacterFormattingChangeType change) { return ChangeActions.Of(change); }
	}
	public static class ParagraphFormattingChangeActionsCalculator {
		public static DocumentModelChangeActions CalculateChangeActions(ParagraphFormattingChangeType change) { return ChangeActions.Of(change); }
	}
	public static class TableCellChangeActionsCalculator {
		public static DocumentModelChangeActions CalculateChangeActions(TableCellChangeType change) { return ChangeActions.Of(change); }
	}
	public static class TextBoxPropertiesChangeActionsCalculator {
		public static DocumentModelChangeActions CalculateChangeActions(TextBoxPropertiesChangeType change) { return ChangeActions.Of(change); }
	}
	public static class ShapeChangeActionsCalculator {
		public static DocumentModelChangeActions CalculateChangeActions(ShapeChangeType change) { return ChangeActions.Of(change); }
	}
	public static class FloatingObjectChangeActionsCalculator {
		public static DocumentModelChangeActions CalculateChangeActions(FloatingObjectChangeType change) { return ChangeActions.Of(change); }
	}
	static class ChangeActions {
		/// <summary>
		/// Any change but None asks for a new layout and a redraw.
		/// </summary>
		public static DocumentModelChangeActions Of(Enum change) {
			return Convert.ToInt32(change) == 0 ? DocumentModelChangeActions.None : DocumentModelChangeActions.Redraw | DocumentModelChangeActions.ResetPrimaryLayout;
		}
	}
}
