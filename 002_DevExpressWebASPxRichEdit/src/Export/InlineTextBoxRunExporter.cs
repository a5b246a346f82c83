using System;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// Tags inline text-box runs with their own run type for the base run exporter.
	/// </summary>
	public class InlineTextBoxRunExporter : RunBaseExporter {
		protected override WebRunType Type { get { return WebRunType.InlineTextBoxRun; } }
		public void AdditionalInitialize(InlinePictureRun source) {
			throw new Exception();
		}
	}
}
