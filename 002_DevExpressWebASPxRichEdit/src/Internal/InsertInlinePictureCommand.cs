/*
 * Inserts an image from the document's image cache at a client position, scaled by client
 * percentages. IsValidOperation requires the inline-pictures capability, and CanModifyModel
 * requires the insertion point to be editable. GetLogPosition is shared, so the check and the
 * insertion read the same Position parameter.
 */
using System;
using System.Collections;
using DevExpress.Office.History;
using DevExpress.Office.Utils;
using DevExpress.Office.Utils.Internal;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Office;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    public class InsertInlinePictureCommand : WebRichEditUpdateModelCommandBase {
        public InsertInlinePictureCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
        public override CommandType Type { get { return CommandType.InsertInlinePicture; } }
        protected override bool IsEnabled() {
            return true;
        }
        protected override void PerformModifyModel() {
            // Scales arrive as percent doubles and are rounded to whole percent by
            // Convert.ToInt32, so 50.5 becomes 50.
            int widthPercent = Convert.ToInt32(ServerParameters.HtDouble(JSONInlinePictureCommandsImageInfo.ScaleWidth));
            int heightPercent = Convert.ToInt32(ServerParameters.HtDouble(JSONInlinePictureCommandsImageInfo.ScaleHeight));
            // The key refers to an image already in the cache, such as an ImageCacheId returned by
            // LoadInlinePicturesCommand.
            int cacheKey = ServerParameters.HtValue<int>(JSONInlinePictureCommandsImageInfo.ImageCacheId);
            OfficeImage image = DocumentModel.ImageCache.GetImageByKey(cacheKey);
            float widthFactor = widthPercent / 100f;
            float heightFactor = heightPercent / 100f;
            System.Drawing.Size imageSize = InternalOfficeImageHelper.CalculateImageSizeInModelUnits(image, DocumentModel.UnitConverter);
            // Multiplies the model-unit size by the factor, rounds it and clamps it to at least 1,
            // so a 0% scale still gives a 1-unit picture; for example, width 300 at 33% gives
            // round(99.0) = 99.
            imageSize.Width = Math.Max(1, (int)Math.Round((imageSize.Width * widthFactor)));
            imageSize.Height = Math.Max(1, (int)Math.Round((imageSize.Height * heightFactor)));
            PieceTable.InsertInlinePicture(GetLogPosition(), image, imageSize);
        }
        protected override bool IsValidOperation() {
            return (Manager.Client.DocumentCapabilitiesOptions.InlinePicturesAllowed);
        }
        protected override bool CanModifyModel() {
            // A zero-length range means only the insertion point itself must be editable.
            return PieceTable.CanEditRange(GetLogPosition(), 0);
        }
        DocumentLogPosition GetLogPosition() {
            return new DocumentLogPosition(ServerParameters.HtValue<int>(JSONInlinePictureCommandsImageInfo.Position));
        }
    }
}
