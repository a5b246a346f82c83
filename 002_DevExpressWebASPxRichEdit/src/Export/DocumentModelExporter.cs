/*
 * Converts a rich-edit document model into a nested Hashtable keyed by JSON property codes, and
 * reads such a table back into a model. The export writes document properties, styles, sections,
 * numbering lists, headers and footers, and sometimes images. It then queues the main piece table
 * on webCaches.AdditionalPieceTables for separate loading. The import restores properties, styles,
 * numbering lists and images from the matching keys. Images are stored as base64 PNG entries
 * tagged with a cache id and are recreated in id order.
 */
using DevExpress.Data.Export;
using DevExpress.XtraRichEdit.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraRichEdit;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Office.Internal;
using System.Web.UI;
using DevExpress.Office.Model;
using System.Drawing.Imaging;
using System.IO;
using DevExpress.Export.Xl;
using DevExpress.Export;
using DevExpress.Office.NumberConverters;
using DevExpress.Office.Utils;

namespace DevExpress.Web.ASPxRichEdit.Export {
    public static class DocumentModelExporter {
        public static Hashtable ToHashtable(bool loadWholeContent, CommandManager commandManager, DocumentModel documentModel, WebCaches webCaches) {
            Hashtable jsonDocumentModel = new Hashtable();
            jsonDocumentModel.Add((int)JSONDocumentModelProperty.DocumentProperties, DocumentPropertiesExporter.ToHashtable(documentModel, webCaches.fontInfoCache));
            jsonDocumentModel.Add((int)JSONDocumentModelProperty.Styles, StylesExporter.ToHashtable(documentModel, webCaches));

            jsonDocumentModel.Add((int)JSONDocumentModelProperty.Sections, ExportHelper.ToArrayList<Section>(documentModel.Sections, delegate(Section section) {
                return SectionExporter.ToHashtable(section);
            }));
            jsonDocumentModel.Add((int)JSONDocumentModelProperty.AbstractNumberingLists, ExportHelper.ToArrayList<AbstractNumberingList>(documentModel.AbstractNumberingLists, delegate(AbstractNumberingList list) {
                 return AbstractNumberingListExporter.ToHashtable(list, webCaches);
            }));
            jsonDocumentModel.Add((int)JSONDocumentModelProperty.NumberingLists, ExportHelper.ToArrayList<NumberingList>(documentModel.NumberingLists, delegate(NumberingList list) {
                return NumberingListExporter.ToHashtable(list, webCaches);
            }));
            jsonDocumentModel.Add((int)JSONDocumentModelProperty.Headers, HeaderExporter.ToHashtable(documentModel, webCaches.AdditionalPieceTables));
            jsonDocumentModel.Add((int)JSONDocumentModelProperty.Footers, FooterExporter.ToHashtable(documentModel, webCaches.AdditionalPieceTables));
            // Images are added only when remote state storage mode is on; otherwise the Images key
            // is absent.
            if (ServiceManager.RemoteStateStorageModeOn)
                jsonDocumentModel.Add((int)JSONDocumentModelProperty.Images, ImageCacheExporter.ToArrayList(documentModel.ImageCache));
            // In whole-content mode the main piece table is queued with only a chunk length. The
            // partial branch instead passes a start of 0 and DefaultRequestLength, and it also
            // sends the numbering list templates.
            if (loadWholeContent)
                webCaches.AdditionalPieceTables.Add(new LoadPieceTableParameters(null, documentModel.MainPieceTable, ChunkCollector.DefaultChunkLength));
            else {
                jsonDocumentModel.Add((int)JSONDocumentModelProperty.AbstractNumberingListTemplates, ExportHelper.ToArrayList<AbstractNumberingList>(commandManager.WorkSession.NumberingListTemplates, delegate(AbstractNumberingList list) {
                    return AbstractNumberingListExporter.ToHashtable(list, webCaches);
                }));
                webCaches.AdditionalPieceTables.Add(new LoadPieceTableParameters(null, documentModel.MainPieceTable, 0, ChunkCollector.DefaultRequestLength, ChunkCollector.DefaultChunkLength));
            }
            return jsonDocumentModel;
        }
        /// <summary>
        /// Parts are restored in the same order the export writes them, and only the image step
        /// checks for a null list.
        /// </summary>
        public static void ImportFromHashtable(DocumentModel documentModel, Hashtable jsonDocumentModel, WebCaches webCaches) {
            DocumentPropertiesExporter.FromHastable(documentModel, JSONImportHelper.HtValue<Hashtable>(jsonDocumentModel, JSONDocumentModelProperty.DocumentProperties), webCaches);
            StylesExporter.FromHashtable(documentModel, JSONImportHelper.HtValue<Hashtable>(jsonDocumentModel, JSONDocumentModelProperty.Styles), webCaches);
            AbstractNumberingListExporter.FromHashtable(documentModel, JSONImportHelper.HtValue<ArrayList>(jsonDocumentModel, JSONDocumentModelProperty.AbstractNumberingLists), webCaches);
            NumberingListExporter.FromHashtable(documentModel, JSONImportHelper.HtValue<ArrayList>(jsonDocumentModel, JSONDocumentModelProperty.NumberingLists), webCaches);
            ImageCacheExporter.FromArrayList(documentModel, JSONImportHelper.HtValue<ArrayList>(jsonDocumentModel, JSONDocumentModelProperty.Images));
        }
    }
    /// <summary>
    /// Serializes the document's image cache into a list of Id and base64 PNG tables, and rebuilds
    /// images from such a list.
    /// </summary>
    class ImageCacheExporter {
        #region Fields
        /// <summary>
        /// Import reads entries by the string keys that JSONImportHelper.StringKey produces for the
        /// property codes.
        /// </summary>
        static String ID_KEY = JSONImportHelper.StringKey(JSONCachedImageProperty.Id);
        static String BASE64_KEY = JSONImportHelper.StringKey(JSONCachedImageProperty.Base64EncodedImage);
        #endregion

