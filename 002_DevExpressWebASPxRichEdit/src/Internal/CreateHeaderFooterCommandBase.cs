using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public abstract partial class CreateHeaderFooterCommandBase<TObject, TIndex> {
		/// <summary>
		/// Adds an empty header or footer of the requested type to the document's collection; a section
		/// refers to it once ChangeHeaderIndexCommand or ChangeFooterIndexCommand sets its index.
		/// </summary>
		protected override void PerformModifyModel() {
			HeaderFooterType type = JSONImportHelper.HtValue<HeaderFooterType>(ServerParameters, JSONCreateHeaderFooterCommandBaseProperty.Type);
			GetContainer().Add(CreateEmptyObjectCore(type));
		}
	}
	public class CreateFooterCommand : CreateHeaderFooterCommandBase<SectionFooter, FooterIndex> {
		public override CommandType Type { get { return CommandType.CreateFooter; } }
		public CreateFooterCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		protected override HeaderFooterCollectionBase<SectionFooter, FooterIndex> GetContainer() {
			return DocumentModel.Footers;
		}
		protected override SectionFooter CreateEmptyObjectCore(HeaderFooterType type) {
			return new SectionFooter(DocumentModel, type);
		}
	}
}
