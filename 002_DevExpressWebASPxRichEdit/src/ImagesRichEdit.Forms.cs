using System.Web.UI;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// The rich edit's dialog images: ~/Images/Dialogs/NAME.png, the same for every page.
	/// </summary>
	public partial class ImagesRichEdit {
		public ImageProperties GetImageProperties(Page page, string imageName) {
			ImageProperties image = new ImageProperties();
			image.Url = "~/Images/Dialogs/" + imageName + ".png";
			return image;
		}
	}
}
