/*
 * Turns a floating (anchored) picture run into hashtable entries for the client.
 * AdditionalInitialize adds the shape, size, picture cache key and anchor position to the result
 * table kept by the base run exporter. PictureSizeExporter builds the size table for both anchored
 * and inline pictures. Both size methods write the same keys, so the client can read either kind
 * the same way.
 */
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public class AnchoredPictureRunExporter : RunBaseExporter {
		protected override WebRunType Type { get { return WebRunType.AnchoredPictureRun; } } 
		public void AdditionalInitialize(FloatingObjectAnchorRun source) {
			// Precondition: the run's content must be picture content, because pictureContent is
			// dereferenced below without a check.
			PictureFloatingObjectContent pictureContent = source.Content as PictureFloatingObjectContent;
			result.HtAdd(JSONAnchoredPictureRunProperty.Shape, ShapeExporter.ToHashtable(source.FloatingObject.Shape));
			result.HtAdd(JSONAnchoredPictureRunProperty.Size, PictureSizeExporter.ToHashtableFromAnchoredPicture(source, pictureContent));
			// The picture is sent by its image cache key, not as image data.
			result.HtAdd(JSONAnchoredPictureRunProperty.PictureId, pictureContent.Image.ImageCacheKey);
			result.HtAdd(JSONAnchoredPictureRunProperty.AnchorInfo, AnchorInfoExporter.ToHashtable(source.FloatingObjectProperties));
		}
	}
	public static class PictureSizeExporter {
		public static System.Collections.Hashtable ToHashtableFromAnchoredPicture(FloatingObjectAnchorRun objProps, PictureFloatingObjectContent pictureContent) {
			System.Collections.Hashtable result = new System.Collections.Hashtable();
			result.HtAdd(JSONAnchorInlineBaseSize.LockAspectRatio, ExportHelper.BoolToInt(objProps.FloatingObjectProperties.LockAspectRatio));
			result.HtAdd(JSONAnchorInlineBaseSize.Rotation, objProps.Shape.Rotation);
			result.HtAdd(JSONPictureSize.OriginalSize, SizeExporter.ToHashtable(pictureContent.OriginalSize));
			System.Drawing.SizeF scale = objProps.CalculateScale();
			// Scale factors are sent as percentages, for example a scale of 0.5 by 1.25 becomes 50
			// by 125.
			result.HtAdd(JSONPictureSize.Scale, SizeExporter.ToHashtable(scale.Width * 100, scale.Height * 100));
			return result;
		}
		public static System.Collections.Hashtable ToHashtableFromInlinePicture(InlinePictureRun source) {
			System.Collections.Hashtable result = new System.Collections.Hashtable();
			result.HtAdd(JSONAnchorInlineBaseSize.LockAspectRatio, ExportHelper.BoolToInt(source.LockAspectRatio));
			// Inline pictures have no rotation of their own, so 0 is written to keep the same key
			// set as anchored pictures.
			result.HtAdd(JSONAnchorInlineBaseSize.Rotation, 0);
			result.HtAdd(JSONPictureSize.OriginalSize, SizeExporter.ToHashtable(source.OriginalSize));
			System.Drawing.SizeF scale = source.CalculateScale();
			result.HtAdd(JSONPictureSize.Scale, SizeExporter.ToHashtable(scale.Width * 100, scale.Height * 100));
			return result;
		}
	}
}
