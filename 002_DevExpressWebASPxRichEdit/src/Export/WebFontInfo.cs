/*
 * Describes a font offered to the web client: its name, the CSS font-family text used to render
 * it, and whether it can be set.
 */
namespace DevExpress.Web.ASPxRichEdit.Export {
	using System.Collections;
	using System.Drawing;
	using System.Text.RegularExpressions;
	public class WebFontInfo {
		/// <summary>
		/// Matches text that starts with word characters followed by whitespace, so "Times New
		/// Roman" matches and "Arial" does not.
		/// </summary>
		static Regex HasWhitespaces = new Regex(@"^\w+\s");
		#region Properties
		public string Name { get; private set; }
		public string CssString { get; set; }
		public bool CanBeSet { get; set; }
		#endregion
		public WebFontInfo(string name, bool canBeSet) : this(name, canBeSet, string.Format("'{0}', '{1}'", name, "Microsoft Sans Serif")) { }
		public WebFontInfo(string name, bool canBeSet, string cssString) {
			Name = name;
			if(string.IsNullOrEmpty(cssString)) {
				// Without a CSS string, the family name comes from a 12 px GDI+ Font, and
				// multi-word names are quoted, for example "'Times New Roman'".
				cssString = new Font(name, 12, FontStyle.Regular, GraphicsUnit.Pixel).Name;
				cssString = HasWhitespaces.IsMatch(cssString) ? string.Format("'{0}'", cssString) : cssString;
			}
			CssString = cssString;
			CanBeSet = canBeSet;
		}
		public Hashtable ToHashtable() {
			Hashtable result = new Hashtable();
			FontInfoExporter.FillHashtable(result, Name, CanBeSet, CssString);
			return result;
		}
		#region object
		public override bool Equals(object obj) {
			WebFontInfo info = obj as WebFontInfo;
			if(info == null) return false;
			// Equality and the hash use only Name, so two entries that differ only in CssString or
			// CanBeSet count as duplicates.
			return info.Name == this.Name;
		}
		public override int GetHashCode() {
			return this.Name.GetHashCode();
		}
		#endregion
	}
}
