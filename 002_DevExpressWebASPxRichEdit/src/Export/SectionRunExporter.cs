namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// Gives section runs their own run type for the base exporter.
	/// </summary>
	public class SectionRunExporter : RunBaseExporter {
		protected override WebRunType Type { get { return WebRunType.SectionRun; } }
	}
}
