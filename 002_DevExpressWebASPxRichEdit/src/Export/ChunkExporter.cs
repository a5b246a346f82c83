/*
 * Converts chunks of document runs between a piece table and hashtables keyed by JSON property
 * enums. ToHashtable packs a start position, a text buffer and run hashtables that were already
 * built into one chunk, and RunBaseExporter subclasses build those run hashtables through
 * SetBasicProperties. FromHashtable walks a chunk's runs in order. For each run, ImportRun reads
 * its type, offset, length and formatting indices, finds the paragraph whose log range holds the
 * chunk start plus the offset, and appends a matching run to the end of pieceTable.Runs. Runs have
 * to arrive in document order, because each appended run becomes the new last run of its
 * paragraph.
 */
namespace DevExpress.Web.ASPxRichEdit.Export {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Web.UI;
    using DevExpress.Office.Utils;
    using DevExpress.Utils;
    using DevExpress.Web;
    using DevExpress.Web.ASPxRichEdit.Internal;
    using DevExpress.XtraRichEdit.Fields.Runtime;
    using DevExpress.XtraRichEdit.Model;
    /// <summary>
    /// Holds no state of its own; on import, the indices and ids in the hashtables are resolved
    /// against the document model's character formatting cache, its image cache and the map of all
    /// piece tables.
    /// </summary>
    public static class ChunkExporter {
        /// <summary>
        /// A chunk with no runs comes back as an empty hashtable, without a start position or text
        /// buffer. IsLast is added only when it is true; otherwise the key is absent.
        /// </summary>
        public static Hashtable ToHashtable(int startPos, string textBuffer, ArrayList runs, bool isLast) {
            Hashtable result = new Hashtable();
            if(runs.Count == 0)
                return result;
            result.HtAdd(JSONChunkProperty.StartPos, startPos);
            result.HtString(JSONChunkProperty.TextBuffer, textBuffer);
            result.HtAdd(JSONChunkProperty.Runs, runs);
            if(isLast)
                result.HtBool(JSONChunkProperty.IsLast, true);
            return result;
        }
        /// <summary>
        /// Every run in the chunk is placed relative to the same runLogPos, the chunk's StartPos,
        /// and each run's own Offset selects its paragraph. The bool returned by ImportRun is not
        /// checked, so a run of an unknown type adds nothing and raises no error.
        /// </summary>
        public static void FromHashtable(Hashtable jsonChunk, PieceTable pieceTable, WebCaches webCaches, Dictionary<int , PieceTable> allPieceTables) {
            ArrayList jsonRuns = jsonChunk.HtValue<ArrayList>(JSONChunkProperty.Runs);
            DocumentLogPosition runLogPos = new DocumentLogPosition(jsonChunk.HtValue<int>(JSONChunkProperty.StartPos));
            foreach(Hashtable jsonRun in jsonRuns) {
                ImportRun(runLogPos, jsonRun, webCaches, pieceTable, allPieceTables);
            }
        }
        /// <summary>
        /// Returns true for every type named in the switch, including footnote, endnote and inline
        /// text box runs, which add nothing, and returns false only for a type outside it. Throws
        /// when the masked character properties index is not below the cache count; for example,
        /// index 12 with 12 cached entries throws.
        /// </summary>
        static bool ImportRun(DocumentLogPosition runLogPos, Hashtable jsonRun, WebCaches webCaches, PieceTable pieceTable, Dictionary<int, PieceTable> allPieceTables) {
            WebRunType runType = jsonRun.HtValue<WebRunType>(JSONRunBaseProperty.Type);
            int offset = jsonRun.HtValue<int>(JSONRunBaseProperty.Offset);
            int length = jsonRun.HtValue<int>(JSONRunBaseProperty.Length);
            int maskedCharacterPropertiesCacheIndex = jsonRun.HtValue<int>(JSONRunBaseProperty.MaskedCharacterPropertiesCacheIndex);
            CharacterFormattingBase characterProperties = null;
            // An index equal to or past Count fails this check and leaves characterProperties
            // null, and the check below turns that into an exception.
            if(maskedCharacterPropertiesCacheIndex < pieceTable.DocumentModel.Cache.CharacterFormattingCache.Count) {
                characterProperties = pieceTable.DocumentModel.Cache.CharacterFormattingCache[maskedCharacterPropertiesCacheIndex];
            }
            if(characterProperties == null)
                throw new Exception("Importing: CharacterFormattingCache has no such index " + maskedCharacterPropertiesCacheIndex);
            int characterStyleIndex = jsonRun.HtValue<int>(JSONRunBaseProperty.CharacterStyleIndex);
            // Picks the first paragraph whose inclusive range from LogPosition to EndLogPosition
            // holds runLogPos + offset; for example, chunk start 100 with offset 5 looks for
            // position 105. First throws if no paragraph matches, so the paragraphs covering the
            // chunk must already be in the piece table.
            DevExpress.XtraRichEdit.Model.Paragraph paragraph = pieceTable.Paragraphs.Where(p => runLogPos + offset >= p.LogPosition && runLogPos + offset <= p.EndLogPosition).First();
            switch(runType) {
                // The text-like run types all go through CreateRun with the same length, style and
                // formatting; only the run class differs.
                case WebRunType.TextRun:
                    CreateRun(pieceTable, paragraph, length, characterStyleIndex, characterProperties, webCaches, new TextRun(paragraph));
                    return true;
                case WebRunType.ParagraphRun:
                    CreateRun(pieceTable, paragraph, length, characterStyleIndex, characterProperties, webCaches, new ParagraphRun(paragraph));
                    return true;
                case WebRunType.SectionRun:
                    CreateRun(pieceTable, paragraph, length, characterStyleIndex, characterProperties, webCaches, new SectionRun(paragraph));
                    return true;
                case WebRunType.FieldCodeStartRun:
                    CreateRun(pieceTable, paragraph, length, characterStyleIndex, characterProperties, webCaches, new FieldCodeStartRun(paragraph));
                    return true;
                case WebRunType.FieldCodeEndRun:
                    CreateRun(pieceTable, paragraph, length, characterStyleIndex, characterProperties, webCaches, new FieldCodeEndRun(paragraph));
                    return true;
                case WebRunType.FieldResultEndRun:
                    CreateRun(pieceTable, paragraph, length, characterStyleIndex, characterProperties, webCaches, new FieldResultEndRun(paragraph));
                    return true;
                case WebRunType.LayoutDependentRun:
                    CreateRun(pieceTable, paragraph, length, characterStyleIndex, characterProperties, webCaches, new LayoutDependentTextRun(paragraph));
                    return true;
                // Footnote and endnote runs are accepted but add no run.
                case WebRunType.FootNoteRun:
                    return true;
                case WebRunType.EndNoteRun:
                    return true;
                // An inline picture takes no length or character formatting from the hashtable.
                // The run is built around the cached image for PictureId, appended, linked into
                // its paragraph and then scaled.
                case WebRunType.InlinePictureRun:
                    Hashtable shape = jsonRun.HtValue<Hashtable>(JSONInlinePictureRunProperty.Shape);
                    Hashtable size = jsonRun.HtValue<Hashtable>(JSONInlinePictureRunProperty.Size);
                    int pictureId = jsonRun.HtValue<int>(JSONInlinePictureRunProperty.PictureId);
                    // Scale holds percentages and is divided by 100 before UpdateScale, so a scale
                    // of 150 by 100 becomes factors 1.5 and 1.0.
                    Size scale = SizeExporter.FromHashtable(size.HtValue<Hashtable>(JSONPictureSize.Scale));
                    var inlinePictureRun = new InlinePictureRun(paragraph, pieceTable.DocumentModel.ImageCache.GetImageByKey(pictureId));
                    pieceTable.Runs.Add(inlinePictureRun);
                    // When the paragraph has no run yet (LastRunIndex is DontCare), the new run
                    // also becomes its first run. The last run index always moves to the new run,
                    // so appending in order stretches the paragraph's run range.
                    if(inlinePictureRun.Paragraph.LastRunIndex == RunIndex.DontCare) {
                        inlinePictureRun.Paragraph.SetRelativeFirstRunIndex(inlinePictureRun.GetRunIndex());
                    }
                    inlinePictureRun.Paragraph.SetRelativeLastRunIndex(inlinePictureRun.GetRunIndex());
                    ((IRectangularScalableObject)inlinePictureRun).UpdateScale(scale.Width / 100f, scale.Height / 100f);
                    return true;
                // Inline text box runs are accepted but add no run.
                case WebRunType.InlineTextBoxRun:
                    return true;
                // Content is set before the run is added. Scale follows the same percentage rule
                // as inline pictures, and then shape, rotation, aspect lock and anchor placement
                // are applied to the run once it is in the table.
                case WebRunType.AnchoredPictureRun:
                    Hashtable shapea = jsonRun.HtValue<Hashtable>(JSONAnchoredPictureRunProperty.Shape);
                    Hashtable sizea = jsonRun.HtValue<Hashtable>(JSONAnchoredPictureRunProperty.Size);
                    int pictureIda = jsonRun.HtValue<int>(JSONAnchoredPictureRunProperty.PictureId);
                    Hashtable anchorInfo = jsonRun.HtValue<Hashtable>(JSONAnchoredPictureRunProperty.AnchorInfo);
                    var anchorInfoValue = AnchorInfoExporter.FromHashtable(anchorInfo);
                    OfficeImage image = pieceTable.DocumentModel.ImageCache.GetImageByKey(pictureIda);
                    Size scalea = SizeExporter.FromHashtable(sizea.HtValue<Hashtable>(JSONPictureSize.Scale));
                    int rotationa = sizea.HtValue<int>(JSONAnchorInlineBaseSize.Rotation);
                    bool lockAspectRatioa = sizea.HtBool(JSONAnchorInlineBaseSize.LockAspectRatio);
                    var anchoredPictureRun = new FloatingObjectAnchorRun(paragraph);
                    anchoredPictureRun.SetContent(new PictureFloatingObjectContent(anchoredPictureRun, image));
                    pieceTable.Runs.Add(anchoredPictureRun);
                    if(anchoredPictureRun.Paragraph.LastRunIndex == RunIndex.DontCare) {
                        anchoredPictureRun.Paragraph.SetRelativeFirstRunIndex(anchoredPictureRun.GetRunIndex());
                    }
                    anchoredPictureRun.Paragraph.SetRelativeLastRunIndex(anchoredPictureRun.GetRunIndex());
                    ((IRectangularScalableObject)anchoredPictureRun).UpdateScale(scalea.Width / 100f, scalea.Height / 100f);
                    ShapeExporter.FromHashtable(anchoredPictureRun.Shape, shapea);
                    anchoredPictureRun.Shape.Rotation = rotationa;
                    anchoredPictureRun.FloatingObjectProperties.LockAspectRatio = lockAspectRatioa;
                    InsertAnchoredObjectCommandBase.SetAnchorInfoProperties(anchoredPictureRun, anchorInfoValue);
                    return true;
                // The text box content is the piece table stored under SubDocId in allPieceTables,
                // so that sub-document must already be in the map; a missing id makes the
                // dictionary indexer throw KeyNotFoundException.
                case WebRunType.AnchoredTextBoxRun:
                    Hashtable shapeB = jsonRun.HtValue<Hashtable>(JSONAnchoredTextBoxRunProperty.Shape);
                    Hashtable sizeB = jsonRun.HtValue<Hashtable>(JSONAnchoredTextBoxRunProperty.Size);
                    int subDocId = jsonRun.HtValue<int>(JSONAnchoredTextBoxRunProperty.SubDocId);
                    FloatingObjectInfo anchorInfoB = AnchorInfoExporter.FromHashtable(jsonRun.HtValue<Hashtable>(JSONAnchoredTextBoxRunProperty.AnchorInfo));
                    Hashtable textBoxPropertiesB = jsonRun.HtValue<Hashtable>(JSONAnchoredTextBoxRunProperty.TextBoxProperties);

                    int rotation = sizeB.HtValue<int>(JSONAnchorInlineBaseSize.Rotation);
                    bool lockAspectRatio = sizeB.HtBool(JSONAnchorInlineBaseSize.LockAspectRatio);
                    Size absoluteSize = SizeExporter.FromHashtable(sizeB.HtValue<Hashtable>(JSONAnchorTextBoxSize.AbsoluteSize));
                    Size relativeSize = SizeExporter.FromHashtable(sizeB.HtValue<Hashtable>(JSONAnchorTextBoxSize.RelativeSize));
                    Hashtable relativeSizeType = sizeB.HtValue<Hashtable>(JSONAnchorTextBoxSize.RelativeSizeType);
                    FloatingObjectRelativeFromHorizontal widthType = relativeSizeType.HtValue<FloatingObjectRelativeFromHorizontal>(JSONSize.Width);
                    FloatingObjectRelativeFromVertical heightType = relativeSizeType.HtValue<FloatingObjectRelativeFromVertical>(JSONSize.Height);
                    FloatingObjectRelativeWidth relativeWidth = new FloatingObjectRelativeWidth(widthType, relativeSize.Width);
                    FloatingObjectRelativeHeight relativeHeight = new FloatingObjectRelativeHeight(heightType, relativeSize.Height);
                    Size useAbsoluteSize = SizeExporter.FromHashtable(sizeB.HtValue<Hashtable>(JSONAnchorTextBoxSize.UseAbsoluteSize));

                    PieceTable subDocument = allPieceTables[subDocId];
                    TextBoxContentType textBoxContent = new TextBoxContentType(subDocument);

                    FloatingObjectAnchorRun anchoredTextBoxRun = new FloatingObjectAnchorRun(paragraph);
                    TextBoxFloatingObjectContent textBoxFloatingObjectContent = new TextBoxFloatingObjectContent(anchoredTextBoxRun, textBoxContent);
                    anchoredTextBoxRun.SetContent(textBoxFloatingObjectContent);
                    pieceTable.Runs.Add(anchoredTextBoxRun);
                    if(anchoredTextBoxRun.Paragraph.LastRunIndex == RunIndex.DontCare) {
                        anchoredTextBoxRun.Paragraph.SetRelativeFirstRunIndex(anchoredTextBoxRun.GetRunIndex());
                    }
                    anchoredTextBoxRun.Paragraph.SetRelativeLastRunIndex(anchoredTextBoxRun.GetRunIndex());

                    InsertAnchoredObjectCommandBase.SetAnchorInfoProperties(anchoredTextBoxRun, anchorInfoB);

                    // Size, relative size, the relative-size flags and the aspect lock are all set
                    // on this formatting object and then committed together by the ReplaceInfo
                    // call with all-properties change actions.
                    FloatingObjectFormatting info = anchoredTextBoxRun.FloatingObjectProperties.GetInfoForModification();

                    // Size is a struct, so width and height are set on a local copy, which is then
                    // assigned back to ActualSize.
                    Size sizeValue = info.ActualSize;
                    sizeValue.Width = absoluteSize.Width;
                    sizeValue.Height = absoluteSize.Height;
                    info.ActualSize = sizeValue;

                    info.RelativeWidth = relativeWidth;
                    info.RelativeHeight = relativeHeight;
                    // UseAbsoluteSize carries two flags as the width and height of a Size. A
                    // nonzero component means absolute size, so the relative option is its
                    // negation: width 1 gives UseRelativeWidth false, and width 0 gives true.
                    info.Options.UseRelativeWidth = !Convert.ToBoolean(useAbsoluteSize.Width);
                    info.Options.UseRelativeHeight = !Convert.ToBoolean(useAbsoluteSize.Height);

                    info.LockAspectRatio = lockAspectRatio;
                    anchoredTextBoxRun.FloatingObjectProperties.ReplaceInfo(info, FloatingObjectChangeActionsCalculator.CalculateChangeActions(FloatingObjectChangeType.SetAllProperties));

                    anchoredTextBoxRun.Shape.Rotation = rotation;
                    ShapeExporter.FromHashtable(anchoredTextBoxRun.Shape, shapeB);
                    // The cast holds because the content was set to a TextBoxFloatingObjectContent
                    // above; the hashtable's text box properties are then read into its
                    // TextBoxProperties.
                    var textBoxContentO = ((TextBoxFloatingObjectContent)anchoredTextBoxRun.Content).TextBoxProperties;
                    AnchorTextBoxPropertiesExporter.FromHashtable(textBoxPropertiesB, textBoxContentO);

                    return true;
            }
            // Reached only for a type value that the switch does not name.
            return false;
        }
        /// <summary>
        /// Length is set before the run is added, then the style, and then ReplaceInfo with
        /// all-properties change actions swaps in the cached formatting entry. The run joins its
        /// paragraph's run range the same way picture runs do: it becomes the first run when the
        /// paragraph had none, and it always becomes the last run.
        /// </summary>
        static void CreateRun(PieceTable pieceTable, DevExpress.XtraRichEdit.Model.Paragraph paragraph, int length, int characterStyleIndex, CharacterFormattingBase characterProperties, WebCaches webCaches, TextRunBase run) {
            run.Length = length;
            pieceTable.Runs.Add(run);
            run.CharacterStyleIndex = characterStyleIndex;
            run.CharacterProperties.ReplaceInfo(characterProperties, CharacterFormattingChangeActionsCalculator.CalculateChangeActions(CharacterFormattingChangeType.SetAllProperties));
            if(run.Paragraph.LastRunIndex == RunIndex.DontCare) {
                run.Paragraph.SetRelativeFirstRunIndex(run.GetRunIndex());
            }
            run.Paragraph.SetRelativeLastRunIndex(run.GetRunIndex());
        }
    }
    /// <summary>
    /// Subclasses supply Type. SetBasicProperties writes it together with the offset, length and
    /// formatting indices that ImportRun reads back. Each instance creates its own result, so one
    /// exporter builds one run hashtable.
    /// </summary>
    public abstract class RunBaseExporter {
        protected abstract WebRunType Type { get; }
        public Hashtable result { get; private set; }
        public RunBaseExporter() {
            result = new Hashtable();
        }
        public void SetBasicProperties(int offset, int startIndex, int length, int maskedCharacterPropertiesCacheIndex, int characterStyleIndex) {
            // Type is stored as its int value, and ImportRun reads it back as WebRunType.
            result.HtAdd(JSONRunBaseProperty.Type, (int)Type);
            result.HtAdd(JSONRunBaseProperty.Offset, offset);
            result.HtAdd(JSONRunBaseProperty.Length, length);
            result.HtAdd(JSONRunBaseProperty.MaskedCharacterPropertiesCacheIndex, maskedCharacterPropertiesCacheIndex);
            result.HtAdd(JSONRunBaseProperty.CharacterStyleIndex, characterStyleIndex);
        }
    }
}
