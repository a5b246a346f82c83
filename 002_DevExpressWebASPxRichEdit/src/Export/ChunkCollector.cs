using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using DevExpress.Office;
using DevExpress.Office.History;
using DevExpress.Office.Services;
using DevExpress.Office.Utils;
using DevExpress.Utils;
using DevExpress.Utils.Internal;
using DevExpress.Utils.Zip;
using DevExpress.XtraRichEdit.Import.OpenXml;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Services;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.XtraRichEdit.Export.Rtf;
using DevExpress.XtraRichEdit.Model.History;
using DevExpress.XtraRichEdit.Layout;

namespace DevExpress.Web.ASPxRichEdit.Export {
    /// <summary>
    /// Splits a piece-table range into chunks. Each chunk holds its text, the exported runs, and
    /// its start position. It also queues floating text boxes for later loading.
    /// </summary>
    public class ChunkCollector {

        /// <summary>
        /// This length is used for nested text-box piece tables loaded in later requests.
        /// </summary>
        public const int DefaultChunkLength = 4096;

        public const int DefaultRequestLength = 262144;

        private PieceTable pieceTable;
        private DocumentLogPosition endPosition;
        private CharacterFormattingExporter characterFormattingBaseExporter;
        private CharacterFormattingCache charFormatCache;

        private RunIndex numRunsInPieceTable;
        private RunIndex runIndex;
        private DocumentLogPosition currRunAbsolutePos;
        public List<Hashtable> Chunks { get; private set; }
        List<LoadPieceTableParameters> AdditionalPieceTable { get; set; }

        private int currRunOffset;
        private DocumentLogPosition CurrPosition { get { return currRunAbsolutePos + currRunOffset; } }
        private int currChunkLength;
        private ArrayList runs;
        private int maxChunkBufferSize;
        private StringBuilder currChunkTextBuffer;

        /// <summary>
        /// Initialize ChunkCollector.
        ///  + Initialize:
        ///    - chunks list 
        ///    - Pointer to PieceTable from DocumentModel
        ///    - Pointer char formatting cache
        ///    - Calculate end position
        ///  + Call CollectData method
        /// </summary>
        /// <param name="charFormattingBaseExporter">Exporter using Character formatting.</param>
        /// <param name="pieceTable">PieceTable whose runs are collected</param>
        /// <param name="start">Start of parsed/converted text</param>
        /// <param name="length">Length of parsed/converted text</param>
        /// <param name="maxChunkBufSize">Maximum length of a chunk's bufffer. If the limit is hit the chunk is pushed into chunks collection.</param>
        public ChunkCollector(CharacterFormattingExporter charFormattingBaseExporter,
            PieceTable pieceTable,
            DocumentLogPosition start,
            int length, int maxChunkBufSize, List<LoadPieceTableParameters> additionalPieceTable) {
            this.AdditionalPieceTable = additionalPieceTable;
            this.Chunks = new List<Hashtable>();
            this.pieceTable = pieceTable;
            this.characterFormattingBaseExporter = charFormattingBaseExporter;
            this.charFormatCache = pieceTable.DocumentModel.Cache.CharacterFormattingCache;
            this.maxChunkBufferSize = maxChunkBufSize;

            numRunsInPieceTable = new RunIndex(pieceTable.Runs.Count);

            // The end is clamped to one past the last document position. For example, start 10
            // with length 1000 in a 100-position document gives end 101.
            DocumentLogPosition documentEnd = pieceTable.DocumentEndLogPosition + 1;
            endPosition = start + length;
            if (endPosition > documentEnd)
                endPosition = documentEnd;

            // Collection may start mid-run. The run offset is kept so the first run is exported
            // only from that offset onward.
            DocumentModelPosition pos = PositionConverter.ToDocumentModelPosition(pieceTable, start);
            runIndex = pos.RunIndex;
            currRunAbsolutePos = pos.RunStartLogPosition;
            currRunOffset = pos.RunOffset;

            StartNewChunk();
            CollectData();
        }

