/*
 * Commands that change numbering lists. Each one reads from the request either a state [list
 * index, is abstract, level index, value] or a bare index. Each refuses while document protection
 * is on, and otherwise changes one level or one list of the document model. The three
 * level-formatting commands share ListLevelCommandBase, which finds the level and passes the value
 * table to an exporter for character, paragraph or list level properties.
 * ChangeIOverrideListLevelCommand sets a numbering list level's restart, and the delete commands
 * remove the last numbering list or flag an abstract list.
 */
using System;
using System.Collections;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.XtraRichEdit.Model;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	/// <summary>A level of a numbering list or of an abstract numbering list and a value: [list index, is abstract, level index, value].</summary>
	public class ListLevelState : ICommandState {
		public int NumberingListIndex { get; private set; }
		public bool IsAbstractNumberingList { get; private set; }
		public int ListLevelIndex { get; private set; }
		public object Value { get; private set; }
		/// <summary>
		/// Elements are read by position, so a list with fewer than four elements throws. Value
		/// stays an object, and the commands cast it to a Hashtable.
		/// </summary>
		public void Load(ArrayList state) {
			NumberingListIndex = Convert.ToInt32(state[0]);
			IsAbstractNumberingList = Convert.ToBoolean(state[1]);
			ListLevelIndex = Convert.ToInt32(state[2]);
			Value = state[3];
		}
	}
	#region ListLevelCommandBase
	/// <summary>
	/// Changes a list level's formatting: an abstract list's own level, or the level a numbering list overrides
	/// (else the abstract list's level it refers to).
	/// </summary>
	public abstract class ListLevelCommandBase : WebRichEditStateBasedCommand<ListLevelState> {
		protected ListLevelCommandBase(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		protected override bool IsEnabled() {
			return true;
		}
		/// <summary>
		/// With protection on, every state of the request is refused, whatever the level.
		/// </summary>
		protected override bool CanModifyModel(ListLevelState stateObject) {
			return !DocumentModel.IsDocumentProtectionEnabled;
		}
		protected override void PerformModifyModelCore(ListLevelState stateObject) {
			// The value has to be a JSON object; any other value fails the cast with
			// InvalidCastException.
			ModifyListLevel(GetListLevel(stateObject), (Hashtable)stateObject.Value);
		}
		protected abstract void ModifyListLevel(ListLevel level, Hashtable value);
		/// <summary>
		/// An abstract list's level is taken directly. For a numbering list, a level that is a
		/// ListLevel (an override) is changed itself. Any other level falls through to the
		/// same-index level of the abstract list that the numbering list refers to. For example,
		/// with numbering list 2 referring to abstract list 0 and level 1 not a ListLevel, the
		/// change lands on abstract list 0, level 1.
		/// </summary>
		ListLevel GetListLevel(ListLevelState stateObject) {
			if(stateObject.IsAbstractNumberingList)
				return DocumentModel.AbstractNumberingLists[stateObject.NumberingListIndex].Levels[stateObject.ListLevelIndex];
			NumberingList list = DocumentModel.NumberingLists[stateObject.NumberingListIndex];
			ListLevel level = list.Levels[stateObject.ListLevelIndex] as ListLevel;
			return level ?? DocumentModel.AbstractNumberingLists[list.AbstractNumberingListIndex].Levels[stateObject.ListLevelIndex];
		}
	}
	#endregion
	public class ChangeListLevelCharacterPropertiesCommand : ListLevelCommandBase {
		public ChangeListLevelCharacterPropertiesCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ChangeListLevelCharacterProperties; } }
		protected override void ModifyListLevel(ListLevel level, Hashtable value) {
			// The table's keys follow the character formatting export, and the session's font
			// cache goes along with the model.
			CharacterFormattingExporter.ApplyHashtableToCharacterProperties(level.CharacterProperties, value, WorkSession.FontInfoCache, DocumentModel);
		}
	}
	public class ChangeListLevelParagraphPropertiesCommand : ListLevelCommandBase {
		public ChangeListLevelParagraphPropertiesCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ChangeListLevelParagraphProperties; } }
		protected override void ModifyListLevel(ListLevel level, Hashtable value) {
			ParagraphFormattingExporter.ApplyHashtableToParagraphProperties(level.ParagraphProperties, value);
		}
	}
	public class ChangeListLevelPropertiesCommand : ListLevelCommandBase {
		public ChangeListLevelPropertiesCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ChangeListLevelProperties; } }
		protected override void ModifyListLevel(ListLevel level, Hashtable value) {
			// The table is written into the level's own ListLevelProperties object.
			ListLevelPropertiesExporter.FromHashtable(value, level.ListLevelProperties);
		}
	}
	#region ChangeIOverrideListLevelCommand
	/// <summary>Sets whether a numbering list's level restarts its numbering, and the number it starts from.</summary>
	public class ChangeIOverrideListLevelCommand : WebRichEditStateBasedCommand<ListLevelState> {
		public ChangeIOverrideListLevelCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.ChangeIOverrideListLevel; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override bool CanModifyModel(ListLevelState stateObject) {
			return !DocumentModel.IsDocumentProtectionEnabled;
		}
		protected override void PerformModifyModelCore(ListLevelState stateObject) {
			Hashtable value = (Hashtable)stateObject.Value;
			// The level always comes from NumberingLists, even when the state's
			// IsAbstractNumberingList flag is true.
			IOverrideListLevel level = DocumentModel.NumberingLists[stateObject.NumberingListIndex].Levels[stateObject.ListLevelIndex];
			// NewStart is stored even when overrideStart is false.
			level.NewStart = JSONImportHelper.HtValue<int>(value, JSONIOverrideListLevelProperty.NewStart);
			bool overrideStart = JSONImportHelper.HtBool(value, JSONIOverrideListLevelProperty.OverrideStart);
			// A reference level takes the flag through SetOverrideStart. Any other level is cast
			// to OverrideListLevel, and a level of a different type throws.
			NumberingListReferenceLevel referenceLevel = level as NumberingListReferenceLevel;
			if(referenceLevel != null)
				referenceLevel.SetOverrideStart(overrideStart);
			else
				((OverrideListLevel)level).OverrideStart = overrideStart;
		}
	}
	#endregion
	#region DeleteNumberingListCommand, DeleteAbstractNumberingListCommand
	/// <summary>Takes back the numbering list added last (the client's undo of AddNumberingListCommand).</summary>
	public class DeleteNumberingListCommand : WebRichEditUpdateModelCommandBase {
		public DeleteNumberingListCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.DeleteNumberingList; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override bool CanModifyModel() {
			// Only the last list may go. For example, with five lists, index 4 passes and index 2
			// is refused, so the indices of the remaining lists never shift.
			return !DocumentModel.IsDocumentProtectionEnabled && GetIndex() == DocumentModel.NumberingLists.Count - 1;
		}
		protected override void PerformModifyModel() {
			DocumentModel.NumberingLists.RemoveAt(GetIndex());
		}
		int GetIndex() {
			return JSONImportHelper.HtValue<int>(ServerParameters, JSONDeleteAbstractNumberingListCommandProperty.Index);
		}
	}
	/// <summary>Marks the abstract numbering list deleted; the numbering lists that refer to it keep their index.</summary>
	public class DeleteAbstractNumberingListCommand : WebRichEditUpdateModelCommandBase {
		public DeleteAbstractNumberingListCommand(CommandManager commandManager, Hashtable parameters) : base(commandManager, parameters) { }
		public override CommandType Type { get { return CommandType.DeleteAbstractNumberingList; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override bool CanModifyModel() {
			return !DocumentModel.IsDocumentProtectionEnabled;
		}
		protected override void PerformModifyModel() {
			// The list stays in the collection and is only flagged Deleted, so no index moves. An
			// index out of range throws.
			DocumentModel.AbstractNumberingLists[JSONImportHelper.HtValue<int>(ServerParameters, JSONDeleteAbstractNumberingListCommandProperty.Index)].Deleted = true;
		}
	}
	#endregion
}
