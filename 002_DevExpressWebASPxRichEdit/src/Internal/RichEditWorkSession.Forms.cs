namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// What the open-file dialog uses of the work session: the path of the document it holds; empty for a new
	/// document.
	/// </summary>
	public partial class RichEditWorkSession {
		public string CurrentFileName { get; set; } = string.Empty;
	}
}
