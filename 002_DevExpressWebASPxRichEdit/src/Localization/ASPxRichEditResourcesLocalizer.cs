using System.Resources;
using DevExpress.Web.Localization.Internal;

namespace DevExpress.Web.ASPxRichEdit.Localization {
	/// <summary>
	/// Reads the rich edit's texts from its string resources (LocalizationRes.resx and its culture satellites,
	/// keyed by the ASPxRichEditStringId name); an id they do not hold gets the English text of
	/// ASPxRichEditLocalizer.
	/// </summary>
	public class ASPxRichEditResourcesLocalizer : ASPxResLocalizerBase<ASPxRichEditStringId> {
		const string ResourceName = "DevExpress.Web.ASPxRichEdit.LocalizationRes";
		public ASPxRichEditResourcesLocalizer()
			: base(new ASPxRichEditLocalizer(), new ResourceManager(ResourceName, typeof(ASPxRichEditResourcesLocalizer).Assembly)) {
		}
	}
}
