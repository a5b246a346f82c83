using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.Internal;
using DevExpress.Web.Office.Internal;
using DevExpress.XtraRichEdit.Model;

[assembly: DevExpress.Web.ASPxRichEdit.Internal.RichEditWorkSessionRegistration]

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// Runs a client's commands against its work session; the export of a partly loaded document reads the
	/// session's list templates through it.
	/// </summary>
	public partial class CommandManager {
		/// <summary>The request field that holds the commands, a JSON array of command objects.</summary>
		public const string CommandsParameterName = "commands";
		public CommandManager(RichEditWorkSession workSession) {
			WorkSession = workSession;
		}
		public CommandManager(RichEditWorkSession workSession, Guid clientGuid, ASPxRichEdit control)
			: this(workSession) {
			Client = workSession.GetClient(clientGuid) ?? workSession.AddClient(clientGuid, control);
		}
		public RichEditWorkSession WorkSession { get; private set; }
		public WorkSessionClient Client { get; private set; }
		/// <summary>
		/// Runs the request's commands in order through CommandFactory and answers with their results. An
		/// exception of a command (a refused edit raises AuthenticationException) ends the request.
		/// </summary>
		public DocumentHandlerResponse ExecuteCommands(NameValueCollection parameters) {
			ArrayList commands = HtmlConvertor.FromJSON<ArrayList>(parameters[CommandsParameterName]);
			Hashtable result = ExecuteCommands(commands);
			DocumentHandlerResponse response = new DocumentHandlerResponse();
			response.ContentType = "application/json";
			response.ContentEncoding = Encoding.UTF8;
			response.ResponseResult = HtmlConvertor.ToJSON(result);
			return response;
		}
		public Hashtable ExecuteCommands(ArrayList commands) {
			ArrayList results = new ArrayList();
			foreach(Hashtable parameters in commands) {
				WebRichEditCommand command = CommandFactory.Create(this, parameters);
				results.Add(command.Execute());
			}
			Hashtable result = new Hashtable();
			ExportHelper.HtAdd<int>(result, JSONResponceLevelProperty.ErrorCode, 0);
			ExportHelper.HtAdd<ArrayList>(result, JSONResponceLevelProperty.CommandsResults, results);
			return result;
		}
	}
	/// <summary>
	/// A document open in the editor, with what its clients share: the document server holding the model, the
	/// font cache, the clients by their GUID.
	/// </summary>
	public partial class RichEditWorkSession {
		readonly List<AbstractNumberingList> numberingListTemplates = new List<AbstractNumberingList>();
		readonly Dictionary<Guid, WorkSessionClient> clients = new Dictionary<Guid, WorkSessionClient>();
		ASPxInternalRichEditDocumentServer richEdit;
		public RichEditWorkSession() {
			FontInfoCache = new WebFontInfoCache();
		}
		/// <summary>The numbering lists the client offers to apply.</summary>
		public List<AbstractNumberingList> NumberingListTemplates { get { return numberingListTemplates; } }
		public ASPxInternalRichEditDocumentServer RichEdit {
			get {
				if(richEdit == null)
					richEdit = new ASPxInternalRichEditDocumentServer();
				return richEdit;
			}
		}
		public WebFontInfoCache FontInfoCache { get; private set; }
		/// <summary>The image cache key of the picture shown for an image that cannot be loaded.</summary>
		public int EmptyImageCacheID { get; set; }
		public WorkSessionClient GetClient(Guid clientGuid) {
			WorkSessionClient client;
			return clients.TryGetValue(clientGuid, out client) ? client : null;
		}
		/// <summary>A client of the control: its work directory, read-only state and settings.</summary>
		public WorkSessionClient AddClient(Guid clientGuid, ASPxRichEdit control) {
			WorkSessionClient client = new WorkSessionClient(control.GetWorkDirectory(), control.ReadOnly, control.Settings.Behavior, control.Settings.DocumentCapabilities, control.SettingsSpellChecker);
			clients[clientGuid] = client;
			return client;
		}
		public static void RegisterInFactory() {
			WorkSessionFactory.Register(typeof(RichEditWorkSession), () => new RichEditWorkSession());
		}
	}
}
