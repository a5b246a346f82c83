// Stand-in for the vendor's shared localizer bases: a localizer holds a text per string id (its default
// table, filled by PopulateStringTable); the active localizer of an id type comes from the provider that its
// localizer class installs.
using System.Collections.Generic;
using DevExpress.Utils.Localization.Internal;

namespace DevExpress.Utils.Localization {
	public abstract class XtraLocalizer<T> where T : struct {
		static ActiveLocalizerProvider<T> provider;
		readonly Dictionary<T, string> stringTable = new Dictionary<T, string>();
		protected XtraLocalizer() {
			PopulateStringTable();
		}
		public static XtraLocalizer<T> Active {
			get { return provider != null ? provider.GetActiveLocalizer() : null; }
		}
		public static void SetActiveLocalizerProvider(ActiveLocalizerProvider<T> value) {
			provider = value;
		}
		public virtual string GetLocalizedString(T id) {
			string result;
			return stringTable.TryGetValue(id, out result) ? result : string.Empty;
		}
		protected void AddString(T id, string value) {
			stringTable[id] = value;
		}
		protected abstract void PopulateStringTable();
		/// <summary>
		/// Creates the localizer that reads the texts from the resources of the current UI culture.
		/// </summary>
		public abstract XtraLocalizer<T> CreateResXLocalizer();
	}
}
namespace DevExpress.Utils.Localization.Internal {
	/// <summary>
	/// Hands out the active localizer: the one it was created with, unless a derived provider chooses.
	/// </summary>
	public class ActiveLocalizerProvider<T> where T : struct {
		readonly XtraLocalizer<T> defaultLocalizer;
		public ActiveLocalizerProvider(XtraLocalizer<T> defaultLocalizer) {
			this.defaultLocalizer = defaultLocalizer;
		}
		public XtraLocalizer<T> GetActiveLocalizer() {
			return GetDefaultLocalizer();
		}
		protected virtual XtraLocalizer<T> GetDefaultLocalizer() {
			return defaultLocalizer;
		}
	}
}
