// Stand-in for the rich-edit engine's localizer (its translated texts are the engine's and cannot be had):
// the default text of an id is made from the id's name, its kind prefix (MenuCmd_, Ribbon, RibbonCaption_,
// RibbonStringId_, ...) dropped and the words split ("RibbonLineSpacingDouble" is "Line Spacing Double"); a
// description id ("...Description", "..._Description", "RibbonDescription_...") gets its words followed by a
// full stop; a format id ("...FormatString") puts its argument before the words ("{0} Linked Character Style").
using System;
using System.Text;
using DevExpress.Utils.Localization;
using DevExpress.Utils.Localization.Internal;

namespace DevExpress.XtraRichEdit.Localization {
	public class XtraRichEditLocalizer : XtraLocalizer<XtraRichEditStringId> {
		static readonly string[] prefixes = { "MenuCmd_", "RibbonStringId_", "RibbonCaption_", "RibbonDescription_", "Ribbon", "Caption_" };
		static XtraRichEditLocalizer() {
			SetActiveLocalizerProvider(new ActiveLocalizerProvider<XtraRichEditStringId>(new XtraRichEditLocalizer()));
		}
		public static string GetString(XtraRichEditStringId id) {
			return Active.GetLocalizedString(id);
		}
		public override XtraLocalizer<XtraRichEditStringId> CreateResXLocalizer() {
			return new XtraRichEditLocalizer();
		}
		protected override void PopulateStringTable() {
			foreach(XtraRichEditStringId id in Enum.GetValues(typeof(XtraRichEditStringId)))
				AddString(id, TextFromName(id.ToString()));
		}
		static string TextFromName(string name) {
			if(name.EndsWith("FormatString", StringComparison.Ordinal))
				return "{0} " + TextFromName(name.Substring(0, name.Length - "FormatString".Length));
			bool description = name.StartsWith("RibbonDescription_", StringComparison.Ordinal);
			foreach(string prefix in prefixes)
				if(name.StartsWith(prefix, StringComparison.Ordinal)) {
					name = name.Substring(prefix.Length);
					break;
				}
			if(name.EndsWith("Description", StringComparison.Ordinal)) {
				description = true;
				name = name.Substring(0, name.Length - "Description".Length);
			}
			StringBuilder text = new StringBuilder();
			for(int i = 0; i < name.Length; i++) {
				char c = name[i];
				if(c == '_') {
					if(text.Length > 0 && text[text.Length - 1] != ' ')
						text.Append(' ');
					continue;
				}
				if(char.IsUpper(c) && i > 0 && char.IsLower(name[i - 1]))
					text.Append(' ');
				text.Append(c);
			}
			string result = text.ToString().Trim();
			return description ? result + "." : result;
		}
	}
}
