/*
 * Converts the editor's document capability options to a flat Hashtable for the client, and back.
 * ToHashtable writes each capability as the integer value of its enum, under a key from
 * JSONDocumentCapabilitiesOptionsProperty. FromHashtable reads the same keys back as
 * DocumentCapability values into a new settings object. The three numbering capabilities live in a
 * nested Numbering object; they are flattened into top-level keys on export and regrouped on
 * import. The methods share no state, and a round trip restores a capability only if both methods
 * list its key.
 */
using DevExpress.XtraRichEdit;

namespace DevExpress.Web.ASPxRichEdit.Export {
    /// <summary>
    /// Each call builds and returns a new object and keeps nothing between calls.
    /// </summary>
    public static class DocumentCapabilitiesOptionsExporter {
        /// <summary>
        /// Reads properties of options without a null check, so a null argument throws
        /// NullReferenceException on the first access instead of yielding an empty table.
        /// </summary>
        public static System.Collections.Hashtable ToHashtable(DocumentCapabilitiesOptions options) {
            // A fresh table is created per call, so a caller may change the result without
            // affecting later calls.
            System.Collections.Hashtable hashTable = new System.Collections.Hashtable();
            // Each enum is cast to int, so the table holds its numeric value rather than its name.
            // Renumbering the DocumentCapability members therefore changes both what the client
            // receives and what FromHashtable maps it back to.
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.Bookmarks, (int)options.Bookmarks);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.CharacterFormatting, (int)options.CharacterFormatting);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.CharacterStyle, (int)options.CharacterStyle);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.Comments, (int)options.Comments);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.EndNotes, (int)options.EndNotes);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.Fields, (int)options.Fields);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.FloatingObjects, (int)options.FloatingObjects);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.FootNotes, (int)options.FootNotes);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.HeadersFooters, (int)options.HeadersFooters);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.Hyperlinks, (int)options.Hyperlinks);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.InlinePictures, (int)options.InlinePictures);
            // Numbering is a nested object. Its Bulleted, MultiLevel and Simple capabilities are
            // written as three separate top-level entries, so the table stays one level deep and
            // FromHashtable has to put them back inside Numbering.
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.NumberingBulleted, (int)options.Numbering.Bulleted);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.NumberingMultiLevel, (int)options.Numbering.MultiLevel);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.NumberingSimple, (int)options.Numbering.Simple);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.ParagraphFormatting, (int)options.ParagraphFormatting);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.ParagraphFrames, (int)options.ParagraphFrames);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.Paragraphs, (int)options.Paragraphs);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.ParagraphStyle, (int)options.ParagraphStyle);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.ParagraphTabs, (int)options.ParagraphTabs);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.Sections, (int)options.Sections);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.TableCellStyle, (int)options.TableCellStyle);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.Tables, (int)options.Tables);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.TableStyle, (int)options.TableStyle);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.TabSymbol, (int)options.TabSymbol);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.Undo, (int)options.Undo);
            ExportHelper.HtAdd(hashTable, JSONDocumentCapabilitiesOptionsProperty.InlineShapes, (int)options.InlineShapes);
            return hashTable;
        }
        /// <summary>
        /// Missing keys and values that do not fit DocumentCapability are left to
        /// JSONImportHelper.HtValue; this method adds no checks of its own.
        /// </summary>
        public static DocumentCapabilitiesOptions FromHashtable(System.Collections.Hashtable source) {
            // An ASPxRichEditDocumentCapabilitiesSettings instance is built but returned as
            // DocumentCapabilitiesOptions. The nested Numbering = { ... } initializer has no new,
            // so C# sets Bulleted, MultiLevel and Simple on the object the Numbering getter
            // already returns. That object must exist once the constructor has run, or the
            // assignment throws NullReferenceException.
            return new ASPxRichEditDocumentCapabilitiesSettings() {
                Bookmarks = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.Bookmarks),
                CharacterFormatting = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.CharacterFormatting),
                CharacterStyle = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.CharacterStyle),
                Comments = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.Comments),
                EndNotes = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.EndNotes),
                Fields = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.Fields),
                FloatingObjects = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.FloatingObjects),
                FootNotes = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.FootNotes),
                HeadersFooters = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.HeadersFooters),
                Hyperlinks = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.Hyperlinks),
                InlinePictures = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.InlinePictures),
                Numbering = {
                    Bulleted = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.NumberingBulleted),
                    MultiLevel = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.NumberingMultiLevel),
                    Simple = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.NumberingSimple)
                },
                ParagraphFormatting = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.ParagraphFormatting),
                ParagraphFrames = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.ParagraphFrames),
                Paragraphs = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.Paragraphs),
                ParagraphStyle = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.ParagraphStyle),
                ParagraphTabs = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.ParagraphTabs),
                Sections = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.Sections),
                TableCellStyle = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.TableCellStyle),
                Tables = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.Tables),
                TableStyle = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.TableStyle),
                TabSymbol = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.TabSymbol),
                Undo = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.Undo),
                InlineShapes = JSONImportHelper.HtValue<DocumentCapability>(source, JSONDocumentCapabilitiesOptionsProperty.InlineShapes)
            };
        }
    }
}
