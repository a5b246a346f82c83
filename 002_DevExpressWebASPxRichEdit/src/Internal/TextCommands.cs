/*
 * Carries out the client's text, paragraph, section, field and picture edits on the server's
 * document model. A plain command reads its arguments from ServerParameters through
 * JSONImportHelper, most check in CanModifyModel that the range is editable, and
 * PerformModifyModel changes the PieceTable. State-based commands instead hand each interval to a
 * modifier built for the property the client named. Changes to a single property reuse the
 * exporters: the current formatting is exported to a hashtable, ClientPropertyHelper sets one key
 * and its use-value bit, and the table is applied back so every other setting keeps its value.
 * Field updates calculate only DATE and TIME codes and replace the field's result text.
 */
using System;
using System.Collections;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public enum JSONStyleLinkCommandBaseProperty {
		StyleName
	}
	/// <summary>
	/// A property change the client sends as one key: the exported table of the formatting, as the client
	/// would send it back (keys as number strings), with that key set and its flag added to the use-value mask.
	/// </summary>
	public static class ClientPropertyHelper {
		/// <summary>
		/// Exporters produce the formatting as a hashtable, while the importers read the form the
		/// client sends. Serializing to JSON and parsing back turns the exported table into that
		/// form, so one changed key can be imported together with the unchanged rest.
		/// </summary>
		public static Hashtable ToClientHashtable(Hashtable exported) {
			return HtmlConvertor.FromJSON<Hashtable>(HtmlConvertor.ToJSON(exported));
		}
		/// <summary>
		/// Example: with a stored use mask of 5 (0b101) and a flag of 2, useValue true stores 7 and
		/// false stores 5; with a flag of 4, false stores 1. A missing mask key converts to 0, so
		/// the result is then just the flag or 0.
		/// </summary>
		public static Hashtable WithProperty<TMask>(Hashtable exported, object property, object value, object useValueKey, TMask flag, bool useValue) where TMask : struct {
			Hashtable result = ToClientHashtable(exported);
			result[JSONImportHelper.StringKey(property)] = value;
			int mask = Convert.ToInt32(result[JSONImportHelper.StringKey(useValueKey)]);
			int flagValue = Convert.ToInt32(flag);
			result[JSONImportHelper.StringKey(useValueKey)] = useValue ? mask | flagValue : mask & ~flagValue;
			return result;
		}
		/// <summary>The mask flag "Use" + name, none for a name without one.</summary>
		public static TMask GetFlag<TMask>(string name) where TMask : struct {
			TMask flag;
			// Example: "Alignment" gives UseAlignment when the mask enum has that member.
			// Otherwise the result is default(TMask), the zero value, and a zero flag changes no
			// bit in WithProperty.
			return Enum.TryParse("Use" + name, out flag) ? flag : default(TMask);
		}
	}
	#region DeleteRunsCommand
	/// <summary>
	/// Removes the characters of the range the client sent, with no capability check beyond
	/// editability.
	/// </summary>
	public class DeleteRunsCommand : WebRichEditUpdateModelCommandBase {
		public DeleteRunsCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.DeleteRuns; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			// Deletes Length characters starting at Position; CanModifyModel checks exactly the
			// same range.
			PieceTable.DeleteContent(GetPosition(), GetLength());
		}
		protected override bool CanModifyModel() {
			return PieceTable.CanEditRange(GetPosition(), GetLength());
		}
		DocumentLogPosition GetPosition() {
			return new DocumentLogPosition(JSONImportHelper.HtValue<int>(ServerParameters, JSONDeleteRunsCommandProperty.Position));
		}
		int GetLength() {
			return JSONImportHelper.HtValue<int>(ServerParameters, JSONDeleteRunsCommandProperty.Length);
		}
	}
	#endregion
	#region InsertTextCommand
	/// <summary>
	/// Inserts the typed text as a run at the position, with the character style and properties sent, else the
	/// formatting of the run it goes before.
	/// </summary>
	public class InsertTextCommand : WebRichEditUpdateModelCommandBase {
		public InsertTextCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.InsertSimpleRun; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			// A missing or empty text still goes to InsertText below; the method only skips the
			// formatting steps for it.
			string text = JSONImportHelper.HtString(ServerParameters, JSONInsertTextCommandProperty.Text, true);
			object runType = ServerParameters[JSONImportHelper.StringKey(JSONInsertTextCommandProperty.RunType)];
			// Without a RunType the text becomes a plain text run. Otherwise the number sent picks
			// a field-mark or layout-dependent run through CreateRun.
			PieceTable.InsertText(GetPosition(), text, paragraph => CreateRun(runType == null ? WebRunType.TextRun : (WebRunType)runType, paragraph));
			// With no text there is nothing to format, so the character properties and style sent
			// are ignored.
			if(string.IsNullOrEmpty(text))
				return;
			// The run is looked up at the insert position, where the new text begins. The
			// properties and style sent are applied to that one run only.
			TextRunBase run = PieceTable.Runs[PositionConverter.ToDocumentModelPosition(PieceTable, GetPosition()).RunIndex];
			Hashtable characterProperties = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONInsertTextCommandProperty.CharacterProperties);
			// Properties sent are applied before the style index is set. Without them, the run
			// keeps the formatting it got from InsertText.
			if(characterProperties != null)
				CharacterFormattingExporter.ApplyHashtableToCharacterProperties(run.CharacterProperties, characterProperties, WorkSession.FontInfoCache, DocumentModel);
			string styleName = JSONImportHelper.HtString(ServerParameters, JSONInsertTextCommandProperty.CharacterStyleName, true);
			// An empty name skips the lookup. A negative index, from an empty or unknown name,
			// leaves the run's style as it is.
			int styleIndex = string.IsNullOrEmpty(styleName) ? -1 : DocumentModel.CharacterStyles.GetStyleIndexByName(styleName);
			if(styleIndex >= 0)
				run.CharacterStyleIndex = styleIndex;
		}
		protected override bool CanModifyModel() {
			// A zero-length range: only the insert point itself must be editable.
			return PieceTable.CanEditRange(GetPosition(), 0);
		}
		DocumentLogPosition GetPosition() {
			return new DocumentLogPosition(JSONImportHelper.HtValue<int>(ServerParameters, JSONInsertTextCommandProperty.Position));
		}
		/// <summary>The client types a field's marks as runs of their own types; any other type is a text run.</summary>
		static TextRunBase CreateRun(WebRunType runType, Paragraph paragraph) {
			// Each field mark the client types is a run type of its own. Any value not listed,
			// including a plain text type, becomes a TextRun.
			switch(runType) {
				case WebRunType.FieldCodeStartRun: return new FieldCodeStartRun(paragraph);
				case WebRunType.FieldCodeEndRun: return new FieldCodeEndRun(paragraph);
				case WebRunType.FieldResultEndRun: return new FieldResultEndRun(paragraph);
				case WebRunType.LayoutDependentRun: return new LayoutDependentTextRun(paragraph);
				default: return new TextRun(paragraph);
			}
		}
	}
	#endregion
	#region ChangeTextBufferCommand
	/// <summary>
	/// Replaces the characters from the position with the text sent, of the same length (a change of case).
	/// </summary>
	public class ChangeTextBufferCommand : WebRichEditUpdateModelCommandBase {
		public ChangeTextBufferCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeTextBuffer; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			// The position and text are read again here, with the same keys that CanModifyModel
			// uses.
			PieceTable.ReplaceText(GetPosition(), GetText());
		}
		protected override bool CanModifyModel() {
			// The range checked is exactly as long as the text. Example: a 5-character text at
			// position 20 needs positions 20–24 to be editable.
			return PieceTable.CanEditRange(GetPosition(), GetText().Length);
		}
		DocumentLogPosition GetPosition() {
			// Reads the same position and text keys as InsertTextCommand.
			return new DocumentLogPosition(JSONImportHelper.HtValue<int>(ServerParameters, JSONInsertTextCommandProperty.Position));
		}
		string GetText() {
			return JSONImportHelper.HtString(ServerParameters, JSONInsertTextCommandProperty.Text, true);
		}
	}
	#endregion
	#region ChangeCharacterFormattingCommand
	/// <summary>
	/// Sets one character property over each interval, through the property's WebCharacterPropertiesModifier.
	/// </summary>
	public class ChangeCharacterFormattingCommand : WebRichEditPropertyStateBasedCommand<IntervalCommandState, JSONCharacterFormattingProperty> {
		public ChangeCharacterFormattingCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeCharacterProperty; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override bool IsValidOperation() {
			return Client.DocumentCapabilitiesOptions.CharacterFormattingAllowed;
		}
		protected override IModelModifier<IntervalCommandState> CreateModifier(JSONCharacterFormattingProperty property) {
			// A font comes as an index into the session's font cache rather than a name, so it
			// needs a modifier of its own. Every other property goes through the run modifier that
			// WebCharacterPropertiesModifier.Create returns for it.
			if(property == JSONCharacterFormattingProperty.FontInfoIndex)
				return new CharacterFontInfoModelModifier(PieceTable, WorkSession.FontInfoCache);
			WebCharacterPropertiesModifier modifier = WebCharacterPropertiesModifier.Create(property);
			// Null when Create has no modifier for the property.
			return modifier != null ? new CharacterPropertyModelModifier(PieceTable, modifier) : null;
		}
	}
	/// <summary>Applies a character property's run modifier to the interval.</summary>
	public class CharacterPropertyModelModifier : IntervalModelModifier<object> {
		readonly WebCharacterPropertiesModifier modifier;
		public CharacterPropertyModelModifier(PieceTable pieceTable, WebCharacterPropertiesModifier modifier)
			: base(pieceTable) {
			this.modifier = modifier;
		}
		protected override void ModifyCore(DocumentLogPosition position, int length, object value) {
			// The client's value becomes a run property modifier, applied over the whole interval
			// from position for length characters.
			PieceTable.ApplyCharacterFormatting(position, length, modifier.CreateRunPropertyModifier(value));
		}
	}
	/// <summary>The font the client names by its index in the session's font cache.</summary>
	public class CharacterFontInfoModelModifier : IntervalModelModifier<int> {
		readonly WebFontInfoCache fontInfoCache;
		public CharacterFontInfoModelModifier(PieceTable pieceTable, WebFontInfoCache fontInfoCache)
			: base(pieceTable) {
			this.fontInfoCache = fontInfoCache;
		}
		protected override void ModifyCore(DocumentLogPosition position, int length, int value) {
			// The index is resolved to the cached font's name when the change is made, and only
			// that name is applied to the runs.
			PieceTable.ApplyCharacterFormatting(position, length, new RunFontNamePropertyModifier(fontInfoCache.GetItem(value).Name));
		}
	}
	#endregion
	#region InsertParagraphCommand
	/// <summary>
	/// Ends a paragraph at the position; the paragraph so made gets the style, properties and list sent.
	/// </summary>
	public class InsertParagraphCommand : WebRichEditUpdateModelCommandBase {
		public InsertParagraphCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.InsertParagraph; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			// InsertParagraph returns the paragraph that the rest of this method formats.
			Paragraph paragraph = PieceTable.InsertParagraph(GetPosition());
			Hashtable paragraphProperties = JSONImportHelper.HtValue<Hashtable>(ServerParameters, JSONInsertParagraphCommandProperty.ParagraphProperties);
			// Properties are applied first and the style after them. Without a properties table,
			// the paragraph keeps what InsertParagraph gave it.
			if(paragraphProperties != null)
				ParagraphFormattingExporter.ApplyHashtableToParagraphProperties(paragraph.ParagraphProperties, paragraphProperties);
			string styleName = JSONImportHelper.HtString(ServerParameters, JSONInsertParagraphCommandProperty.StyleName, true);
			// An empty name skips the lookup, and a negative index leaves the paragraph's style
			// unchanged.
			int styleIndex = string.IsNullOrEmpty(styleName) ? -1 : DocumentModel.ParagraphStyles.GetStyleIndexByName(styleName);
			if(styleIndex >= 0)
				paragraph.ParagraphStyleIndex = styleIndex;
			object listIndex = ServerParameters[JSONImportHelper.StringKey(JSONInsertParagraphCommandProperty.NumberingListIndex)];
			// Example: NumberingListIndex 2 with ListLevelIndex 1 puts the paragraph on level 1 of
			// list 2. A missing or negative list index leaves its numbering alone.
			if(listIndex != null && Convert.ToInt32(listIndex) >= 0) {
				// A paragraph that is already numbered is taken out of its list first, then added
				// to the list that was sent.
				if(paragraph.IsInList())
					PieceTable.RemoveNumberingFromParagraph(paragraph);
				PieceTable.AddNumberingListToParagraph(paragraph, new NumberingListIndex(Convert.ToInt32(listIndex)), JSONImportHelper.HtValue<int>(ServerParameters, JSONInsertParagraphCommandProperty.ListLevelIndex));
			}
		}
		protected override bool IsValidOperation() {
			// Checked apart from IsEnabled, which allows insertion in all cases; this is the
			// document's paragraph capability.
			return Client.DocumentCapabilitiesOptions.Paragraphs.IsAllowed();
		}
		protected override bool CanModifyModel() {
			return PieceTable.CanEditRange(GetPosition(), 0);
		}
		DocumentLogPosition GetPosition() {
			return new DocumentLogPosition(JSONImportHelper.HtValue<int>(ServerParameters, JSONInsertParagraphCommandProperty.Position));
		}
	}
	#endregion
	#region MergeParagraphsCommand
	/// <summary>
	/// Deletes the paragraph mark at the position, joining its paragraph to the next; the joined paragraph keeps
	/// the next one's properties when asked, else the first one's.
	/// </summary>
	public class MergeParagraphsCommand : WebRichEditUpdateModelCommandBase {
		public MergeParagraphsCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.MergeParagraphs; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			ParagraphIndex index = PieceTable.FindParagraphIndex(GetPosition());
			// By default the next paragraph takes the first one's properties before the mark
			// between them is deleted; with GetPropertiesFromNext set, it keeps its own. Example:
			// merging paragraph 3 into 4 copies 3's properties onto 4 unless the flag is set.
			if(!JSONImportHelper.HtBool(ServerParameters, JSONMergeParagraphsCommandProperty.GetPropertiesFromNext))
				PieceTable.Paragraphs[index + 1].CopyPropertiesFrom(PieceTable.Paragraphs[index]);
			// Deletes one character, the mark at the end of the paragraph found above. The
			// paragraph must not be the last one, since index + 1 is read.
			PieceTable.DeleteContent(PieceTable.Paragraphs[index].EndLogPosition, 1);
		}
		protected override bool CanModifyModel() {
			// Checks the one character at the position the client sent.
			return PieceTable.CanEditRange(GetPosition(), 1);
		}
		DocumentLogPosition GetPosition() {
			return new DocumentLogPosition(JSONImportHelper.HtValue<int>(ServerParameters, JSONMergeParagraphsCommandProperty.Position));
		}
	}
	#endregion
	#region ChangeParagraphFormattingCommand
	/// <summary>
	/// Sets one paragraph property on every paragraph of each interval.
	/// </summary>
	public class ChangeParagraphFormattingCommand : WebRichEditPropertyStateBasedCommand<IntervalCommandState, JSONParagraphFormattingProperty> {
		public ChangeParagraphFormattingCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeParagraphProperty; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override bool IsValidOperation() {
			return Client.DocumentCapabilitiesOptions.ParagraphFormatting.IsAllowed();
		}
		protected override IModelModifier<IntervalCommandState> CreateModifier(JSONParagraphFormattingProperty property) {
			return new ParagraphPropertyModelModifier(PieceTable, property);
		}
	}
	/// <summary>The paragraphs an interval touches, each given what ModifyParagraph does.</summary>
	public abstract class ParagraphsModelModifier<T> : IntervalModelModifier<T> {
		protected ParagraphsModelModifier(PieceTable pieceTable)
			: base(pieceTable) {
		}
		/// <summary>
		/// RunInfo gives the first and last paragraphs that the interval touches, and both ends are
		/// included. Example: an interval from paragraph 2 into paragraph 4 changes 2, 3 and 4.
		/// </summary>
		protected override void ModifyCore(DocumentLogPosition position, int length, T value) {
			RunInfo runInfo = PieceTable.FindRunInfo(position, length);
			for(ParagraphIndex i = runInfo.Start.ParagraphIndex; i <= runInfo.End.ParagraphIndex; i++)
				ModifyParagraph(PieceTable.Paragraphs[i], value);
		}
		protected abstract void ModifyParagraph(Paragraph paragraph, T value);
	}
	public class ParagraphPropertyModelModifier : ParagraphsModelModifier<object> {
		readonly JSONParagraphFormattingProperty property;
		public ParagraphPropertyModelModifier(PieceTable pieceTable, JSONParagraphFormattingProperty property)
			: base(pieceTable) {
			this.property = property;
		}
		protected override void ModifyParagraph(Paragraph paragraph, object value) {
			// Here useValue is always true, so each change also marks the property as set on the
			// paragraph. The flag is "Use" plus the property name, or zero when the mask has no
			// such member.
			Hashtable properties = ClientPropertyHelper.WithProperty(ParagraphFormattingInfoExporter.ToHashtable(paragraph.ParagraphProperties.Info), property, value,
				JSONParagraphFormattingProperty.UseValue, ClientPropertyHelper.GetFlag<ParagraphFormattingOptions.Mask>(property.ToString()), true);
			ParagraphFormattingExporter.ApplyHashtableToParagraphProperties(paragraph.ParagraphProperties, properties);
		}
	}
	#endregion
	#region ParagraphsCommandBase
	/// <summary>
	/// Changes every paragraph an interval touches, given the state's value; the interval must be editable.
	/// </summary>
	public abstract class ParagraphsCommandBase : WebRichEditStateBasedCommand<IntervalCommandState> {
		protected ParagraphsCommandBase(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModelCore(IntervalCommandState stateObject) {
			// The paragraphs are walked inclusively, as in ParagraphsModelModifier, over the same
			// interval that CanModifyModel checks.
			RunInfo runInfo = PieceTable.FindRunInfo(stateObject.Position, stateObject.Length);
			for(ParagraphIndex i = runInfo.Start.ParagraphIndex; i <= runInfo.End.ParagraphIndex; i++)
				ModifyParagraph(PieceTable.Paragraphs[i], stateObject.Value);
		}
		protected abstract void ModifyParagraph(Paragraph paragraph, object value);
		protected override bool CanModifyModel(IntervalCommandState stateObject) {
			return PieceTable.CanEditRange(stateObject.Position, stateObject.Length);
		}
	}
	#endregion
	/// <summary>Gives every paragraph of each interval the whole paragraph properties sent.</summary>
	public class ChangeParagraphPropertiesCommand : ParagraphsCommandBase {
		public ChangeParagraphPropertiesCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeParagraphProperties; } }
		protected override bool IsValidOperation() {
			return Client.DocumentCapabilitiesOptions.ParagraphFormatting.IsAllowed();
		}
		protected override void ModifyParagraph(Paragraph paragraph, object value) {
			// The value is the full paragraph properties table; a value of any other type throws
			// on the cast.
			ParagraphFormattingExporter.ApplyHashtableToParagraphProperties(paragraph.ParagraphProperties, (Hashtable)value);
		}
	}
	/// <summary>Replaces the mask of the paragraph properties set, on every paragraph of each interval.</summary>
	public class ChangeParagraphFormattingUseValueCommand : ParagraphsCommandBase {
		public ChangeParagraphFormattingUseValueCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeParagraphPropertiesUseValue; } }
		protected override bool IsValidOperation() {
			return Client.DocumentCapabilitiesOptions.ParagraphFormatting.IsAllowed();
		}
		protected override void ModifyParagraph(Paragraph paragraph, object value) {
			// The formatting and its options are taken for modification, the mask is replaced by
			// the number sent, and the result is put back with the change actions of a full set.
			ParagraphFormattingBase formatting = paragraph.ParagraphProperties.GetInfoForModification();
			ParagraphFormattingOptions options = formatting.GetOptionsForModification();
			// Convert.ToInt32 accepts the mask whatever numeric type it arrives as. A value of 0
			// clears every use flag.
			options.Value = (ParagraphFormattingOptions.Mask)Convert.ToInt32(value);
			formatting.ReplaceInfo(formatting.GetInfoForModification(), options);
			paragraph.ParagraphProperties.ReplaceInfo(formatting, ParagraphFormattingChangeActionsCalculator.CalculateChangeActions(ParagraphFormattingChangeType.SetAll));
		}
	}
	/// <summary>Adds the tab stop sent to every paragraph of each interval.</summary>
	public class InsertTabToParagraphWebCommand : ParagraphsCommandBase {
		public InsertTabToParagraphWebCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.InsertTabToParagraph; } }
		protected override bool IsValidOperation() {
			return Client.DocumentCapabilitiesOptions.ParagraphTabs.IsAllowed();
		}
		protected override void ModifyParagraph(Paragraph paragraph, object value) {
			// The tab set is taken for modification, the new stop is added, and the whole set is
			// stored back through SetTabs.
			TabFormattingInfo tabs = paragraph.Tabs.GetInfoForModification();
			tabs.Add(TabInfoExporter.FromHashtable((Hashtable)value));
			paragraph.Tabs.SetTabs(tabs);
		}
	}
	/// <summary>Removes the tab stop at the position sent from every paragraph of each interval.</summary>
	public class DeleteTabAtParagraphWebCommand : ParagraphsCommandBase {
		public DeleteTabAtParagraphWebCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.DeleteTabAtParagraph; } }
		protected override bool IsValidOperation() {
			return Client.DocumentCapabilitiesOptions.ParagraphTabs.IsAllowed();
		}
		protected override void ModifyParagraph(Paragraph paragraph, object value) {
			TabFormattingInfo tabs = paragraph.Tabs.GetInfoForModification();
			// Only the position of the tab that was sent is used; its other settings are read but
			// ignored.
			tabs.Remove(TabInfoExporter.FromHashtable((Hashtable)value).Position);
			paragraph.Tabs.SetTabs(tabs);
		}
	}
	#region MergeSectionsCommand
	/// <summary>
	/// Deletes the section mark ending the section, joining it to the next one, which takes its settings
	/// unless asked to keep its own.
	/// </summary>
	public class MergeSectionsCommand : WebRichEditUpdateModelCommandBase {
		public MergeSectionsCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.MergeSections; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.SectionsAllowed;
		}
		protected override void PerformModifyModel() {
			Section section = GetSection();
			// The index is read again beside GetSection because the next section is index + 1, so
			// this section must not be the last one.
			SectionIndex index = new SectionIndex(JSONImportHelper.HtValue<int>(ServerParameters, JSONMergeSectionsCommandProperty.SectionIndex));
			// By default the next section takes this section's settings; with
			// GetPropertiesFromNext set, it keeps its own.
			if(!JSONImportHelper.HtBool(ServerParameters, JSONMergeSectionsCommandProperty.GetPropertiesFromNext))
				DocumentModel.Sections[index + 1].CopyFrom(section);
			// Deletes one character at the end of the section's last paragraph, the mark between
			// it and the next section. This always acts on the main piece table.
			DocumentModel.MainPieceTable.DeleteContent(DocumentModel.MainPieceTable.Paragraphs[section.LastParagraphIndex].EndLogPosition, 1);
		}
		protected override bool CanModifyModel() {
			// Permission is checked on the section as a whole, not on a character range.
			return DocumentModel.CanEditSection(GetSection());
		}
		Section GetSection() {
			return DocumentModel.Sections[new SectionIndex(JSONImportHelper.HtValue<int>(ServerParameters, JSONMergeSectionsCommandProperty.SectionIndex))];
		}
	}
	#endregion
	#region ChangeSectionFormattingCommand
	/// <summary>Sets one section property on every section an interval touches.</summary>
	public class ChangeSectionFormattingCommand : WebRichEditPropertyStateBasedCommand<IntervalCommandState, JSONSectionProperty> {
		public ChangeSectionFormattingCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.ChangeSectionProperties; } }
		protected override bool IsEnabled() {
			return Client.DocumentCapabilitiesOptions.SectionsAllowed;
		}
		protected override IModelModifier<IntervalCommandState> CreateModifier(JSONSectionProperty property) {
			// Sections are found in the document model from positions in the main piece table, so
			// the modifier gets that piece table rather than the command's.
			return new SectionPropertyModelModifier(DocumentModel.MainPieceTable, property);
		}
	}
	/// <summary>
	/// Sets the one property on each section from the interval's start to its last character.
	/// </summary>
	public class SectionPropertyModelModifier : IntervalModelModifier<object> {
		readonly JSONSectionProperty property;
		public SectionPropertyModelModifier(PieceTable pieceTable, JSONSectionProperty property)
			: base(pieceTable) {
			this.property = property;
		}
		protected override void ModifyCore(DocumentLogPosition position, int length, object value) {
			DocumentModel documentModel = PieceTable.DocumentModel;
			// The last character covered is position + length − 1, and a zero length uses the
			// position itself. Example: position 100 with length 10 covers 100–109; length 0
			// covers only 100.
			SectionIndex last = documentModel.FindSectionIndex(position + Math.Max(length - 1, 0));
			// Every section from the one holding the start to the one holding the last character
			// is changed, both ends included.
			for(SectionIndex i = documentModel.FindSectionIndex(position); i <= last; i++) {
				// Each section is exported, the one key is set to the value, and the table is read
				// back, so the section's other settings are kept.
				Hashtable properties = ClientPropertyHelper.ToClientHashtable(SectionPropertiesExporter.ToHashtable(documentModel.Sections[i]));
				properties[JSONImportHelper.StringKey(property)] = value;
				SectionPropertiesExporter.FromHashtable(properties, documentModel.Sections[i]);
			}
		}
	}
	#endregion
	#region FieldUpdateCommand
	/// <summary>
	/// Calculates the result of the field ending at the position from its code, for the codes the server
	/// calculates (DATE, TIME); the result runs get the text. Other fields keep their result.
	/// </summary>
	public class FieldUpdateCommand : WebRichEditUpdateModelCommandBase {
		public FieldUpdateCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.FieldUpdate; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override void PerformModifyModel() {
			Field field = GetField();
			// Code.Start is the field's start mark, and + 1 skips it. Example: with the start mark
			// at 40 and the code end mark at 52, the code is the 11 characters 41–51.
			DocumentLogPosition codeStart = PieceTable.GetRunLogPosition(field.Code.Start) + 1;
			DocumentLogPosition codeEnd = PieceTable.GetRunLogPosition(field.Code.End);
			string code = PieceTable.GetText(codeStart, codeEnd - codeStart).Trim();
			// Trimming first keeps a leading space from making the first word empty, and case is
			// ignored. Example: " date \@ x" gives DATE.
			string keyword = code.Split(' ')[0].ToUpperInvariant();
			string result;
			if(keyword == "DATE")
				result = DateTime.Now.ToShortDateString();
			else if(keyword == "TIME")
				result = DateTime.Now.ToShortTimeString();
			else
				return;
			// The result starts one past the code end mark; resultEnd is the position of the
			// result end mark.
			DocumentLogPosition resultStart = codeEnd + 1;
			DocumentLogPosition resultEnd = PieceTable.GetRunLogPosition(field.Result.End);
			// The new text goes in at the result end before the old result is deleted. The
			// insertion lies after the deleted range, so resultStart and the length still name
			// only the old text. Example: for an old result at 53–60, the new text goes in at 61,
			// then 53–60 are deleted.
			PieceTable.InsertText(resultEnd, result);
			PieceTable.DeleteContent(resultStart, resultEnd - resultStart);
		}
		protected override bool CanModifyModel() {
			// Only the field's end position is checked, with a zero length.
			return PieceTable.CanEditRange(new DocumentLogPosition(JSONImportHelper.HtValue<int>(ServerParameters, JSONFieldProperty.EndPos)), 0);
		}
		Field GetField() {
			int endPos = JSONImportHelper.HtValue<int>(ServerParameters, JSONFieldProperty.EndPos);
			// EndPos is one past the field's last character, so endPos − 1 is its end mark, whose
			// run is the field's last run.
			RunIndex runIndex = PositionConverter.ToDocumentModelPosition(PieceTable, new DocumentLogPosition(endPos - 1)).RunIndex;
			// The fields are searched from the back for the one whose last run is that run. A
			// negative index means no field ends there.
			int index = DevExpress.Utils.Algorithms.BinarySearchReverseOrder(PieceTable.Fields, new FieldLastRunIndexComparable(runIndex));
			if(index < 0)
				throw new Exception("Field not found");
			return PieceTable.Fields[index];
		}
	}
	#endregion
}
namespace DevExpress.Web.ASPxRichEdit.Internal {
	#region UpdateInlinePicturesCommand
	/// <summary>
	/// Gives the pictures at the positions sent the images the client loaded (by image cache id), e.g. after
	/// LoadInlinePicturesCommand read them from their "data:" URIs.
	/// </summary>
	public class UpdateInlinePicturesCommand : WebRichEditUpdateModelCommandBase {
		public UpdateInlinePicturesCommand(CommandManager commandManager, Hashtable parameters)
			: base(commandManager, parameters) {
		}
		public override CommandType Type { get { return CommandType.UpdateInlinePictures; } }
		protected override bool IsEnabled() {
			return true;
		}
		protected override bool IsValidOperation() {
			return Client.DocumentCapabilitiesOptions.InlinePicturesAllowed;
		}
		protected override void PerformModifyModel() {
			foreach(Hashtable image in GetImages()) {
				// Each position must hold an inline picture run, or the cast throws.
				InlinePictureRun run = (InlinePictureRun)PieceTable.Runs[PositionConverter.ToDocumentModelPosition(PieceTable, GetPosition(image)).RunIndex];
				// The image is taken from the document's image cache by the id the client sent,
				// and the run is given that image.
				run.SetImage(DocumentModel.ImageCache.GetImageByKey(JSONImportHelper.HtValue<int>(image, JSONInlinePictureCommandsImageInfo.ImageCacheId)));
			}
		}
		protected override bool CanModifyModel() {
			// Every picture's character must be editable; a single refused picture makes the whole
			// check fail.
			foreach(Hashtable image in GetImages())
				if(!PieceTable.CanEditRange(GetPosition(image), 1))
					return false;
			return true;
		}
		System.Collections.Generic.IEnumerable<Hashtable> GetImages() {
			// Images come under the keys "0", "1" and so on, and reading stops at the first
			// missing key. Example: keys 0, 1 and 3 yield two images.
			for(int i = 0; ServerParameters.ContainsKey(i.ToString()); i++)
				yield return (Hashtable)ServerParameters[i.ToString()];
		}
		static DocumentLogPosition GetPosition(Hashtable image) {
			return new DocumentLogPosition(JSONImportHelper.HtValue<int>(image, JSONInlinePictureCommandsImageInfo.Position));
		}
	}
	#endregion
}
