using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region AddAbstractNumberingListCommand
	public class AddAbstractNumberingListCommand : WebRichEditUpdateModelCommandBase {
		public AddAbstractNumberingListCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.AddAbstractNumberingList; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			AbstractNumberingList abstractNumberingList = new AbstractNumberingList(DocumentModel);
			abstractNumberingList.SetId(JSONImportHelper.HtValue<int>(ServerParameters, JSONAddAbstractNumberingListCommandPropery.InnerId));
			abstractNumberingList.Deleted = JSONImportHelper.HtBool(ServerParameters, JSONAddAbstractNumberingListCommandPropery.Deleted);
			
			var levels = JSONImportHelper.HtValue<ArrayList>(ServerParameters, JSONAddAbstractNumberingListCommandPropery.Levels);
			for(int i = 0; i < levels.Count; i++) {
				Hashtable tableLevel = (Hashtable)levels[i];
				ListLevel level = new ListLevel(DocumentModel);
				Hashtable pargrapchProperties = JSONImportHelper.HtValue<Hashtable>(tableLevel, JSONAddAbstractNumberingListCommandPropery.ParagraphProperties);
				Hashtable levelProperties = JSONImportHelper.HtValue<Hashtable>(tableLevel, JSONAddAbstractNumberingListCommandPropery.ListLevelProperties);
				Hashtable characterProperties = JSONImportHelper.HtValue<Hashtable>(tableLevel, JSONAddAbstractNumberingListCommandPropery.CharacterProperties);
				CharacterFormattingExporter.ApplyHashtableToCharacterProperties(level.CharacterProperties, characterProperties, WorkSession.FontInfoCache, DocumentModel);
				ListLevelPropertiesExporter.FromHashtable(levelProperties, level.ListLevelProperties);
				ParagraphFormattingExporter.ApplyHashtableToParagraphProperties(level.ParagraphProperties, pargrapchProperties);
				abstractNumberingList.SetLevel(i, level);
			}
			DocumentModel.AbstractNumberingLists.Add(abstractNumberingList);
		}
#if !SL
		protected override bool IsValidOperation() {
			return Manager.Client.DocumentCapabilitiesOptions.Numbering.BulletedAllowed || Manager.Client.DocumentCapabilitiesOptions.Numbering.MultiLevelAllowed || Manager.Client.DocumentCapabilitiesOptions.Numbering.SimpleAllowed;
		}
#endif
		protected override bool CanModifyModel() {
			return true;
		}
	}
	#endregion
}
