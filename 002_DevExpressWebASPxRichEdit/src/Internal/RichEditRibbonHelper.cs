using DevExpress.Web;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// What the rich edit's ribbon items share: their images and shown captions.
	/// </summary>
	public static class RichEditRibbonHelper {
		/// <summary>
		/// The ribbon an item is shown in; null while it is on none.
		/// </summary>
		public static ASPxWebControl GetRibbonControl(RibbonItemBase item) {
			return item.Ribbon;
		}
		/// <summary>
		/// The image of the given name from the rich edit's ribbon image set (~/Images/Ribbon/NAME.png, the same
		/// for every ribbon); none for an item without an image name.
		/// </summary>
		public static ItemImagePropertiesBase GetImage(ASPxWebControl ribbon, string imageName) {
			if(string.IsNullOrEmpty(imageName))
				return new ItemImagePropertiesBase();
			return new ItemImagePropertiesBase("~/Images/Ribbon/" + imageName + ".png");
		}
		/// <summary>
		/// A caption without its access-key markers ("&amp;Bold" shows as "Bold").
		/// </summary>
		public static string ClearAmpersand(string text) {
			return string.IsNullOrEmpty(text) ? text : text.Replace("&", string.Empty);
		}
	}
}
