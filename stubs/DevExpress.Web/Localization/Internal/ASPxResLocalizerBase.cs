// Stand-in for the vendor web library's base of resource-based localizers: a text is read from the
// control's string resources (by the id's name, for the current UI culture); where they hold none, the
// control's own default localizer answers.
using System.Resources;
using DevExpress.Utils.Localization;

namespace DevExpress.Web.Localization.Internal {
	public abstract class ASPxResLocalizerBase<T> : XtraLocalizer<T> where T : struct {
		readonly XtraLocalizer<T> defaultLocalizer;
		readonly ResourceManager resources;
		protected ASPxResLocalizerBase(XtraLocalizer<T> defaultLocalizer, ResourceManager resources) {
			this.defaultLocalizer = defaultLocalizer;
			this.resources = resources;
		}
		public override string GetLocalizedString(T id) {
			string result = resources.GetString(id.ToString());
			return result ?? defaultLocalizer.GetLocalizedString(id);
		}
		protected override void PopulateStringTable() {
		}
		public override XtraLocalizer<T> CreateResXLocalizer() {
			return this;
		}
	}
}
