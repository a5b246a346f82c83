// Stand-in for the rich-edit engine's merge field name: a data field's name and the name shown for it.
namespace DevExpress.XtraRichEdit.API.Native {
	public class MergeFieldName {
		public MergeFieldName(string name, string displayName) {
			Name = name;
			DisplayName = displayName;
		}
		public string Name { get; private set; }
		public string DisplayName { get; private set; }
	}
}
