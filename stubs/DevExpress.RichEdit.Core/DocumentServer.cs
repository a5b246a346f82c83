// Stand-in for the rich-edit engine's document server: holds a document model, makes a new one, and loads and
// saves a document. Reading and writing the file formats (docx, rtf, html, pdf...) needs the engine; this
// stand-in reads and writes plain text only (one paragraph a line) and refuses every other format.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using DevExpress.XtraRichEdit.Model;

[assembly: InternalsVisibleTo("DevExpress.Web.ASPxRichEdit")]

namespace DevExpress.XtraRichEdit {
	public partial struct DocumentFormat {
		public static readonly DocumentFormat Undefined = new DocumentFormat(0);
		public static readonly DocumentFormat PlainText = new DocumentFormat(1);
		public static readonly DocumentFormat Rtf = new DocumentFormat(2);
		public static readonly DocumentFormat Html = new DocumentFormat(3);
		public static readonly DocumentFormat OpenXml = new DocumentFormat(4);
		public static readonly DocumentFormat Mht = new DocumentFormat(5);
		public static readonly DocumentFormat WordML = new DocumentFormat(6);
		public static readonly DocumentFormat OpenDocument = new DocumentFormat(7);
		public static readonly DocumentFormat ePub = new DocumentFormat(8);
		public static readonly DocumentFormat Doc = new DocumentFormat(10);
	}
}
namespace DevExpress.XtraRichEdit.Internal {
	public interface IInnerRichEditDocumentServerOwner {
	}
	public static class RichEditDocumentFormatsDependecies {
		public static DocumentFormatsDependencies CreateDocumentFormatsDependecies() {
			return DocumentFormatsDependencies.Empty;
		}
	}
	/// <summary>Holds the server's document model; creates one when none is handed in.</summary>
	public class InnerRichEditDocumentServer {
		DocumentModel documentModel;
		public InnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner) : this(owner, null) { }
		public InnerRichEditDocumentServer(IInnerRichEditDocumentServerOwner owner, DocumentModel documentModel) {
			Owner = owner;
			this.documentModel = documentModel;
		}
		public IInnerRichEditDocumentServerOwner Owner { get; private set; }
		public DocumentModel DocumentModel {
			get {
				if(documentModel == null)
					documentModel = CreateDocumentModelCore();
				return documentModel;
			}
		}
		protected virtual DocumentModel CreateDocumentModelCore() {
			return new DocumentModel();
		}
	}
	public class InternalRichEditDocumentServer : IInnerRichEditDocumentServerOwner {
		InnerRichEditDocumentServer innerServer;
		public InternalRichEditDocumentServer(DocumentFormatsDependencies documentFormatsDependencies) {
			DocumentFormatsDependencies = documentFormatsDependencies;
		}
		public DocumentFormatsDependencies DocumentFormatsDependencies { get; private set; }
		public InnerRichEditDocumentServer InnerServer {
			get {
				if(innerServer == null)
					innerServer = CreateInnerServer(null);
				return innerServer;
			}
		}
		public DocumentModel DocumentModel { get { return InnerServer.DocumentModel; } }
		protected internal virtual InnerRichEditDocumentServer CreateInnerServer(DocumentModel documentModel) {
			return new InnerRichEditDocumentServer(this, documentModel);
		}
		/// <summary>Replaces the document with an empty one.</summary>
		public void CreateNewDocument() {
			innerServer = CreateInnerServer(null);
		}
		public void LoadDocument(string fileName, DocumentFormat format) {
			using(Stream stream = File.OpenRead(fileName))
				LoadDocument(stream, format);
			DocumentModel.DocumentSaveOptions.CurrentFileName = fileName;
		}
		/// <summary>Replaces the document with the stream's plain text, a paragraph a line.</summary>
		public void LoadDocument(Stream stream, DocumentFormat format) {
			CheckFormat(format);
			string text = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
			CreateNewDocument();
			DocumentModel.DocumentSaveOptions.CurrentFormat = format;
			SetText(DocumentModel, text);
		}
		public void SaveDocument(string fileName, DocumentFormat format) {
			using(Stream stream = File.Create(fileName))
				SaveDocument(stream, format);
			DocumentModel.DocumentSaveOptions.CurrentFileName = fileName;
		}
		public void SaveDocument(Stream stream, DocumentFormat format) {
			CheckFormat(format);
			byte[] bytes = Encoding.UTF8.GetBytes(GetText(DocumentModel.MainPieceTable));
			stream.Write(bytes, 0, bytes.Length);
		}
		/// <summary>
		/// Stands in for the PDF export, which needs the engine's layout and renderer: writes the document's plain
		/// text (UTF-8), its fields as the document shows them (codes or results); the options change nothing.
		/// </summary>
		public void ExportToPdf(Stream stream, DevExpress.XtraPrinting.PdfExportOptions options) {
			byte[] bytes = Encoding.UTF8.GetBytes(GetText(DocumentModel.MainPieceTable, DocumentModel.FieldCodesShown));
			stream.Write(bytes, 0, bytes.Length);
		}
		public string Text {
			get { return GetText(DocumentModel.MainPieceTable); }
			set {
				CreateNewDocument();
				SetText(DocumentModel, value);
			}
		}
		static void CheckFormat(DocumentFormat format) {
			if(format != DocumentFormat.PlainText)
				throw new NotSupportedException("The document server stand-in reads and writes plain text only.");
		}
		static void SetText(DocumentModel documentModel, string text) {
			PieceTable pieceTable = documentModel.MainPieceTable;
			string[] lines = text.Replace("\r\n", "\n").Split('\n');
			for(int i = 0; i < lines.Length; i++) {
				if(i > 0)
					pieceTable.InsertParagraph(pieceTable.DocumentEndLogPosition);
				pieceTable.InsertText(pieceTable.DocumentEndLogPosition, lines[i]);
			}
		}
		/// <summary>The text runs outside field codes, the paragraphs joined by line breaks.</summary>
		public static string GetText(PieceTable pieceTable) {
			return GetText(pieceTable, false);
		}
		/// <summary>The text, with the fields' codes in place of their results when showFieldCodes is set.</summary>
		static string GetText(PieceTable pieceTable, bool showFieldCodes) {
			StringBuilder result = new StringBuilder();
			int fieldCodeDepth = 0;
			int fieldResultDepth = 0;
			for(int i = 0; i < pieceTable.Runs.Count; i++) {
				TextRunBase run = pieceTable.Runs[i];
				if(run is FieldCodeStartRun)
					fieldCodeDepth++;
				else if(run is FieldCodeEndRun) {
					fieldCodeDepth--;
					fieldResultDepth++;
				}
				else if(run is FieldResultEndRun)
					fieldResultDepth--;
				else if(run is ParagraphRun) {
					if(i < pieceTable.Runs.Count - 1)
						result.Append("\r\n");
				}
				else if(run is TextRun && (showFieldCodes ? fieldResultDepth == 0 : fieldCodeDepth == 0))
					result.Append(pieceTable.TextBuffer.ToString(run.StartIndex, run.Length));
			}
			return result.ToString();
		}
	}
}
