/*
 * Turns an inline picture run into shape, picture cache key and size entries, sharing
 * PictureSizeExporter with anchored pictures.
 */
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public class InlinePictureRunExporter : RunBaseExporter {
		protected override WebRunType Type { get { return WebRunType.InlinePictureRun; } } 
		public void AdditionalInitialize(InlinePictureRun source) {
			// An inline picture has no shape of its own, so a shape table built from zeros is sent
			// instead.
			result.HtAdd(JSONInlinePictureRunProperty.Shape, ShapeExporter.ToHashtable(0, 0, 0));
			result.HtAdd(JSONInlinePictureRunProperty.PictureId, source.Image.ImageCacheKey);
			result.HtAdd(JSONInlinePictureRunProperty.Size, PictureSizeExporter.ToHashtableFromInlinePicture(source));
		}
	}
}
