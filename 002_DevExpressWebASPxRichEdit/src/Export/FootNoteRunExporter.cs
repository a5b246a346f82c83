namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// Gives foot-note runs their own run type for the base exporter.
	/// </summary>
	public class FootNoteRunExporter : RunBaseExporter {
		protected override WebRunType Type { get { return WebRunType.FootNoteRun; } }
	}
}
