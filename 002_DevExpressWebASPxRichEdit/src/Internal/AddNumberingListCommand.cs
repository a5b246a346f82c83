/*
 * Builds a NumberingList from parameters sent by the client and appends it to the document's
 * NumberingLists. The parameters carry the abstract list index, the list id and an array of level
 * tables. Each table either defines an override level with its own formatting or only references
 * the level at the same position, with restart data. The list reaches the model only after every
 * level has been set.
 */
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
using System.Collections;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region AddNumberingListCommand
	public class AddNumberingListCommand : WebRichEditUpdateModelCommandBase {
		public AddNumberingListCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.AddNumberingList; } }
		/// <summary>
		/// Both this and IsEnabled return true, so no range or state check stops the command.
		/// </summary>
		protected override bool CanModifyModel() {
			return true;
		}
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			NumberingList numberingList = new NumberingList(DocumentModel, new AbstractNumberingListIndex(JSONImportHelper.HtValue<int>(ServerParameters, JSONAddAbstractNumberingListCommandPropery.AbstractNumberingListIndex)));
			numberingList.SetId(JSONImportHelper.HtValue<int>(ServerParameters, JSONAddAbstractNumberingListCommandPropery.InnerId));
			var levels = JSONImportHelper.HtValue<ArrayList>(ServerParameters, JSONAddAbstractNumberingListCommandPropery.Levels);
			for(int i = 0; i < levels.Count; i++) {
				Hashtable tableLevel = (Hashtable)levels[i];
				// A table holding an InnerId entry becomes an override level and one without it
				// becomes a reference level, so the key's presence decides the branch.
				if(tableLevel[JSONImportHelper.StringKey(JSONAddAbstractNumberingListCommandPropery.InnerId)] != null) {
					OverrideListLevel level = new OverrideListLevel(DocumentModel);
					Hashtable pargrapchProperties = JSONImportHelper.HtValue<Hashtable>(tableLevel, JSONAddAbstractNumberingListCommandPropery.ParagraphProperties);
					Hashtable levelProperties = JSONImportHelper.HtValue<Hashtable>(tableLevel, JSONAddAbstractNumberingListCommandPropery.ListLevelProperties);
					Hashtable characterProperties = JSONImportHelper.HtValue<Hashtable>(tableLevel, JSONAddAbstractNumberingListCommandPropery.CharacterProperties);
					CharacterFormattingExporter.ApplyHashtableToCharacterProperties(level.CharacterProperties, characterProperties, WorkSession.FontInfoCache, DocumentModel);
					ListLevelPropertiesExporter.FromHashtable(levelProperties, level.ListLevelProperties);
					ParagraphFormattingExporter.ApplyHashtableToParagraphProperties(level.ParagraphProperties, pargrapchProperties);
					numberingList.SetLevel(i, level);
				}
				else { 
					// The array position is the level number: the third table yields level 2.
					NumberingListReferenceLevel refLevel = new NumberingListReferenceLevel(numberingList, i);
					refLevel.SetOverrideStart(JSONImportHelper.HtBool(tableLevel, JSONAddAbstractNumberingListCommandPropery.OverrideStart));
					refLevel.NewStart = JSONImportHelper.HtValue<int>(tableLevel, JSONAddAbstractNumberingListCommandPropery.NewStart);
					numberingList.SetLevel(i, refLevel);
				}
			}
			DocumentModel.NumberingLists.Add(numberingList);
		}
	}
	#endregion
}
