/*
 * Holds one client's session settings (work directory, read-only flag, behavior,
 * document-capability and spell-checker options) together with a set of loaded piece table ids.
 * The set is created once in the constructor, and this class never replaces it afterwards. Both
 * construction and Reset leave the set holding only the id 0.
 */
using System.Collections.Generic;
using DevExpress.Web.Internal;
using DevExpress.Web;
using DevExpress.Office.History;
using DevExpress.Office.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Services;
using DevExpress.XtraRichEdit.Layout;
using DevExpress.Web.Localization;
using DevExpress.Web.Internal.XmlProcessor;
using DevExpress.Office.Internal;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Services;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.Office.Export;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class WorkSessionClient {
		public string WorkDirectory;
		public bool ReadOnly;
		public ASPxRichEditBehaviorSettings RichEditBehaviorOptions;
		public XtraRichEdit.DocumentCapabilitiesOptions DocumentCapabilitiesOptions;
		public ASPxRichEditSpellCheckerSettings SpellCheckerOptions;
		public WorkSessionClient(string workDirectory, bool readOnly, ASPxRichEditBehaviorSettings behavior, XtraRichEdit.DocumentCapabilitiesOptions documentCapabilities, ASPxRichEditSpellCheckerSettings spellChecker) {
			this.WorkDirectory = workDirectory;
			this.ReadOnly = readOnly;
			this.RichEditBehaviorOptions = behavior;
			this.DocumentCapabilitiesOptions = documentCapabilities;
			this.SpellCheckerOptions = spellChecker;
			// The set must exist before Reset runs, because Reset clears and refills it.
			LoadedPieceTableIds = new HashSet<int>();
			Reset();
		}
		public HashSet<int> LoadedPieceTableIds { get; private set; }
		public void Reset() {
			// Clearing before adding means, for example, that {0, 3, 7} becomes {0}.
			LoadedPieceTableIds.Clear();
			LoadedPieceTableIds.Add(0);
		}
	}
}
