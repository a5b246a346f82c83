/*
 * Loads images for a batch of client picture requests and returns, for each request, a cache id
 * and original size. Each request is a Hashtable with a source URL, position and guid. A source is
 * first read as a data string; otherwise it is made absolute, checked against the allowed schemes
 * and downloaded into memory. A successful load creates the image through the document model and
 * records its cache key and twip size. Any failure keeps a placeholder of the empty-image id and
 * 1×1 twips. Results are keyed by guid and sent back with the piece table id.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using DevExpress.Office.Services.Implementation;
using DevExpress.Office.Utils;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Internal;
using DevExpress.Web.Office;
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
    public class LoadInlinePicturesCommand : WebRichEditCommand {
        /// <summary>
        /// The lowercased absolute URL must start with one of these prefixes before any download is
        /// attempted.
        /// </summary>
        public static string[] AllowedURISchemes = new string[] { "http://", "https://" };
        public LoadInlinePicturesCommand(CommandManager commandManager, Hashtable parameters) :
            base(commandManager, parameters, commandManager.WorkSession.RichEdit.DocumentModel) {
        }
        public override CommandType Type { get { return CommandType.LoadInlinePictures; } }
        protected override bool IsEnabled() {
            return true;
        }
        protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
            Hashtable loadedImages = new Hashtable();
            // Every entry of ServerParameters is read as one request, keyed by consecutive indices
            // from "0".
            for(int i = 0; i < ServerParameters.Count; i++) {
                Hashtable image = (Hashtable)ServerParameters[i.ToString()];
                string sourceUrl = image.HtString(JSONInlinePictureCommandsImageInfo.SourceUrl, true);
                DocumentLogPosition docPos = new DocumentLogPosition(image.HtValue<int>(JSONInlinePictureCommandsImageInfo.Position));
                // These defaults are the placeholder reported when loading fails.
                int cacheKey = WorkSession.EmptyImageCacheID;
                int widthTwips = 1;
                int heightTwips = 1;
                OfficeImage officeImage = null;
                Stream stream = null;
                WebResponse response = null;
                try {
                    DataStringUriStreamProvider dataProvider = new DataStringUriStreamProvider();
                    // A null stream means the source was not read as a data string, so it is
                    // treated as a web address.
                    stream = dataProvider.GetStream(sourceUrl);
                    if(stream == null) {
                        sourceUrl = UrlUtils.GetAbsoluteUrl(sourceUrl);
                        if(!AllowedURISchemes.Any((u) => sourceUrl.ToLower().StartsWith(u)))
                            throw new Exception("URI scheme is not supported");
                        WebRequest webRequest = WebRequest.Create(sourceUrl);
                        response = webRequest.GetResponse();
                        // The response is copied into a MemoryStream and rewound to 0, so
                        // CreateImage reads from the start and the response can be closed in
                        // finally.
                        stream = new MemoryStream();
                        response.GetResponseStream().CopyTo(stream);
                        stream.Position = 0;
                    }
                    officeImage = DocumentModel.CreateImage(stream);
                    cacheKey = officeImage.ImageCacheKey;
                    widthTwips = officeImage.SizeInTwips.Width;
                    heightTwips = officeImage.SizeInTwips.Height;
                } catch(Exception) {
                } finally {
                    // Stream and response are closed on both the success and the failure path.
                    if(stream != null) {
                        stream.Close();
                    }
                    if(response != null) {
                        response.Close();
                    }
                }
                Hashtable imageInfo = new Hashtable();
                imageInfo.Add((int)JSONInlinePictureCommandsImageInfo.ImageCacheId, cacheKey);
                imageInfo.Add((int)JSONInlinePictureCommandsImageInfo.OriginalWidth, widthTwips);
                imageInfo.Add((int)JSONInlinePictureCommandsImageInfo.OriginalHeight, heightTwips);
                // In remote state storage mode, the PNG bytes are also returned as base64; the
                // cached empty image stands in when loading failed.
                if(ServiceManager.RemoteStateStorageModeOn) {
                    OfficeImage img = officeImage ?? DocumentModel.ImageCache.GetImageByKey(WorkSession.EmptyImageCacheID);
                    string imgBytes = Convert.ToBase64String(img.GetImageBytes(OfficeImageFormat.Png));
                    imageInfo.Add((int)JSONInlinePictureCommandsImageInfo.Base64Encoded, imgBytes);
                }
                // Results are keyed by request guid; a repeated guid makes Hashtable.Add throw
                // ArgumentException.
                loadedImages.Add(image.HtString(JSONInlinePictureCommandsImageInfo.Guid, true), imageInfo);
            }
            // The piece table id tells the client which sub-document the loaded image info belongs
            // to.
            ExportHelper.HtAdd(serverParamsResult, JSONLoadInlinePictureCommand.SubDocumentId, PieceTable.Id);
            ExportHelper.HtAdd(serverParamsResult, JSONLoadInlinePictureCommand.LoadedImagesInfo, loadedImages);
        }
    }
}