        /// <summary>
        /// Collects data (converted from TextRun, InlineObjectRun etc.) until all runs are exported or end position is hit.
        /// If a chunk is full, it is pushed into Chunks "vector" and a new chunk is started.
        /// </summary>
        private void CollectData() {
            while (runIndex < numRunsInPieceTable) {
                TextRunBase run = pieceTable.Runs[runIndex];

                // Push run and collect the remaining run length
                int remainingRunLength = PushRun(run);
                // Only the part of the run that fits before endPosition is counted. The run index
                // advances only once the whole run is consumed.
                currRunOffset += remainingRunLength;

                // Accumulate current chunk's length
                currChunkLength += remainingRunLength;

                //end of a run is not end of a chunk. move to the next run
                if (currRunOffset >= run.Length) {
                    currRunAbsolutePos += run.Length;
                    currRunOffset = 0;
                    runIndex++;
                }
                //end position reached => push the last chunk and exit
                if (CurrPosition >= endPosition) {
                    PushChunk();
                    return;
                }
                //chunk if full
                if (currChunkLength >= maxChunkBufferSize) {
                    PushChunk();
                }
            }
        }

        /// <summary>
        /// Called before collecting starts and after a chunk is pushed.
        /// </summary>
        private void StartNewChunk() {
            currChunkLength = 0;
            runs = new ArrayList();
            currChunkTextBuffer = new StringBuilder();
        }

        /// <summary>
        /// Converts data from TextRun into exported value and Pushes them to the chunk.
        /// </summary>
        /// <param name="run">Current run</param>
        /// <returns>Length of the rest of current run which can be assigned into current chunk</returns>
        private int PushRun(TextRunBase run) {
            // Calculate length of the chunk which can be suitable for charFormatting and other properties 
            int remainingRunLength = (currRunAbsolutePos + run.Length <= endPosition) ? run.Length - currRunOffset : endPosition - CurrPosition;

            int runStartIndex = run.StartIndex;

            // The dictionary lookup throws for any run type not registered in TextRunDeterminator.
            WinToAspRunsInfo winToAspRunsInfo = TextRunDeterminator.WinToAspRuns[run.GetType()];
            WebRunType type = winToAspRunsInfo.type;

            RunBaseExporter runClient = null;
            if (winToAspRunsInfo.getExporter != null) {
                runClient = winToAspRunsInfo.getExporter();
            }
            else if (type == WebRunType.InlinePictureRun) {
                runClient = new InlinePictureRunExporter();
            }
            else if (type == WebRunType.AnchoredPictureRun) {
                // A floating anchor without picture content is exported as a text box. Its type is
                // switched so the text box branch below runs.
                FloatingObjectAnchorRun floatingObjectAnchorRun = (FloatingObjectAnchorRun)run;
                PictureFloatingObjectContent content = floatingObjectAnchorRun.Content as PictureFloatingObjectContent;
                if (content == null) {
                    runClient = new AnchoredTextBoxRunExporter();
                    type = WebRunType.AnchoredTextBoxRun;
                }
                else {
                    runClient = new AnchoredPictureRunExporter();
                }
            }

            int charFormatting = run.CharacterProperties.Index;
            // Each used formatting index is registered so the client receives its formatting with
            // the chunk.
            characterFormattingBaseExporter.RegisterItem(charFormatting, charFormatCache[charFormatting]);
            //prepare basic exported values
            runClient.SetBasicProperties(currChunkLength, runStartIndex, remainingRunLength, 
                charFormatting, run.CharacterStyleIndex);

            switch (type) {
                case WebRunType.AnchoredPictureRun:
                    ((AnchoredPictureRunExporter)runClient).AdditionalInitialize((FloatingObjectAnchorRun)run);
                    break;
                case WebRunType.AnchoredTextBoxRun:
                    // The default chunk length is passed to AdditionalPieceTable. It is necessary for 
                    // following asynchronous requests for particular nested chunks.
                    AdditionalPieceTable.Add(new LoadPieceTableParameters(pieceTable,
                        ((AnchoredTextBoxRunExporter)runClient).AdditionalInitialize((FloatingObjectAnchorRun)run),
                        DefaultChunkLength));
                    break;
                case WebRunType.InlinePictureRun:
                    ((InlinePictureRunExporter)runClient).AdditionalInitialize((InlinePictureRun)run);
                    break;
            }
            runs.Add(runClient.result);
            // GetText takes an inclusive end offset, hence the -1. For example, offset 2 with
            // length 3 reads characters 2 through 4.
            currChunkTextBuffer.Append(run.GetText(pieceTable.TextBuffer, currRunOffset, currRunOffset + remainingRunLength - 1));
            return remainingRunLength;
        }

