// Stand-in for the rich-edit engine's index-based formatting objects: a formatting pair (value and mask held by
// their cache indices) and properties that refer to one such pair in the document cache.
using System.Reflection;

namespace DevExpress.XtraRichEdit.Model {
	public interface ISupportsClone<T> {
		T Clone();
	}
	public abstract class FormattingBase<TInfo, TOptions, TSelf> : ISupportsClone<TSelf>
		where TInfo : ModelInfo<TInfo>
		where TOptions : ModelInfo<TOptions>
		where TSelf : FormattingBase<TInfo, TOptions, TSelf> {
		protected FormattingBase(PieceTable pieceTable, DocumentModel documentModel, int formattingInfoIndex, int formattingOptionsIndex) {
			PieceTable = pieceTable;
			DocumentModel = documentModel;
			InfoIndex = formattingInfoIndex;
			OptionsIndex = formattingOptionsIndex;
		}
		public PieceTable PieceTable { get; private set; }
		public DocumentModel DocumentModel { get; private set; }
		public int InfoIndex { get; private set; }
		public int OptionsIndex { get; private set; }
		protected abstract UniqueItemsCache<TInfo> InfoCache { get; }
		protected abstract UniqueItemsCache<TOptions> OptionsCache { get; }
		public TInfo Info { get { return InfoCache[InfoIndex]; } }
		public TOptions Options { get { return OptionsCache[OptionsIndex]; } }
		public TInfo GetInfoForModification() {
			return Info.Clone();
		}
		public TOptions GetOptionsForModification() {
			return Options.Clone();
		}
		/// <summary>Keeps both values in the document cache and refers to them.</summary>
		public void ReplaceInfo(TInfo info, TOptions options) {
			InfoIndex = InfoCache.AddItem(info);
			OptionsIndex = OptionsCache.AddItem(options);
		}
		public void SetIndexInitial(int formattingInfoIndex, int formattingOptionsIndex) {
			InfoIndex = formattingInfoIndex;
			OptionsIndex = formattingOptionsIndex;
		}
		public abstract TSelf Clone();
		public override bool Equals(object obj) {
			TSelf other = obj as TSelf;
			return other != null && other.DocumentModel == DocumentModel && other.InfoIndex == InfoIndex && other.OptionsIndex == OptionsIndex;
		}
		public override int GetHashCode() {
			return InfoIndex * 65537 + OptionsIndex;
		}
		/// <summary>
		/// The values whose flag is set in this pair's mask, laid over the given values: a mask flag is "Use"
		/// and the name of the value it guards.
		/// </summary>
		public TInfo MergeInto(TInfo target) {
			TInfo result = target.Clone();
			long mask = System.Convert.ToInt64(typeof(TOptions).GetProperty("Value").GetValue(Options));
			foreach(PropertyInfo property in typeof(TInfo).GetProperties()) {
				object flag;
				try {
					flag = System.Enum.Parse(typeof(TOptions).GetProperty("Value").PropertyType, "Use" + property.Name);
				}
				catch(System.ArgumentException) {
					continue;
				}
				if((mask & System.Convert.ToInt64(flag)) != 0 && property.CanWrite)
					property.SetValue(result, property.GetValue(Info));
			}
			return result;
		}
	}
	/// <summary>
	/// Properties of a run, paragraph or style: the index of a formatting pair in the document cache.
	/// </summary>
	public abstract class IndexBasedProperties<T> where T : class, ISupportsClone<T> {
		protected IndexBasedProperties(DocumentModel documentModel) {
			DocumentModel = documentModel;
		}
		public DocumentModel DocumentModel { get; private set; }
		public int Index { get; private set; }
		protected abstract UniqueItemsCache<T> Cache { get; }
		public T Info { get { return Cache[Index]; } }
		public T GetInfoForModification() {
			return Info.Clone();
		}
		public void ReplaceInfo(T newValue, DocumentModelChangeActions changeActions) {
			Index = Cache.AddItem(newValue.Clone());
		}
		public void SetIndexInitial(int index) {
			Index = index;
		}
		/// <summary>Takes the other properties' values, also from another document.</summary>
		public void CopyFrom(IndexBasedProperties<T> source) {
			ReplaceInfo(CopyToThisDocument(source.Info), DocumentModelChangeActions.Redraw);
		}
		protected abstract T CopyToThisDocument(T source);
	}
}
