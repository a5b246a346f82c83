/*
 * Answers a download request for a rich edit work session. It picks a command class from the
 * request's downloadRequestType and returns that command's file as a DocumentHandlerResponse.
 * RichEditDownloadManager maps the enum value to a type and builds it through Activator with the
 * work session and the raw parameters; the RichEditDownloadCommand constructor reads the document
 * server, the JSON parameters value and the client's behavior options. Execute then follows a
 * fixed template: it checks IsEnabled, lets FillStream write into a memory stream, and wraps the
 * bytes with a file name, extension and attachment flag supplied by overrides.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.Internal;
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Internal;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public static class RichEditDownloadManager {
		/// <summary>
		/// Each mapped type needs a public constructor taking (RichEditWorkSession,
		/// NameValueCollection), because CreateInstance passes exactly these two arguments.
		/// </summary>
		static Dictionary<DownloadRequestType, Type> CommandsDictionary = new Dictionary<DownloadRequestType, Type>() {
			{ DownloadRequestType.DownloadCurrentDocument, typeof(DownloadCurrentDocumentCommand) },
			{ DownloadRequestType.DownloadMergedDocument, typeof(DownloadMergedDocumentCommand) },
			{ DownloadRequestType.PrintCurrentDocument, typeof(PrintCurrentDocumentCommand) }
		};
		static RichEditDownloadCommand CreateCommand(RichEditWorkSession workSession, NameValueCollection parameters) {
			// Enum.Parse throws on a missing or unknown downloadRequestType. A parsed value that
			// is not a key here ends in the generic exception below.
			DownloadRequestType type = (DownloadRequestType)Enum.Parse(typeof(DownloadRequestType), parameters["downloadRequestType"]);
			Type commandType;
			if(CommandsDictionary.TryGetValue(type, out commandType))
				return Activator.CreateInstance(commandType, workSession, parameters) as RichEditDownloadCommand;
			throw new Exception("Command Not Found");
		}
		public static DocumentHandlerResponse GetResponse(RichEditWorkSession workSession, NameValueCollection parameters) {
			RichEditDownloadCommand command = CreateCommand(workSession, parameters);
			return command.Execute();
		}
	}
	public abstract class RichEditDownloadCommand {
		public RichEditDownloadCommand(RichEditWorkSession workSession, NameValueCollection parameters) {
			RichEdit = workSession.RichEdit;
			// Parameters stays null when the request has no parameters entry, and
			// GetDocumentFormat indexes it, so any command that calls GetDocumentFormat needs that
			// entry.
			Parameters = parameters["parameters"] != null ? HtmlConvertor.FromJSON<Hashtable>(parameters["parameters"]) : null;
			// Guid.Parse throws if the c value is missing or is not a GUID.
			BehaviorOptions = workSession.GetClient(Guid.Parse(parameters["c"])).RichEditBehaviorOptions;
		}
		protected InternalRichEditDocumentServer RichEdit { get; private set; }
		protected Hashtable Parameters { get; private set; }
		protected ASPxRichEditBehaviorSettings BehaviorOptions { get; private set; }
		protected DevExpress.XtraRichEdit.DocumentFormat GetDocumentFormat() {
			return ExportHelper.DocumentFormatToXtraRichEditDocumentFormat((Export.DocumentFormat)Parameters["documentFormat"]);
		}
		/// <summary>
		/// For example, a documentFormat that maps to OpenXml gives .docx. Undefined, or any format
		/// not listed, gives an empty extension.
		/// </summary>
		protected virtual string GetFileExtension() {
			DevExpress.XtraRichEdit.DocumentFormat format = GetDocumentFormat();
			if(format == DevExpress.XtraRichEdit.DocumentFormat.Undefined)
				return "";
			if(format == DevExpress.XtraRichEdit.DocumentFormat.PlainText)
				return ".txt";
			if(format == DevExpress.XtraRichEdit.DocumentFormat.Rtf)
				return ".rtf";
			if(format == DevExpress.XtraRichEdit.DocumentFormat.Html)
				return ".html";
			if(format == DevExpress.XtraRichEdit.DocumentFormat.OpenXml)
				return ".docx";
			if(format == DevExpress.XtraRichEdit.DocumentFormat.Mht)
				return ".mht";
			if(format == DevExpress.XtraRichEdit.DocumentFormat.WordML)
				return ".xml";
			if(format == DevExpress.XtraRichEdit.DocumentFormat.OpenDocument)
				return ".odt";
			if(format == DevExpress.XtraRichEdit.DocumentFormat.ePub)
				return ".epub";
			if(format == DevExpress.XtraRichEdit.DocumentFormat.Doc)
				return ".doc";
			return "";
		}
		protected abstract bool IsEnabled();
		protected abstract string GetFileName();
		protected abstract bool IsAsAttachment();
		protected abstract void FillStream(Stream stream);
		protected internal DocumentHandlerResponse Execute() {
			// When IsEnabled returns false, nothing is written, and the response still carries a
			// file with zero bytes.
			using(MemoryStream stream = new MemoryStream()) {
				if(IsEnabled())
					FillStream(stream);
				ResponseFileInfo responseFile = new ResponseFileInfo(GetFileName() + GetFileExtension(), stream.ToArray());
				responseFile.AsAttachment = IsAsAttachment();
				AttachmentDocumentHandlerResponse result = new AttachmentDocumentHandlerResponse();
				result.ContentEncoding = Encoding.UTF8;
				result.ResponseFile = responseFile;
				result.AutodetectContentType = true;
				return result;
			}
		}
	}
	public class DownloadCurrentDocumentCommand : RichEditDownloadCommand {
		public DownloadCurrentDocumentCommand(RichEditWorkSession workSession, NameValueCollection parameters) : base(workSession, parameters) { }
		/// <summary>
		/// Default counts as enabled, and any other DocumentCapability value yields an empty
		/// download.
		/// </summary>
		protected override bool IsEnabled() {
			return BehaviorOptions.Download == DevExpress.XtraRichEdit.DocumentCapability.Default || BehaviorOptions.Download == DevExpress.XtraRichEdit.DocumentCapability.Enabled;
		}
		protected override string GetFileName() {
			// For example, a CurrentFileName of Report.docx gives Report, and Execute then appends
			// the requested format's extension, such as .rtf, to make Report.rtf. A null or empty
			// name falls back to Document1.
			string name = System.IO.Path.GetFileNameWithoutExtension(RichEdit.DocumentModel.DocumentSaveOptions.CurrentFileName);
			if(string.IsNullOrEmpty(name))
				name = "Document1";
			return name;
		}
		protected override bool IsAsAttachment() {
			return true;
		}
		protected override void FillStream(Stream stream) {
			RichEdit.SaveDocument(stream, GetDocumentFormat());
		}
	}
	public class PrintCurrentDocumentCommand : RichEditDownloadCommand {
		public PrintCurrentDocumentCommand(RichEditWorkSession workSession, NameValueCollection parameters) : base(workSession, parameters) { }
		protected override bool IsEnabled() {
			return BehaviorOptions.PrintingAllowed;
		}
		protected override string GetFileName() {
			return "Print";
		}
		/// <summary>
		/// Always returns .pdf, because FillStream exports PDF whatever documentFormat says. This
		/// override also means this command never calls GetDocumentFormat.
		/// </summary>
		protected override string GetFileExtension() {
			return ".pdf";
		}
		protected override bool IsAsAttachment() {
			// The PDF is not sent as an attachment, so the response marks it for display rather
			// than saving.
			return false;
		}
		protected override void FillStream(Stream stream) {
			DevExpress.XtraPrinting.PdfExportOptions options = new DevExpress.XtraPrinting.PdfExportOptions();
			// Asks the PDF viewer to open its print dialog when the file is opened.
			options.ShowPrintDialogOnOpen = true;
			// Turns field codes off on the document model before the export, so the PDF shows
			// field results. Nothing here restores the previous state afterwards.
			RichEdit.DocumentModel.ToggleAllFieldCodes(false);
			RichEdit.ExportToPdf(stream, options);
		}
	}
}
