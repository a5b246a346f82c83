/*
 * Walks a document model decoded from JSON into hashtables, run by run, and tells the caller
 * whether the current run starts a chunk, paragraph or section. RunsIterator flattens chunks into
 * their runs and turns each run's relative offset into an absolute position. MainIterator wraps it
 * and keeps separate paragraph and section enumerators with their position bounds. MoveNext only
 * advances runs, so the caller must call NextParagraph and NextSection itself.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Import { 
	class RunsIterator {
		int currChunkPos;
		int currRelativeRunPos;
		IEnumerator chunksEnumerator;
		IEnumerator runsEnumerator;
		Hashtable CurrChunkJsonData { get { return (Hashtable)chunksEnumerator.Current; } }
		Hashtable CurrRunJsonData { get { return (Hashtable)runsEnumerator.Current; } }
		public int CurrPos { get { return this.currChunkPos + this.currRelativeRunPos; } }
		public Hashtable CurrRun { get { return (Hashtable)runsEnumerator.Current; } }
		public string TextBuffer { get { return CurrChunkJsonData.HtString(JSONChunkProperty.TextBuffer, isHtmlEncoded: true); } }
		public RunsIterator(ArrayList jsonChunks) {
			chunksEnumerator = jsonChunks.GetEnumerator();
			NextChunk();
		}
		public bool NextRun() {
			if (runsEnumerator.MoveNext()) {
				// The offset is relative to the chunk: chunk StartPos 100 and offset 5 give
				// CurrPos 105.
				currRelativeRunPos = CurrRunJsonData.HtValue<int>(JSONRunBaseProperty.Offset);
				return true;
			}
			else {
				// Loads the next chunk and retries, so chunks with no runs are skipped; this is
				// false once every chunk is used up.
				return NextChunk() && NextRun();
			}
		}
		/// <summary>
		/// True only for a run whose offset is 0.
		/// </summary>
		public bool isChunkStart() { return CurrPos == currChunkPos; }
		bool NextChunk() {
			// When chunks run out, the previous chunk's position and runs stay in place.
			if(!chunksEnumerator.MoveNext()) return false;
			currChunkPos = CurrChunkJsonData.HtValue<int>(JSONChunkProperty.StartPos);
			runsEnumerator = CurrChunkJsonData.HtValue<ArrayList>(JSONChunkProperty.Runs).GetEnumerator();
			return true;
		}
	}
	class MainIterator {
		RunsIterator runIterator;
		int paragraphStartPos;
		int paragraphEndPos;
		int sectionStartPos;
		int sectionEndPos;
		IEnumerator paragraphsEnumerator;
		IEnumerator sectionsEnumerator;
		public Hashtable CurrParagraphJsonData { get { return (Hashtable)paragraphsEnumerator.Current; } }
		public Hashtable CurrSectionJsonData { get { return (Hashtable)sectionsEnumerator.Current; } }
		int CurrPos { get { return runIterator.CurrPos; } }
		public string TextBuffer { get { return runIterator.TextBuffer; } }
		public DocumentLogPosition LogPos { get { return new DocumentLogPosition(CurrPos); } }
		public Hashtable CurrRun { get { return runIterator.CurrRun; } }
		public MainIterator(ArrayList jsonSections, ArrayList jsonParagraphs, ArrayList jsonChunks) {
			this.paragraphsEnumerator = jsonParagraphs.GetEnumerator();
			this.sectionsEnumerator = jsonSections.GetEnumerator();
			runIterator = new RunsIterator(jsonChunks);
			// Loads the first section, which also loads its first paragraph; no run is current
			// until MoveNext succeeds.
			NextSection(); 
		}
		public bool NextParagraph() {
			if (!paragraphsEnumerator.MoveNext()) return false;
			paragraphStartPos = CurrParagraphJsonData.HtValue<int>(JSONParagraphProperty.LogPosition);
			// The end is exclusive: LogPosition 10 and Length 4 give 14, so IsParagraphEnd matches
			// position 13.
			paragraphEndPos = paragraphStartPos + CurrParagraphJsonData.HtValue<int>(JSONParagraphProperty.Length);
			return true;
		}
		public bool NextSection() {
			if (!sectionsEnumerator.MoveNext()) return false;
			sectionStartPos = CurrSectionJsonData.HtValue<int>(JSONSection.StartPos);
			sectionEndPos = CurrSectionJsonData.HtValue<int>(JSONSection.StartPos) + CurrSectionJsonData.HtValue<int>(JSONSection.Length);
			NextParagraph();
			return true;

		}
		public bool MoveNext() {
			return runIterator.NextRun();
		}
		public bool isChunkStart() { return runIterator.isChunkStart(); }
		public bool IsParagraphStart() { return CurrPos == paragraphStartPos; }
		public bool IsParagraphEnd() { return CurrPos == paragraphEndPos - 1; }
		/// <summary>
		/// Both ends are exclusive, so equal ends mean the paragraph closes the section.
		/// </summary>
		public bool IsLastParagraphOfSection() { return sectionEndPos == paragraphEndPos; }
		public bool IsFirstParagraphOfSection() { return sectionStartPos == paragraphStartPos; }
	}
}