        /// <summary>
        /// Orders image tables by ascending Id, read through ID_KEY.
        /// </summary>
        class CmpIds : IComparer {
            public int Compare(Object x, Object y) {
                return getId((Hashtable)x) - getId((Hashtable)y);
            }
        }
        /// <summary>
        /// Keys are probed from 1 upward, and the loop stops at the first key with no image, so a
        /// gap ends the export. For example, with images at keys 1, 2 and 4, only 1 and 2 are
        /// written.
        /// </summary>
        public static ArrayList ToArrayList(ImageCacheBase cache) {
            const int firstKey = 1;
            ArrayList result = new ArrayList();
            int key = firstKey;
            var image = cache.GetImageByKey(key);
            while (image != null) {
                Hashtable ht = new Hashtable();
                ExportHelper.HtAdd<int>(ht, JSONCachedImageProperty.Id, key);
                // Every image is requested as PNG bytes before it is base64-encoded.
                ExportHelper.HtString(ht, JSONCachedImageProperty.Base64EncodedImage, Convert.ToBase64String(image.GetImageBytes(OfficeImageFormat.Png)));
                result.Add(ht);

                key++;
                image = cache.GetImageByKey(key);
            }
            return result;
        }
        public static void FromArrayList(DocumentModel documentModel, ArrayList jsonCache) {
            if (jsonCache != null) {
                // The sort works in place on the caller's list, so images are created in ascending
                // id order whatever order they arrived in.
                jsonCache.Sort(new CmpIds());
                foreach (Hashtable imageHash in jsonCache) {
                    // Each entry's BASE64_KEY value must be a string; it is decoded and passed to
                    // CreateImage in a new MemoryStream.
                    documentModel.CreateImage(new MemoryStream(Convert.FromBase64String((String)imageHash[BASE64_KEY])));
                }
            }
        }
        /// <summary>
        /// The stored id must unbox to int, and any other boxed numeric type throws
        /// InvalidCastException.
        /// </summary>
        static int getId(Hashtable elem) { return (int)elem[ID_KEY]; }
    }
}
