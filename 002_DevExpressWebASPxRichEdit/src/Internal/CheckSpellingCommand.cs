/*
 * Spell-checks text intervals sent by the client. Runs only when the spell checker is enabled. One
 * controller, built from the client's spell checker options and the custom dictionary GUID, checks
 * each interval's restored text. The result is one entry per interval, in request order, holding
 * its start, end and errors.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using System;
using System.Collections;
using System.Collections.Generic;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region CheckSpellingCommand
	public class CheckSpellingCommand : WebRichEditCommand {
		public CheckSpellingCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters, null) {
		}
		public override CommandType Type { get { return CommandType.CheckSpelling; } }
		protected override bool IsEnabled() { return Manager.Client.SpellCheckerOptions.Enabled; }
		protected override void ExecuteInternal(Hashtable commandResult, Hashtable serverParamsResult) {
			// Guid.Parse throws a FormatException if the dictionary identifier is not a valid
			// GUID.
			Guid spellCheckerID = Guid.Parse(JSONImportHelper.HtString(ServerParameters, JSONCheckSpellingCommand.CustomDictionaryGuid, true));
			RichEditSpellCheckerController controller = new RichEditSpellCheckerController(this.Manager.Client.SpellCheckerOptions, spellCheckerID);
			ArrayList intervalsToCheck = JSONImportHelper.HtValue<ArrayList>(ServerParameters, JSONCheckSpellingCommand.IntervalsToCheck);
			List<Hashtable> spellCheckResult = new List<Hashtable>();
			foreach(Hashtable interval in intervalsToCheck) {
				// The request text is restored by ExportHelper before checking, so the checker
				// sees the restored form rather than the raw request string.
				string textToCheck = ExportHelper.RestoreTextFromRequest(JSONImportHelper.HtString(interval, JSONCheckSpellingCommand.TextToCheck, true));
				List<Hashtable> spellingErrors = controller.CheckSpelling(textToCheck);
				Hashtable checkedInterval = new Hashtable();
				// Echoing the interval bounds lets the client match each error list to the range
				// it sent.
				checkedInterval.HtCopyFrom<int>(interval, JSONCheckSpellingCommand.StartPosition);
				checkedInterval.HtCopyFrom<int>(interval, JSONCheckSpellingCommand.EndPosition);
				checkedInterval.HtAdd(JSONCheckSpellingCommand.SpellingErrors, spellingErrors.ToArray());
				spellCheckResult.Add(checkedInterval);
			}
			serverParamsResult.HtAdd(JSONCheckSpellingCommand.CheckedIntervals, spellCheckResult.ToArray());
			// The controller serves every interval and is disposed after the result is stored.
			controller.Dispose();
		}
	}
	#endregion
}
