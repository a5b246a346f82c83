/*
 * Turns a piece table into a hashtable for the client and back, and does the same for document
 * protection settings and range permissions. ToHashtable adds bookmarks, fields, tables and range
 * permissions only for a request that starts at position 0, and always adds run chunks and
 * paragraphs for the requested span. FromHashtable rebuilds a piece table between one BeginUpdate
 * and EndUpdate pair: sections, paragraphs and chunks come first, then fields, tables, bookmarks
 * and range permissions.
 */
namespace DevExpress.Web.ASPxRichEdit.Export {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.UI;
    using DevExpress.Office.Model;
    using DevExpress.Office.Utils;
    using DevExpress.Utils;
    using DevExpress.Web;
    using DevExpress.Web.ASPxRichEdit.Import;
    using DevExpress.Web.ASPxRichEdit.Internal;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraRichEdit.Internal;
    using DevExpress.XtraRichEdit.Model;
    using DevExpress.XtraRichEdit.Model.History;
    public static class PieceTableExporter {
        /// <summary>
        /// A startPosition of 0 sends the whole-table collections, so they go out only with the
        /// request that begins the piece table. Any other start carries just chunks and paragraphs
        /// from startPosition for length characters.
        /// </summary>
        public static Hashtable ToHashtable(PieceTable pieceTable, WebCaches webCaches, int startPosition, int length, int maxChunkLength) {
            Hashtable result = new Hashtable();
            if(startPosition == 0) {
                result[(int)JSONEnumLoadPieceTable.Bookmarks] = pieceTable.Bookmarks.ToArrayList(bookmark => { return BookmarkExporter.ToHashtable(bookmark); });
                result[(int)JSONEnumLoadPieceTable.Fields] = pieceTable.Fields.ToArrayList(field => { return FieldExporter.ToHashtable(field); });
                // The second OrderBy replaces the first as the sort key, so tables are ordered by
                // Index. Because LINQ's OrderBy is stable, NestedLevel decides the order only
                // among tables with equal Index.
                result[(int)JSONEnumLoadPieceTable.Tables] = pieceTable.Tables.OrderBy(t => t.NestedLevel).OrderBy(t => t.Index)
                    .ToArrayList(table => { return TableExporter.ToHashtable(table, webCaches.TableRowPropertiesCache, webCaches.TableCellPropertiesCache); });
                result[(int)JSONEnumLoadPieceTable.RangePermissions] = pieceTable.RangePermissions.ToArrayList(rangePermission => { return RangePermissionExporter.ToHashtable(rangePermission); });
            }
            DocumentLogPosition logPosStart = new DocumentLogPosition(startPosition);
            result[(int)JSONEnumLoadPieceTable.Chunks] = new ChunkCollector(webCaches.CharacterFormattingExporter, pieceTable, logPosStart, length, maxChunkLength, webCaches.AdditionalPieceTables).Chunks;
            result[(int)JSONEnumLoadPieceTable.Paragraphs] = ParagraphsExporter.ToHashtableList(webCaches.ParagraphFormattingExporter, pieceTable, logPosStart, length);
            return result;
        }
        public static void FromHashtable(DocumentModel documentModel, PieceTable pieceTable, Hashtable jsonPieceTable, WebCaches webCaches, ArrayList jsonSections, Dictionary<int, PieceTable> allPieceTables) {
            // EndUpdate is called only after every import below finishes, so an exception in
            // between skips it.
            pieceTable.DocumentModel.BeginUpdate();
            // Sections, paragraphs and chunks are imported together first, so the text and runs
            // exist before fields, tables, bookmarks and range permissions are imported.
            new MainStructuresImporter(allPieceTables, pieceTable, webCaches)
                .Import(jsonSections, jsonPieceTable.HtValue<ArrayList>(JSONEnumLoadPieceTable.Paragraphs), jsonPieceTable.HtValue<ArrayList>(JSONEnumLoadPieceTable.Chunks));
            foreach(Hashtable jsonField in jsonPieceTable.HtValue<ArrayList>(JSONEnumLoadPieceTable.Fields)) {
                FieldExporter.FromHashtable(jsonField, pieceTable);
            }
            // After all fields are added, their indices are renumbered in the order of
            // pieceTable.Fields; three fields get 0, 1 and 2.
            int i = 0;
            foreach(Field field in pieceTable.Fields)
                field.Index = i++;
            foreach(Hashtable table in jsonPieceTable.HtValue<ArrayList>(JSONEnumLoadPieceTable.Tables)) {
                TableExporter.FromHashtable(table, pieceTable, webCaches);
            }
            foreach(Hashtable bookmarm in jsonPieceTable.HtValue<ArrayList>(JSONEnumLoadPieceTable.Bookmarks)) {
                BookmarkExporter.FromHashtable(bookmarm, pieceTable);
            }
            foreach(Hashtable rangePermission in jsonPieceTable.HtValue<ArrayList>(JSONEnumLoadPieceTable.RangePermissions)) {
                RangePermissionExporter.FromHashtable(rangePermission, pieceTable);
            }
            pieceTable.DocumentModel.EndUpdate();
        }
    }
    /// <summary>
    /// Writes and reads the same keys: enums travel as ints, while hashes and the prefix go through
    /// HtBytes.
    /// </summary>
    public static class ProtectionPropertiesExporter {
        public static Hashtable ToHashtable(DocumentProtectionProperties source) {
            Hashtable result = new Hashtable();
            result.HtBool(JSONDocumentProtectionPropertiesProperty.EnforceProtection, source.EnforceProtection);
            result.HtAdd(JSONDocumentProtectionPropertiesProperty.ProtectionType, (int)source.ProtectionType);
            result.HtAdd(JSONDocumentProtectionPropertiesProperty.HashAlgorithmType, (int)source.HashAlgorithmType);
            result.HtAdd(JSONDocumentProtectionPropertiesProperty.HashIterationCount, source.HashIterationCount);
            result.HtBytes(JSONDocumentProtectionPropertiesProperty.PasswordHash, source.PasswordHash);
            result.HtBytes(JSONDocumentProtectionPropertiesProperty.PasswordPrefix, source.PasswordPrefix);
            result.HtBytes(JSONDocumentProtectionPropertiesProperty.Word2003PasswordHash, source.Word2003PasswordHash);
            result.HtBytes(JSONDocumentProtectionPropertiesProperty.OpenOfficePasswordHash, source.OpenOfficePasswordHash);
            return result;
        }
        public static void FromHashtable(Hashtable source, DocumentProtectionProperties prop) {
            prop.EnforceProtection = source.HtBool(JSONDocumentProtectionPropertiesProperty.EnforceProtection);
            prop.ProtectionType = source.HtValue<DocumentProtectionType>(JSONDocumentProtectionPropertiesProperty.ProtectionType);
            prop.HashAlgorithmType = source.HtValue<HashAlgorithmType>(JSONDocumentProtectionPropertiesProperty.HashAlgorithmType);
            prop.HashIterationCount = source.HtValue<int>(JSONDocumentProtectionPropertiesProperty.HashIterationCount);
            prop.PasswordHash = source.HtBytes(JSONDocumentProtectionPropertiesProperty.PasswordHash);
            prop.PasswordPrefix = source.HtBytes(JSONDocumentProtectionPropertiesProperty.PasswordPrefix);
            prop.Word2003PasswordHash = source.HtBytes(JSONDocumentProtectionPropertiesProperty.Word2003PasswordHash);
            prop.OpenOfficePasswordHash = source.HtBytes(JSONDocumentProtectionPropertiesProperty.OpenOfficePasswordHash);
        }
    }
    public static class RangePermissionExporter {
        public static Hashtable ToHashtable(RangePermission rangePermission) {
            // The keys 0 to 3 are the JSONRangePermissionProperty keys that
            // FromHashtable reads: Start, Length, UserName and Group.
            return new Hashtable() {  { (int)JSONRangePermissionProperty.Start, rangePermission.Start.ToInt() },   { (int)JSONRangePermissionProperty.Length, rangePermission.Length },  { (int)JSONRangePermissionProperty.UserName, rangePermission.UserName },
                { (int)JSONRangePermissionProperty.Group, rangePermission.Group } };
        }
        /// <summary>
        /// The range ends at start + length, so start 10 with length 5 spans log positions 10 to
        /// 15. Each call adds a new permission, so importing the same hashtable twice adds two
        /// permissions.
        /// </summary>
        public static void FromHashtable(Hashtable hashtable, PieceTable pieceTable) {
            int start = hashtable.HtValue<int>(JSONRangePermissionProperty.Start);
            int length = hashtable.HtValue<int>(JSONRangePermissionProperty.Length);
            RangePermission rangePermission = new RangePermission(pieceTable, new DocumentLogPosition(start), new DocumentLogPosition(start + length));
            rangePermission.UserName = hashtable.HtString(JSONRangePermissionProperty.UserName, true);
            rangePermission.Group = hashtable.HtString(JSONRangePermissionProperty.Group, true);
            pieceTable.RangePermissions.Add(rangePermission);
        }
    }
}
