// Stand-in for the rich-edit engine's option classes (continued): whether a capability lets the user do a thing;
// Default and Enabled allow it, Disabled and Hidden do not.
namespace DevExpress.XtraRichEdit {
	public static class DocumentCapabilityExtensions {
		public static bool IsAllowed(this DocumentCapability capability) {
			return capability == DocumentCapability.Default || capability == DocumentCapability.Enabled;
		}
	}
	public partial class NumberingOptions {
		public bool BulletedAllowed { get { return Bulleted.IsAllowed(); } }
		public bool MultiLevelAllowed { get { return MultiLevel.IsAllowed(); } }
		public bool SimpleAllowed { get { return Simple.IsAllowed(); } }
	}
	public partial class DocumentCapabilitiesOptions {
		public bool BookmarksAllowed { get { return Bookmarks.IsAllowed(); } }
		public bool CharacterFormattingAllowed { get { return CharacterFormatting.IsAllowed(); } }
		public bool CharacterStyleAllowed { get { return CharacterStyle.IsAllowed(); } }
		public bool FloatingObjectsAllowed { get { return FloatingObjects.IsAllowed(); } }
		public bool HeadersFootersAllowed { get { return HeadersFooters.IsAllowed(); } }
		public bool InlinePicturesAllowed { get { return InlinePictures.IsAllowed(); } }
		public bool ParagraphStyleAllowed { get { return ParagraphStyle.IsAllowed(); } }
		public bool SectionsAllowed { get { return Sections.IsAllowed(); } }
		public bool TablesAllowed { get { return Tables.IsAllowed(); } }
	}
	public partial class RichEditBehaviorOptions {
		public bool PrintingAllowed { get { return Printing.IsAllowed(); } }
	}
}