        /// <summary>
        /// Converts Chunk into exported value and Pushes them into chunks collection (vector).
        /// Called when:
        ///  + Current chunk is full
        ///  + Collecting of data is finished
        /// </summary> 
        private void PushChunk() {
            // The chunk start is the current position minus the length accumulated in this chunk.
            int pos = ((IConvertToInt<DocumentLogPosition>)(CurrPosition - currChunkLength)).ToInt();
            Chunks.Add(ChunkExporter.ToHashtable(pos, this.currChunkTextBuffer.ToString(), 
                runs, (runIndex >= numRunsInPieceTable - 1)));
            StartNewChunk();
        }

    }

    /// <summary>
    /// Holds the web run type and the exporter factory for a model run type
    /// </summary>
    class WinToAspRunsInfo {
        public WebRunType type;
        public delegate RunBaseExporter GetExporter();
        public GetExporter getExporter;
        public WinToAspRunsInfo(WebRunType type, GetExporter getExporter) {
            this.type = type;
            this.getExporter = getExporter;
        }
    }

    /// <summary>
    /// Maps model run types to web run types and exporter factories. A null factory means the
    /// collector picks the exporter itself.
    /// </summary>
    class TextRunDeterminator {
        public static Dictionary<Type, WinToAspRunsInfo> WinToAspRuns { get; private set; }
        static TextRunDeterminator() {
            Dictionary<Type, WinToAspRunsInfo> winToAspRuns = new Dictionary<Type, WinToAspRunsInfo>();
            winToAspRuns.Add(typeof(TextRun), new WinToAspRunsInfo(WebRunType.TextRun, delegate() { return new TextRunExporter(); }));
            winToAspRuns.Add(typeof(ParagraphRun), new WinToAspRunsInfo(WebRunType.ParagraphRun, delegate() { return new ParagraphRunExporter(); }));
            winToAspRuns.Add(typeof(SectionRun), new WinToAspRunsInfo(WebRunType.SectionRun, delegate() { return new SectionRunExporter(); }));
            winToAspRuns.Add(typeof(FieldCodeStartRun), new WinToAspRunsInfo(WebRunType.FieldCodeStartRun, delegate() { return new FieldCodeStartRunExporter(); }));
            winToAspRuns.Add(typeof(FieldCodeEndRun), new WinToAspRunsInfo(WebRunType.FieldCodeEndRun, delegate() { return new FieldCodeEndRunExporter(); }));
            winToAspRuns.Add(typeof(FieldResultEndRun), new WinToAspRunsInfo(WebRunType.FieldResultEndRun, delegate() { return new FieldResultEndRunExporter(); }));
            winToAspRuns.Add(typeof(LayoutDependentTextRun), new WinToAspRunsInfo(WebRunType.LayoutDependentRun, delegate() { return new LayoutDependentTextRunExporter(); }));
            winToAspRuns.Add(typeof(FootNoteRun), new WinToAspRunsInfo(WebRunType.FootNoteRun, delegate() { return new FootNoteRunExporter(); }));
            winToAspRuns.Add(typeof(EndNoteRun), new WinToAspRunsInfo(WebRunType.EndNoteRun, delegate() { return new EndNoteRunExporter(); }));
            winToAspRuns.Add(typeof(InlinePictureRun), new WinToAspRunsInfo(WebRunType.InlinePictureRun, null));
            winToAspRuns.Add(typeof(FloatingObjectAnchorRun), new WinToAspRunsInfo(WebRunType.AnchoredPictureRun, null));
            WinToAspRuns = winToAspRuns;
        }
    }

    public class ParagraphRunExporter : RunBaseExporter {
        protected override WebRunType Type {
            get { return WebRunType.ParagraphRun; }
        }
    }

    public class TextRunExporter : RunBaseExporter {
        protected override WebRunType Type {
            get { return WebRunType.TextRun; }
        }
    }
}
