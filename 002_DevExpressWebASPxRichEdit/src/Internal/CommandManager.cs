using System.Collections.Generic;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// Runs a client's commands against its work session; the export of a partly loaded document reads the
	/// session's list templates through it. The command execution joins with the callback commands.
	/// </summary>
	public partial class CommandManager {
		public CommandManager(RichEditWorkSession workSession) {
			WorkSession = workSession;
		}
		public RichEditWorkSession WorkSession { get; private set; }
	}
	/// <summary>
	/// A document open in the editor, with what its clients share.
	/// </summary>
	public partial class RichEditWorkSession {
		readonly List<AbstractNumberingList> numberingListTemplates = new List<AbstractNumberingList>();
		/// <summary>The numbering lists the client offers to apply.</summary>
		public List<AbstractNumberingList> NumberingListTemplates { get { return numberingListTemplates; } }
	}
}
