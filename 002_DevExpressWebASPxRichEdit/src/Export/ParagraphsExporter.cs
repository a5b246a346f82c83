/*
 * Exports, for one piece table, each paragraph whose start position lies in [start, start +
 * length) as a hashtable, in index order. Each paragraph's formatting is registered with the
 * exporter under its cache index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class ParagraphsExporter {
		public static List<Hashtable> ToHashtableList(ParagraphFormattingExporter paragraphFormattingBaseExporter, PieceTable pieceTable, DocumentLogPosition start, int length) {
			DocumentLogPosition end = start + length;
			ParagraphCollection paragraphs = pieceTable.Paragraphs;
			ParagraphIndex paragraphsCount = new ParagraphIndex(paragraphs.Count);
			List<Hashtable> result = new List<Hashtable>();
			DocumentModelPosition docPos = PositionConverter.ToDocumentModelPosition(pieceTable, start);
			ParagraphFormattingCache paragraphFormattingCache = pieceTable.DocumentModel.Cache.ParagraphFormattingCache;
			// The walk starts at the paragraph that owns the run at the start position.
			ParagraphIndex localParagraphIndex = pieceTable.Runs[docPos.RunIndex].Paragraph.Index;
			Paragraph localParagraph = paragraphs[localParagraphIndex];
			// A paragraph that begins before start is skipped. For example, with start = 10 inside
			// a paragraph starting at 5, the export begins with the next paragraph.
			if (localParagraph.LogPosition < start)
				localParagraphIndex++;
			while (localParagraphIndex < paragraphsCount) {
				localParagraph = paragraphs[localParagraphIndex];
				// The loop stops at the first paragraph starting at or after end. With length 0,
				// end equals start, so the result is empty.
				if (localParagraph.LogPosition >= end)
					break;
				int paragraphFormattingIndex = localParagraph.ParagraphProperties.Index;
				paragraphFormattingBaseExporter.RegisterItem(paragraphFormattingIndex, paragraphFormattingCache[paragraphFormattingIndex], new DictionaryEntry[] { });
				result.Add(ParagraphExporter.ToHashtable(paragraphFormattingIndex, localParagraph.ParagraphStyleIndex, localParagraph.LogPosition.ToInt(), localParagraph.Length,
					TabPropertiesExporter.ToHashtableList(localParagraph.Tabs), localParagraph.NumberingListIndex.ToInt(), localParagraph.GetListLevelIndex()));
				localParagraphIndex++;
			}
			return result;
		}
	}
}
