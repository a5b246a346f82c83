/*
 * Rebuilds a piece table's text buffer, runs, paragraphs and, for the main piece table, its
 * sections from JSON arrays of sections, paragraphs and run chunks. Import walks these arrays with
 * MainIterator. It appends chunk text, creates each paragraph and closes each section as the
 * iterator reaches them, and passes every run to InsertRun. InsertRun picks a builder by run type,
 * and every builder ends in ApplyRunProperties. ApplyRunProperties places each new run directly
 * after the last run already in the piece table, so runs must arrive in document order. Paragraph
 * formatting, lists and tabs are applied in a second pass once all runs exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Office.Utils;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Export;

namespace DevExpress.Web.ASPxRichEdit.Import {
	#region MainStructuresImporter
	public class MainStructuresImporter {
		/// <summary>
		/// Target piece table that receives the buffer text, runs and paragraphs. Sections are
		/// created only when it is the main piece table.
		/// </summary>
		PieceTable pieceTable;
		WebCaches webCaches;
		/// <summary>
		/// Maps sub-document ids from the JSON to piece tables. It is read only when importing text
		/// box runs.
		/// </summary>
		Dictionary<int, PieceTable> allPieceTables;
		public MainStructuresImporter(Dictionary<int, PieceTable> allPieceTables, PieceTable pieceTable, WebCaches webCaches) {
			this.allPieceTables = allPieceTables;
			this.pieceTable = pieceTable;
			this.webCaches = webCaches;
		}
		/// <summary>
		/// The second loop matches JSON paragraphs to model paragraphs by position. The i-th entry
		/// of jsonParagraphs formats paragraph i, so both must be in the same order.
		/// </summary>
		public void Import(System.Collections.ArrayList jsonSections, System.Collections.ArrayList jsonParagraphs, System.Collections.ArrayList jsonChunks) {
			MainIterator iter = new MainIterator(jsonSections, jsonParagraphs, jsonChunks);
			// The buffer is emptied first because chunk text is appended to it in order, and run
			// start indexes count into it from zero.
			pieceTable.TextBuffer.Clear();
			Paragraph currParagraph = null;
			// Remembers where the current section began, so the section can be given its full
			// paragraph range when its last paragraph is reached.
			ParagraphIndex firstParagraphOfSection = ParagraphIndex.Zero;

			Hashtable currParagraphJsonData = null;
			Hashtable currSectionJsonData;
			Section currSection;
			while(iter.MoveNext()) {
				// A chunk's text is appended once, at the start of the chunk, and the chunk's runs
				// then cover it.
				if(iter.isChunkStart())
					pieceTable.TextBuffer.Append(iter.TextBuffer);
				if(iter.IsParagraphStart()) {
					currParagraphJsonData = iter.CurrParagraphJsonData;
					currParagraph = ParagraphExporter.FromHashtable(currParagraphJsonData, pieceTable, webCaches);
					if(iter.IsFirstParagraphOfSection())
						firstParagraphOfSection = currParagraph.Index;
					// Only the main piece table gets sections. In other piece tables every
					// paragraph takes the else branch, which advances the iterator by paragraph
					// only.
					if(pieceTable.IsMain && iter.IsLastParagraphOfSection()) {
						currSectionJsonData = iter.CurrSectionJsonData;
						currSection = SectionExporter.SingleSectionFromHashTable(pieceTable.DocumentModel, currSectionJsonData, webCaches);
						// Example: for a section spanning paragraphs 3 to 7,
						// firstParagraphOfSection was set to 3 when paragraph 3 started, and here
						// paragraph 7 closes the range 3..7.
						currSection.LastParagraphIndex = currParagraph.Index;
						currSection.FirstParagraphIndex = firstParagraphOfSection;
						iter.NextSection();
					} else
						iter.NextParagraph();

					// Runs are cleared once, when paragraph 0 is created and before the first run
					// is inserted. As a result, ApplyRunProperties starts start indexes at 0.
					if(currParagraph.Index == new ParagraphIndex(0))
						pieceTable.Runs.Clear();
				}
				// Each iterator step yields one run, which is attached to the most recently
				// started paragraph.
				InsertRun(iter.CurrRun, iter.LogPos, currParagraph);
			}

			// Second pass: paragraph properties are applied by index from 0, after all runs and
			// paragraphs exist.
			ParagraphIndex currParagraphIndex = new ParagraphIndex(0);
			foreach(Hashtable ht in jsonParagraphs) {
				currParagraph = pieceTable.Paragraphs[currParagraphIndex];
				ApplyParagraphProperties(currParagraph, ht, webCaches);
				currParagraphIndex++;
			}
		}

		/// <summary>
		/// Creates the model run matching the JSON type and adds it to the piece table. Unknown
		/// types hit default and add nothing, so the next run's start index does not account for
		/// them.
		/// </summary>
		void InsertRun(Hashtable jsonRun, DocumentLogPosition runLogPos, Paragraph paragraph) {
			WebRunType runType = JSONImportHelper.HtValue<WebRunType>(jsonRun, JSONRunBaseProperty.Type);
			switch (runType) {
				case WebRunType.TextRun:
					ApplyRunProperties(jsonRun, new TextRun(paragraph));
					break;
				case WebRunType.ParagraphRun:
					ApplyRunProperties(jsonRun, new ParagraphRun(paragraph));
					break;
				case WebRunType.SectionRun:
					ApplyRunProperties(jsonRun, new SectionRun(paragraph));
					break;
				case WebRunType.FieldCodeStartRun:
					ApplyRunProperties(jsonRun, new FieldCodeStartRun(paragraph));
					break;
				case WebRunType.FieldCodeEndRun:
					ApplyRunProperties(jsonRun, new FieldCodeEndRun(paragraph));
					break;
				case WebRunType.FieldResultEndRun:
					ApplyRunProperties(jsonRun, new FieldResultEndRun(paragraph));
					break;
				case WebRunType.LayoutDependentRun:
					ApplyRunProperties(jsonRun, new LayoutDependentTextRun(paragraph)); 
					break;
				case WebRunType.InlinePictureRun:
					InsertInlinePictureRun(jsonRun, paragraph);
					break;
				case WebRunType.AnchoredPictureRun:
					InsertAnchoredPictureRun(jsonRun, paragraph);
					break;
				case WebRunType.AnchoredTextBoxRun:
					InsertAnchoredTextBoxRun(jsonRun, paragraph);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Throws when the picture id is not in the document's image cache.
		/// </summary>
		void InsertInlinePictureRun(Hashtable jsonRun, Paragraph paragraph) {
			int pictureId = JSONImportHelper.HtValue<int>(jsonRun, JSONInlinePictureRunProperty.PictureId);
			OfficeReferenceImage img = pieceTable.DocumentModel.ImageCache.GetImageByKey(pictureId);
			if(img == null)
				throw new Exception ("MainStructuresImporter: InsertInlinePictureRun - img is null");
			// The run is added and formatted first, then its scale is set from the size data.
			InlinePictureRun inpr = ApplyRunProperties(jsonRun, new InlinePictureRun(paragraph, img));
			Hashtable jsonSize = JSONImportHelper.HtValue<Hashtable>(jsonRun, JSONInlinePictureRunProperty.Size);
			Hashtable jsonScale = JSONImportHelper.HtValue<Hashtable>(jsonSize, JSONPictureSize.Scale);
			System.Drawing.Size pictureScale = SizeExporter.FromHashtable(jsonScale);
			// Scale is stored as a percentage. For example, a width of 150 becomes a factor of 150
			// / 100f = 1.5.
			ScalableObjectUtilss.UpdateScale(inpr, pictureScale.Width / 100f, pictureScale.Height / 100f);
		}

		/// <summary>
		/// The order is: content is set before the run is added, then scale, then shape, then
		/// rotation and aspect lock from the size hashtable, and anchor info last.
		/// </summary>
		void InsertAnchoredPictureRun(Hashtable jsonRun, Paragraph paragraph) {
			Hashtable jsonShape = JSONImportHelper.HtValue<Hashtable>(jsonRun, JSONAnchoredPictureRunProperty.Shape);
			Hashtable jsonSize = JSONImportHelper.HtValue<Hashtable>(jsonRun, JSONAnchoredPictureRunProperty.Size);
			int pictureId = JSONImportHelper.HtValue<int>(jsonRun, JSONAnchoredPictureRunProperty.PictureId);
			Hashtable jsonAnchorInfo = JSONImportHelper.HtValue<Hashtable>(jsonRun, JSONAnchoredPictureRunProperty.AnchorInfo);

			FloatingObjectInfo anchorInfo = AnchorInfoExporter.FromHashtable(jsonAnchorInfo);

			OfficeReferenceImage img = pieceTable.DocumentModel.ImageCache.GetImageByKey(pictureId);
			FloatingObjectAnchorRun anchoredPictureRun = new FloatingObjectAnchorRun(paragraph);
			anchoredPictureRun.SetContent(new PictureFloatingObjectContent(anchoredPictureRun, img));
			ApplyRunProperties(jsonRun, anchoredPictureRun);
			Hashtable jsonScale = JSONImportHelper.HtValue<Hashtable>(jsonSize, JSONPictureSize.Scale);
			System.Drawing.Size scale = SizeExporter.FromHashtable(jsonScale);
			ScalableObjectUtilss.UpdateScale(anchoredPictureRun, scale.Width / 100f, scale.Height / 100f);

			ShapeExporter.FromHashtable(anchoredPictureRun.Shape, jsonShape);
			// Rotation and aspect lock are read from the size hashtable, not from the shape
			// hashtable.
			int jsonRotation = JSONImportHelper.HtValue<int>(jsonSize, JSONAnchorInlineBaseSize.Rotation);
			bool jsonLockAspectRatio = JSONImportHelper.HtBool(jsonSize, JSONAnchorInlineBaseSize.LockAspectRatio);
			anchoredPictureRun.Shape.Rotation = jsonRotation;
			anchoredPictureRun.FloatingObjectProperties.LockAspectRatio = jsonLockAspectRatio;

			// The parsed anchor info is copied onto the run through the helper shared with
			// InsertAnchoredObjectCommandBase.
			InsertAnchoredObjectCommandBase.SetAnchorInfoProperties(anchoredPictureRun, anchorInfo);
		}

		/// <summary>
		/// Builds a floating text box whose content is an existing sub-document piece table, looked
		/// up by id. It then applies the text box properties, shape, size and anchor info.
		/// </summary>
		void InsertAnchoredTextBoxRun(Hashtable jsonRun, Paragraph paragraph) {
			Hashtable htJsonShape = JSONImportHelper.HtValue<Hashtable>(jsonRun, JSONAnchoredTextBoxRunProperty.Shape);
			Hashtable htJsonSize = JSONImportHelper.HtValue<Hashtable>(jsonRun, JSONAnchoredTextBoxRunProperty.Size);
			int subDocId = JSONImportHelper.HtValue<int>(jsonRun, JSONAnchoredTextBoxRunProperty.SubDocId);
			Hashtable htJsonAnchorInfo = JSONImportHelper.HtValue<Hashtable>(jsonRun, JSONAnchoredTextBoxRunProperty.AnchorInfo);
			FloatingObjectInfo anchorInfo = AnchorInfoExporter.FromHashtable(htJsonAnchorInfo);

			Hashtable htTextBoxProperties = JSONImportHelper.HtValue<Hashtable>(jsonRun, JSONAnchoredTextBoxRunProperty.TextBoxProperties);

			/// Size import
			int rotation = JSONImportHelper.HtValue<int>(htJsonSize, JSONAnchorInlineBaseSize.Rotation);
			bool lockAspectRatio = JSONImportHelper.HtBool(htJsonSize, JSONAnchorInlineBaseSize.LockAspectRatio);
			// The absolute size feeds ActualWidth and ActualHeight. The relative size is paired
			// with the width and height of the relative size type, which give what each dimension
			// is measured from.
			System.Drawing.Size actualSize = SizeExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(htJsonSize, JSONAnchorTextBoxSize.AbsoluteSize));
			System.Drawing.Size relativeSizeSize = SizeExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(htJsonSize, JSONAnchorTextBoxSize.RelativeSize));

			Hashtable relativeSizeType = JSONImportHelper.HtValue<Hashtable>(htJsonSize, JSONAnchorTextBoxSize.RelativeSizeType);
			FloatingObjectRelativeFromHorizontal fromHorizontal = JSONImportHelper.HtValue <FloatingObjectRelativeFromHorizontal>(relativeSizeType, JSONSize.Width);
			FloatingObjectRelativeFromVertical fromVertical = JSONImportHelper.HtValue<FloatingObjectRelativeFromVertical>(relativeSizeType, JSONSize.Height);

			FloatingObjectRelativeWidth relativeWidth = new FloatingObjectRelativeWidth(fromHorizontal, relativeSizeSize.Width);
			FloatingObjectRelativeHeight relativeHeight = new FloatingObjectRelativeHeight(fromVertical, relativeSizeSize.Height);

			// This is a Size used as two flags: a nonzero width or height means that dimension
			// uses the absolute size.
			System.Drawing.Size useAbsoluteSize = SizeExporter.FromHashtable(JSONImportHelper.HtValue<Hashtable>(htJsonSize, JSONAnchorTextBoxSize.UseAbsoluteSize));

			/// Size import end

			PieceTable subDoc = allPieceTables[subDocId];
			TextBoxContentType textBoxContentType = new TextBoxContentType(subDoc);
			FloatingObjectAnchorRun anchoredTextBoxRun = new FloatingObjectAnchorRun(paragraph);
			TextBoxFloatingObjectContent textBoxFloatingObjectContent = new TextBoxFloatingObjectContent(anchoredTextBoxRun, textBoxContentType);
			anchoredTextBoxRun.SetContent(textBoxFloatingObjectContent);
			ApplyRunProperties(jsonRun, anchoredTextBoxRun);

			// The cast holds because this run's content was just set to a
			// TextBoxFloatingObjectContent.
			AnchorTextBoxPropertiesExporter.FromHashtable(htTextBoxProperties, ((TextBoxFloatingObjectContent)anchoredTextBoxRun.Content).TextBoxProperties);
			ShapeExporter.FromHashtable(anchoredTextBoxRun.Shape, htJsonShape);
			
			anchoredTextBoxRun.Shape.Rotation = rotation;
			anchoredTextBoxRun.FloatingObjectProperties.LockAspectRatio = lockAspectRatio;
			anchoredTextBoxRun.FloatingObjectProperties.ActualWidth = actualSize.Width;
			anchoredTextBoxRun.FloatingObjectProperties.ActualHeight = actualSize.Height;
			anchoredTextBoxRun.FloatingObjectProperties.RelativeWidth = relativeWidth;
			anchoredTextBoxRun.FloatingObjectProperties.RelativeHeight = relativeHeight;
			// Convert.ToBoolean maps nonzero to true, so a flag of 1 gives UseRelativeWidth false
			// and a flag of 0 gives true.
			anchoredTextBoxRun.FloatingObjectProperties.Info.Options.UseRelativeWidth = !Convert.ToBoolean(useAbsoluteSize.Width);
			anchoredTextBoxRun.FloatingObjectProperties.Info.Options.UseRelativeHeight = !Convert.ToBoolean(useAbsoluteSize.Height);

			InsertAnchoredObjectCommandBase.SetAnchorInfoProperties(anchoredTextBoxRun, anchorInfo);
		}

		/// <summary>
		/// Resolves the masked character formatting by cache index and throws before the piece
		/// table is touched if the index is missing. It then sets the run's length and start,
		/// appends it, updates the paragraph's run range and applies style and formatting.
		/// </summary>
		T ApplyRunProperties<T>(System.Collections.Hashtable jsonRun, T run) where T: TextRunBase {
			int index = JSONImportHelper.HtValue<int>(jsonRun, JSONRunBaseProperty.MaskedCharacterPropertiesCacheIndex);
			Hashtable maskedCharacterPropertiesHashtable;
			if(!webCaches.CharacterFormattingExporter.Cache.TryGetValue(index, out maskedCharacterPropertiesHashtable))
				throw new Exception("Importing: CharacterFormattingExporter.Cache has no such index " + index);
			run.Length = JSONImportHelper.HtValue<int>(jsonRun, JSONRunBaseProperty.Length);
			if(pieceTable.Runs.Count > 0)
			{
				TextRunBase prevRun = pieceTable.Runs[new RunIndex(pieceTable.Runs.Count - 1)];
				// Runs are contiguous. For example, a previous run starting at 10 with length 5
				// makes this run start at 15.
				run.StartIndex = prevRun.StartIndex + prevRun.Length;
			}
			else
				run.StartIndex = 0;
			pieceTable.Runs.Add(run);

			// A paragraph's last run index is still DontCare before its first run, so the first
			// run also becomes the paragraph's first run. Every run then moves the last run index
			// forward.
			if(run.Paragraph.LastRunIndex == RunIndex.DontCare)
				run.Paragraph.SetRelativeFirstRunIndex(run.GetRunIndex());
		 	run.Paragraph.SetRelativeLastRunIndex(run.GetRunIndex());
			
			run.CharacterStyleIndex = JSONImportHelper.HtValue<int>(jsonRun, JSONRunBaseProperty.CharacterStyleIndex);
			
			// Formatting is rebuilt into a modifiable copy, using the font cache, and replaced in
			// one batch-update change.
			CharacterFormattingBase info = run.CharacterProperties.GetInfoForModification();
			CharacterFormattingExporter.RestoreInfo(maskedCharacterPropertiesHashtable, info, webCaches.fontInfoCache, pieceTable.DocumentModel);
			run.CharacterProperties.ReplaceInfo(info, CharacterFormattingChangeActionsCalculator.CalculateChangeActions(CharacterFormattingChangeType.BatchUpdate));
			return run;
		}
		/// <summary>
		/// Paragraph formatting is taken from the document model's paragraph formatting cache by
		/// index, not from webCaches. List membership is set only for a list index of 0 or more,
		/// while the list level and tabs are always applied.
		/// </summary>
		void ApplyParagraphProperties(Paragraph paragraph, Hashtable jsonParagraph, WebCaches webCaches) {
			int paragraphStyleIndex = JSONImportHelper.HtValue<int>(jsonParagraph, JSONParagraphProperty.ParagraphStyleIndex);
			int listIndex = JSONImportHelper.HtValue<int>(jsonParagraph, JSONParagraphProperty.ListIndex);
			int listLevelIndex = JSONImportHelper.HtValue<int>(jsonParagraph, JSONParagraphProperty.ListLevelIndex);
			int maskedParagraphPropertiesCacheIndex = JSONImportHelper.HtValue<int>(jsonParagraph, JSONParagraphProperty.MaskedParagraphPropertiesIndex);
			ArrayList jsonTabs = JSONImportHelper.HtValue<ArrayList>(jsonParagraph, JSONParagraphProperty.Tabs);
			
			ParagraphFormattingBase info = pieceTable.DocumentModel.Cache.ParagraphFormattingCache[maskedParagraphPropertiesCacheIndex];
			paragraph.ParagraphProperties.ReplaceInfo(info, ParagraphFormattingChangeActionsCalculator.CalculateChangeActions(ParagraphFormattingChangeType.BatchUpdate));
			paragraph.ParagraphStyleIndex = paragraphStyleIndex;
			// A negative list index means the paragraph belongs to no list. Otherwise the
			// numbering list is told that a paragraph was added.
			if(listIndex >= 0) {
				NumberingListIndex numberingListIndex = new NumberingListIndex(listIndex);
				paragraph.SetNumberingListIndex(numberingListIndex);
				paragraph.PieceTable.DocumentModel.NumberingLists[numberingListIndex].OnParagraphAdded();
			}
			paragraph.SetListLevelIndex(listLevelIndex);
			
			TabPropertiesExporter.FromHashtableList(jsonTabs, paragraph.Tabs);
		}
	}
	#endregion
}
