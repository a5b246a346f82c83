/*
 * Server commands that set which header or footer index a section uses for a given header/footer
 * type, plus the base for creating headers. ChangeHeaderFooterIndexCommandBase reads the section
 * index, the type and the new index from ServerParameters. It then calls SetObjectIndex on the
 * container chosen by the subclass. ChangeHeaderIndexCommand and ChangeFooterIndexCommand supply
 * the section's Headers or Footers and the matching index struct. The create commands are enabled
 * under the same document options but skip the section edit check.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Commands.Internal;
using DevExpress.XtraRichEdit.Model;
using System.Collections;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>
	/// TIndex is a typed index struct. CreateIndex wraps the raw int from the client so that
	/// SetObjectIndex receives the index type its container expects.
	/// </summary>
	public abstract class ChangeHeaderFooterIndexCommandBase<TObject, TIndex> : WebRichEditUpdateModelCommandBase
		where TObject : SectionHeaderFooterBase
		where TIndex : struct, IConvertToInt<TIndex>
	{
		public ChangeHeaderFooterIndexCommandBase(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		/// <summary>
		/// GetSection caches nothing, so the section is looked up again here after CanModifyModel
		/// has already done so. Both lookups read the same SectionIndex parameter.
		/// </summary>
		protected override void PerformModifyModel() {
			int index = JSONImportHelper.HtValue<int>(ServerParameters, JSONChangeHeaderFooterIndexCommandBase.NewObjectIndex);
			GetContainer(GetSection()).SetObjectIndex(JSONImportHelper.HtValue<HeaderFooterType>(ServerParameters, JSONChangeHeaderFooterIndexCommandBase.Type), CreateIndex(index));
		}
		/// <summary>
		/// Enabled only when the client's document capability options allow both sections and
		/// headers/footers.
		/// </summary>
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.SectionsAllowed && Client.DocumentCapabilitiesOptions.HeadersFootersAllowed;
		}
		protected override bool CanModifyModel() {
			return DocumentModel.CanEditSection(GetSection());
		}
		/// <summary>
		/// Wraps the raw int parameter in a SectionIndex before indexing DocumentModel.Sections.
		/// </summary>
		Section GetSection() {
			SectionIndex sectionIndex = new SectionIndex(JSONImportHelper.HtValue<int>(ServerParameters, JSONChangeHeaderFooterIndexCommandBase.SectionIndex));
			return DocumentModel.Sections[sectionIndex];
		}
		protected abstract SectionHeadersFooters<TObject, TIndex> GetContainer(Section section);
		protected abstract TIndex CreateIndex(int index);
	}
}
#region ChangeHeaderFooterIndexCommand
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class ChangeHeaderIndexCommand : ChangeHeaderFooterIndexCommandBase<SectionHeader, HeaderIndex> {
		public override CommandType Type { get { return CommandType.ChangeHeaderIndex; } }
		public ChangeHeaderIndexCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		protected override HeaderIndex CreateIndex(int index) {
			return new HeaderIndex(index);
		}
		protected override SectionHeadersFooters<SectionHeader, HeaderIndex> GetContainer(Section section) {
			return section.Headers;
		}
	}
	public class ChangeFooterIndexCommand : ChangeHeaderFooterIndexCommandBase<SectionFooter, FooterIndex> {
		public override CommandType Type { get { return CommandType.ChangeFooterIndex; } }
		public ChangeFooterIndexCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		protected override FooterIndex CreateIndex(int index) {
			return new FooterIndex(index);
		}
		protected override SectionHeadersFooters<SectionFooter, FooterIndex> GetContainer(Section section) {
			return section.Footers;
		}
	}
}
#endregion
#region CreateHeaderFooterCommandBase (abstract class)
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public abstract partial class CreateHeaderFooterCommandBase<TObject, TIndex> : WebRichEditUpdateModelCommandBase
		where TObject : SectionHeaderFooterBase
		where TIndex : struct, IConvertToInt<TIndex>
	{
		public CreateHeaderFooterCommandBase(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.SectionsAllowed && Client.DocumentCapabilitiesOptions.HeadersFootersAllowed;
		}
		/// <summary>
		/// Always allows the change. The index-changing commands, by contrast, ask
		/// DocumentModel.CanEditSection first.
		/// </summary>
		protected override bool CanModifyModel() {
			return true;
		}
		protected abstract TObject CreateEmptyObjectCore(HeaderFooterType type);
		protected abstract HeaderFooterCollectionBase<TObject, TIndex> GetContainer();
	}
}
#endregion
#region CreateHeaderCommand
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class CreateHeaderCommand : CreateHeaderFooterCommandBase<SectionHeader, HeaderIndex> {
		public override CommandType Type { get { return CommandType.CreateHeader; } }
		public CreateHeaderCommand(CommandManager commandManager, System.Collections.Hashtable parameters)
			: base(commandManager, parameters) {
		}
		/// <summary>
		/// Returns the document-wide Headers collection, not the Headers of one section as
		/// ChangeHeaderIndexCommand does.
		/// </summary>
		protected override HeaderFooterCollectionBase<SectionHeader, HeaderIndex> GetContainer() {
			return DocumentModel.Headers;
		}
		/// <summary>
		/// Creates a header of the requested type bound to this DocumentModel. Nothing in this
		/// method adds it to a collection.
		/// </summary>
		protected override SectionHeader CreateEmptyObjectCore(HeaderFooterType type) {
			return new SectionHeader(DocumentModel, type);
		}
	}
}
#endregion
