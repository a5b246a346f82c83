// Stand-in for the vendor web library's own localizer (texts its controls share): the ids 002 asks for, with
// English texts written for this stand-in, since the library's own texts cannot be had.
using System.Collections.Generic;

namespace DevExpress.Web.Localization {
	public enum ASPxperienceStringId {
		DocumentMergeAllDataSourceRecordsIsChecked
	}
	public static class ASPxperienceLocalizer {
		static readonly Dictionary<ASPxperienceStringId, string> Texts = new Dictionary<ASPxperienceStringId, string> {
			{ ASPxperienceStringId.DocumentMergeAllDataSourceRecordsIsChecked, "All data source records are checked." }
		};
		public static string GetString(ASPxperienceStringId id) {
			return Texts[id];
		}
	}
}
