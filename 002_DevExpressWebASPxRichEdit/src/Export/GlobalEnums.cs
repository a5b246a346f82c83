/*
 * Declares DocumentFormat, whose members carry explicit values, and a long run of enums whose
 * members take implicit values from declaration order, starting at 0 and rising by 1. Inserting,
 * removing or reordering a member in one of those implicit enums therefore changes the integer of
 * every member after it, so anything that stores or exchanges these values as numbers has to
 * change with it. DocumentFormat.Undefined is 0, which is also what an uninitialized
 * DocumentFormat field holds, and no DocumentFormat member has the value 8. A few enums start at
 * an explicit number equal to another enum's MAX_VALUE, so their members pick up where that enum's
 * real members end.
 */
namespace DevExpress.Web.ASPxRichEdit.Export {
	#region DocumentFormat
	/// <summary>
	/// Specifies the format of documents that can be saved by a RichEdit document server.
	/// </summary>
	public enum DocumentFormat { 
		///<summary>
		/// Specifies an unknown format.
		///</summary>
		Undefined = 0,
		///<summary>
		/// Specifies the Plain Text Format.
		///</summary>
		PlainText = 1,
		///<summary>
		/// Specifies the Rich Text Format.
		///</summary>
		Rtf = 2,
		///<summary>
		/// Specifies the HTML Format.
		///</summary>
		Html = 3,
		///<summary>
		/// Specifies the Office Open XML document format (.docx).
		///</summary>
		OpenXml = 4,
		///<summary>
		/// Specifies the MHTML document format (.mht).
		///</summary>
		Mht = 5,
		///<summary>
		/// Specifies the Flat OPC document format (.xml).
		///</summary>
		WordML = 6,		
		///<summary>
		/// Specifies the OpenDocument Text format.
		///</summary>
		OpenDocument = 7,
		///<summary>
		/// Specifies the ePub document format (.epub).
		///</summary>
		ePub = 9,
		///<summary>
		/// Specifies the legacy word document format (.doc). Should be used only if it is not possible to convert from .doc to .docx.
		///</summary>
		Doc = 10
	};
	#endregion

	#region JSONAppliedDiffOperationsProperty (inner enum)
	/// <summary>
	/// Three states rather than a bool: False is 0, True is 1 and SaveInProgress is 2, so any check
	/// that only tests for True or False misses the in-progress state.
	/// </summary>
	public enum IsModified {
		False,
		True,
		SaveInProgress
	}
	#endregion
	#region JSONLoadPictureCommandProperty (inner enum)
	public enum JSONLoadInlinePictureCommand {
		SubDocumentId,
		LoadedImagesInfo
	}
	/// <summary>
	/// Nine members, from SourceUrl at 0 to Base64Encoded at 8; the size members sit at 4 to 7
	/// (OriginalWidth 4, OriginalHeight 5, ScaleWidth 6, ScaleHeight 7).
	/// </summary>
	public enum JSONInlinePictureCommandsImageInfo {
		SourceUrl,
		Position,
		Guid,
		ImageCacheId,
		OriginalWidth,
		OriginalHeight,
		ScaleWidth,
		ScaleHeight,
		Base64Encoded
	}
	#endregion
	#region JSONCheckSpellingCommandProperty (inner enum)
	/// <summary>
	/// Fourteen members, from StartPosition 0 to ErrorLength 13. SubDocumentId is 6 here but 0 in
	/// JSONLoadInlinePictureCommand, so members with the same name in different enums cannot be
	/// swapped by value.
	/// </summary>
	public enum JSONCheckSpellingCommand {
		StartPosition,
		EndPosition,
		TextToCheck,
		SpellingErrors,
		IntervalsToCheck,
		CheckedIntervals,
		SubDocumentId,
		AddedWord,
		CustomDictionaryGuid,
		ErrorType,
		Suggestions,
		ErrorWord,
		ErrorStart,
		ErrorLength
	}
	#endregion

	#region JSONEnumDocumetModel
	public enum JSONDocumentModelProperty {
		DocumentProperties,
		Styles,
		Sections,
		AbstractNumberingLists,
		NumberingLists,
		Headers,
		Footers,
		AbstractNumberingListTemplates,
		Images
	}
	#endregion
	#region JSONEnumModel
	public enum JSONModelPropertyProperty {
		DefaultTabWidth,
		OddEvenPages,
		PageColor
	}
	#endregion
	#region JSONEnumSection
	public enum JSONSection {
		StartPos,
		Length,
		Properties,
		Headers,
		Footers
	}
	#endregion
  
	#region JSONEnumParagraphs
	/// <summary>
	/// LogPosition is 2 and Length is 3 here, whereas JSONSection has StartPos at 0 and Length at
	/// 1.
	/// </summary>
	public enum JSONParagraphProperty {
		MaskedParagraphPropertiesIndex,
		ParagraphStyleIndex,
		LogPosition,
		Length,
		Tabs,
		ListIndex,
		ListLevelIndex	
	}
	#endregion
	
	#region JSONEnumDocumentPropertiesCommand
	/// <summary>
	/// Ten members, from DefaultTabWidth at 0 to ProtectionProperties at 9. DefaultTabWidth is also
	/// 0 in JSONModelPropertyProperty, but that match comes only from both being first.
	/// </summary>
	public enum JSONDocumentPropertiesProperty {
		DefaultTabWidth,
		DifferentOddAndEvenPages,
		DisplayBackgroundShape,
		PageBackColor,
		DefaultCharacterProperties,
		DefaultParagraphProperties,
		DefaultTableProperties,
		DefaultTableRowProperties,
		DefaultTableCellProperties,
		ProtectionProperties
	}
	/// <summary>
	/// PasswordHash, Word2003PasswordHash and OpenOfficePasswordHash are 4, 6 and 7, with
	/// PasswordPrefix at 5 between them.
	/// </summary>
	public enum JSONDocumentProtectionPropertiesProperty {
		EnforceProtection,
		ProtectionType,
		HashAlgorithmType,
		HashIterationCount,
		PasswordHash,
		PasswordPrefix,
		Word2003PasswordHash,
		OpenOfficePasswordHash
	}
	#endregion

	#region JSONControlOptionsProperty (inner enum)
	/// <summary>
	/// Copy through Drop are 0 to 4, the same as in JSONRichEditBehaviorOptionsProperty, but after
	/// that the two enums diverge. Open is 5 here and 10 there, and
	/// RaiseClientEventsOnModificationsViaAPI is 34 here and 29 there.
	/// </summary>
	public enum JSONControlOptionsProperty {
		Copy,
		CreateNew,
		Cut,
		Drag,
		Drop,
		Open,
		Paste,
		Printing,
		Save,
		SaveAs,
		FullScreen,
		Bookmarks,
		CharacterFormatting,
		CharacterStyle,
		Fields,
		Hyperlinks,
		InlinePictures,
		ParagraphFormatting,
		Paragraphs,
		ParagraphStyle,
		ParagraphTabs,
		Sections,
		TabSymbol,
		Undo,
		NumberingBulleted,
		NumberingMultiLevel,
		NumberingSimple,
		HeadersFooters,
		Tables,
		TableStyle,
		TabMarker,
		PageBreakInsertMode,
		AcceptsTab,
		Download,
		RaiseClientEventsOnModificationsViaAPI
	}
	#endregion
   
	#region JSONEnumTable
	public enum JSONEnumTable {
		StyleIndex,
		NestedLevel,
		TableProperties,
		Index,
		PreferredWidth,
		LookTypes,
		ParentCell,
		Rows
	}
	#endregion
	#region JSONEnumTableRow
	/// <summary>
	/// GridBefore is 0 and TablePropertiesException is 5 here. JSONEnumClientTableRowFormatting
	/// lists the grid, width and exception members in the same order but one higher, because Height
	/// takes 0 there (GridBefore 1, TablePropertiesException 6).
	/// </summary>
	public enum JSONEnumTableRow {
		GridBefore,
		GridAfter,
		WidthAfter,
		WidthBefore,
		TableRowPropertiesIndex,
		TablePropertiesException,
		Height,
		Cells
	}
	#endregion
	#region JSONEnumTableCell
	/// <summary>
	/// ColumnSpan is 2, PreferredWidth 3 and VerticalMerging 4 here, but 0, 2 and 3 in
	/// JSONEnumClientTableCellFormatting.
	/// </summary>
	public enum JSONEnumTableCell {
		StyleIndex,
		TableCellPropertiesIndex,
		ColumnSpan,
		PreferredWidth,
		VerticalMerging,
		StartParagraphPosition,
		EndParagraphPosition
	}
	#endregion

	#region JSONEnumTableRowProperty
	/// <summary>
	/// HideCellMark is 2 both here and in JSONEnumTableCellProperty, but UseValue is 5 here and 10
	/// there.
	/// </summary>
	public enum JSONEnumTableRowProperty {
		CellSpacing,
		Header,
		HideCellMark,
		CantSplit,
		TableRowAlignment,
		UseValue,
		DivId
	}
	#endregion
	
	#region JSONEnumTableCellProperty
	public enum JSONEnumTableCellProperty {
		CellMargins,
		Borders,
		HideCellMark,
		NoWrap,
		FitText,
		TextDirection,
		VerticalAlignment,
		BackgroundColor,
		ForegroundColor,
		Shading,
		UseValue
	}
	#endregion

	#region JSONEnumClientTableCellFormatting
	public enum JSONEnumClientTableCellFormatting {
		ColumnSpan,
		CellProperties,
		PreferredWidth,
		VerticalMerging
	}
	#endregion

	#region JSONEnumClientTableRowFormatting
	public enum JSONEnumClientTableRowFormatting {
		Height,
		GridBefore,
		GridAfter,
		WidthAfter,
		WidthBefore,
		TableRowProperties,
		TablePropertiesException
	}
	#endregion

	#region JSONEnumClientTableFormatting
	public enum JSONEnumClientTableFormatting {
		TableProperties,
		StyleName,
		PreferredWidth,
		LookTypes
	}
	#endregion

	#region JSONEnumClientTablePosition
	public enum JSONEnumClientTablePosition {
		ParagraphStartPosition,
		NestedLevel
	}
	#endregion

	#region JSONEnumClientTableInfo
	public enum JSONEnumClientTableInfo {
		TablePosition,
		Position,
		Rows,
		TableInfo
	}
	#endregion

	#region JSONEnumClientTableCellInfo
	public enum JSONEnumClientTableCellInfo {
		StartCellPosition,
		EndCellPosition,
		CellIndex,
		CellInfo,
		RightDirection
	}
	#endregion

	#region JSONEnumClientTableRowInfo
	public enum JSONEnumClientTableRowInfo {
		RowIndex,
		Cells,
		RowInfo
	}
	#endregion

	#region JSONEnumTableParentCellInfo
	/// <summary>
	/// CellIndex is 0 here but 2 in JSONEnumClientTableCellInfo, and RowIndex is 1 here but 0 in
	/// JSONEnumClientTableRowInfo.
	/// </summary>
	public enum JSONEnumTableParentCellInfo {
		CellIndex,
		RowIndex,
		TableIndex
	}
	#endregion

	#region JSONEnumLoadPieceTable
	public enum JSONEnumLoadPieceTable {
		Bookmarks,
		Fields,
		Tables,
		Chunks,
		Paragraphs,
		RangePermissions
	}
	public enum JSONEnumLoadPieceTableCommandParameters {
		LoadOnOneRequest,
		StartPosition,
		MaxChunkLength,
		Length
	}
	#endregion

	#region JSONInsertFloatingObjectCommandInfo (inner enum)
	public enum JSONInsertFloatingObjectCommandInfo {
		Position,
		ImageCacheId,
		Size,
		AnchorInfo,
		SubDocId
	}
	#endregion

	#region JSONChangeHeaderFooterIndexCommandBaseProperty (inner enum)
	public enum JSONChangeHeaderFooterIndexCommandBase {
		SectionIndex,
		NewObjectIndex,
		Type
	}
	#endregion

	#region JSONCreateHeaderFooterCommandBaseProperty (inner enum)
	public enum JSONCreateHeaderFooterCommandBaseProperty {
		Type
	}
	#endregion
	#region JSONHeaderFooterInfoProperty (inner enum)
	public enum JSONHeaderFooterInfoProperty {
		SubDocumentId,
		Type
	}
	#endregion
	#region JSONHeaderFooterStringResourcesProperty (inner enum)
	/// <summary>
	/// Nine members, from Header 0 to SameAsPrevious 8. The first-page, even-page and odd-page
	/// pairs follow the plain Header/Footer pair at 2–3, 4–5 and 6–7.
	/// </summary>
	public enum JSONHeaderFooterStringResourcesProperty {
		Header,
		Footer,
		FirstPageHeader,
		FirstPageFooter,
		EvenPageHeader,
		EvenPageFooter,
		OddPageHeader,
		OddPageFooter,
		SameAsPrevious
	}
	#endregion

	#region Numbering lists
	public enum JSONAbstractNumberingListProperty {
		Deleted,
		Id,
		Levels
	}
	/// <summary>
	/// InnerId takes 0, which pushes Deleted to 1; JSONAbstractNumberingListProperty has Deleted at
	/// 0, while Levels is 2 in both.
	/// </summary>
	public enum JSONAddAbstractNumberingListCommandPropery {
		InnerId,
		Deleted,
		Levels,
		ParagraphProperties,
		ListLevelProperties,
		CharacterProperties,
		OverrideStart,
		NewStart,
		AbstractNumberingListIndex
	}
	public enum JSONDeleteAbstractNumberingListCommandProperty {
		Index
	}
	public enum JSONIOverrideListLevelProperty {
		NewStart,
		OverrideStart
	}
	/// <summary>
	/// MAX_VALUE equals 3, one past the last real member, ListLevelPropertiesIndex (2).
	/// JSONNumberingOverrideListLevelProperty starts at NewStart = 3, so its members take the
	/// numbers right after these three.
	/// </summary>
	public enum JSONNumberingListLevelProperty {
		CharacterPropertiesIndex,
		ParagraphPropertiesIndex,
		ListLevelPropertiesIndex,
		MAX_VALUE
	}
	/// <summary>
	/// Id is 1 and Levels is 2, the same as in JSONAbstractNumberingListProperty. The first slot,
	/// 0, holds AlIndex instead of Deleted.
	/// </summary>
	public enum JSONNumberingListProperty {
		AlIndex,
		Id,
		Levels
	}
	/// <summary>
	/// NewStart and OverrideStart are 3 and 4 here but 0 and 1 in JSONIOverrideListLevelProperty,
	/// although both enums keep the same order.
	/// </summary>
	public enum JSONNumberingOverrideListLevelProperty {
		NewStart = 3,
		OverrideStart = 4,
		Level = 5
	}
	#endregion

	#region Styles
	/// <summary>
	/// Starts explicitly at 8, so no value from 0 to 7 has a name here; casting one of those
	/// numbers to this type gives an unnamed value. LinkedStyleName is 8 here but 10 in
	/// JSONParagraphStyleProperty.
	/// </summary>
	public enum JSONCharacterStyleProperty {
		LinkedStyleName = 8,
		CharacterPropertiesCacheIndex = 9
	}
	/// <summary>
	/// Also starts at 8, but CharacterPropertiesCacheIndex is 8 here and 9 in
	/// JSONCharacterStyleProperty.
	/// </summary>
	public enum JSONParagraphStyleProperty {
		CharacterPropertiesCacheIndex = 8,
		ParagraphPropertiesCacheIndex = 9,
		LinkedStyleName = 10,
		NextParagraphStyleName = 11,
		AutoUpdate = 12,
		Tabs = 13,
		NumberingListIndex = 14,
		ListLevelIndex = 15
	}
	/// <summary>
	/// Its single member is 8, the same starting value as the other two style enums.
	/// </summary>
	public enum JSONNumberingListStyleProperty {
		NumberingListIndex = 8
	}
	#endregion

	#region Runs and floating objects
	/// <summary>
	/// MAX_VALUE is 5, one past CharacterStyleIndex (4). Each of the four run enums that follow
	/// begins at Shape = 5, so its members continue from this numbering.
	/// </summary>
	public enum JSONRunBaseProperty {
		Type,
		Offset,
		Length,
		MaskedCharacterPropertiesCacheIndex,
		CharacterStyleIndex,
		MAX_VALUE
	}
	/// <summary>
	/// PictureId is 7 in both picture enums, and SubDocId is 7 in both text-box enums.
	/// </summary>
	public enum JSONInlinePictureRunProperty {
		Shape = 5,
		Size = 6,
		PictureId = 7
	}
	public enum JSONInlineTextBoxRunProperty {
		Shape = 5,
		Size = 6,
		SubDocId = 7,
		TextBoxProperties = 8
	}
	public enum JSONAnchoredPictureRunProperty {
		Shape = 5,
		Size = 6,
		PictureId = 7,
		AnchorInfo = 8
	}
	/// <summary>
	/// AnchorInfo takes 8 here, which pushes TextBoxProperties to 9; in
	/// JSONInlineTextBoxRunProperty, TextBoxProperties is 8.
	/// </summary>
	public enum JSONAnchoredTextBoxRunProperty {
		Shape = 5,
		Size = 6,
		SubDocId = 7,
		AnchorInfo = 8,
		TextBoxProperties = 9
	}
	/// <summary>
	/// MAX_VALUE is 2, past LockAspectRatio (0) and Rotation (1). JSONAnchorTextBoxSize,
	/// JSONInlineTextBoxSize and JSONPictureSize each start at 2 to follow on from it.
	/// </summary>
	public enum JSONAnchorInlineBaseSize {
		LockAspectRatio,
		Rotation,
		MAX_VALUE
	}
	public enum JSONAnchorTextBoxSize {
		AbsoluteSize = 2,
		RelativeSize = 3,
		RelativeSizeType = 4,
		UseAbsoluteSize = 5
	}
	public enum JSONInlineTextBoxSize {
		AbsoluteSize = 2
	}
	public enum JSONPictureSize {
		OriginalSize = 2,
		Scale = 3
	}
	/// <summary>
	/// LockAspectRatio is 1 here but 0 in JSONAnchorInlineBaseSize.
	/// </summary>
	public enum JSONInlineObjectProperty {
		Scales,
		LockAspectRatio
	}
	public enum JSONBorderBaseProperty {
		Style,
		Color,
		Width,
		Offset,
		Frame,
		Shadow
	}
	#endregion

	#region Document content
	public enum JSONBookmarkProperty {
		StartPos,
		Length,
		Name
	}
	public enum JSONFieldProperty {
		StartPos,
		SeparatorPos,
		EndPos,
		Uri,
		Anchor,
		Tip,
		Visited,
		NoInfo
	}
	public enum JSONRangePermissionProperty {
		Start,
		Length,
		UserName,
		Group
	}
	public enum JSONChunkProperty {
		StartPos,
		TextBuffer,
		Runs,
		IsLast
	}
	public enum JSONColumnInfoProperty {
		Width,
		Space
	}
	public enum JSONPieceTableInfo {
		Type,
		Info,
		ParentPieceTableId
	}
	public enum JSONFixedInterval {
		Start,
		Length
	}
	public enum JSONSelectionState {
		ForwardDirection,
		KeepX,
		EndOfLine,
		Intervals
	}
	#endregion

	#region Caches
	public enum JSONCachedImageProperty {
		Id,
		Base64EncodedImage
	}
	public enum JSONCachesDataProperty {
		CharacterPropertiesCache,
		ParagraphPropertiesCache,
		ListLevelPropertiesCache,
		TableRowPropertiesCache,
		TableCellPropertiesCache,
		SubDocuments,
		FontInfoCache
	}
	public enum JSONFontInfoProperty {
		Name,
		ScriptMultiplier,
		CssString,
		CanBeSet,
		SubScriptOffset
	}
	public enum JSONLoadFontInfoCommand {
		FontInfo,
		FontInfoIndex
	}
	public enum JSONLangInfoProperty {
		Latin,
		Bidi,
		EastAsia
	}
	#endregion

	#region Commands
	/// <summary>
	/// Eight members, from CommandType 0 to IsNewWorkSession 7. SubDocumentId is 5 here.
	/// </summary>
	public enum JSONCommandParametersProperty {
		CommandType,
		IncId,
		ServerParams,
		EditIncId,
		FontInfoCacheLength,
		SubDocumentId,
		Caches,
		IsNewWorkSession
	}
	public enum JSONResponceLevelProperty {
		ErrorCode,
		CommandsResults
	}
	public enum JSONPropertyStateBasedCommand {
		State,
		Property
	}
	public enum JSONDeleteRunsCommandProperty {
		Position,
		Length
	}
	public enum JSONInsertParagraphCommandProperty {
		Position,
		NumberingListIndex,
		ListLevelIndex,
		StyleName,
		ParagraphProperties,
		ParagraphPropertiesIndex
	}
	public enum JSONInsertSectionCommandProperty {
		Position,
		SectionProperties
	}
	public enum JSONInsertTextCommandProperty {
		Text,
		RunType,
		Length,
		Position,
		CharacterStyleName,
		CharacterPropertiesIndex,
		CharacterProperties
	}
	public enum JSONMergeParagraphsCommandProperty {
		Position,
		GetPropertiesFromNext
	}
	public enum JSONMergeSectionsCommandProperty {
		SectionIndex,
		GetPropertiesFromNext
	}
	#endregion

	#region Session and options
	/// <summary>
	/// Twenty members, from IsNewDocument 0 to DocumentHasSource 19. The IsModified (6) and
	/// DocumentFormat (15) members here are plain values of this enum, separate from the enum types
	/// that share those names.
	/// </summary>
	public enum JSONInitSessionProperty {
		IsNewDocument,
		SessionGuid,
		FileName,
		LastExecutedEditCommandId,
		EmptyImageCacheID,
		SubDocumentsCounter,
		IsModified,
		InvalidDocument,
		Document,
		Caches,
		Options,
		StringResources,
		HistoryId,
		Src,
		FolderPath,
		DocumentFormat,
		FirstRecordIndex,
		LastRecordIndex,
		MergeMode,
		DocumentHasSource
	}
	/// <summary>
	/// Twenty-seven members, from Bookmarks 0 to InlineShapes 26. Bookmarks is 0 here but 11 in
	/// JSONControlOptionsProperty.
	/// </summary>
	public enum JSONDocumentCapabilitiesOptionsProperty {
		Bookmarks,
		CharacterFormatting,
		CharacterStyle,
		Comments,
		EndNotes,
		Fields,
		FloatingObjects,
		FootNotes,
		HeadersFooters,
		Hyperlinks,
		InlinePictures,
		NumberingBulleted,
		NumberingMultiLevel,
		NumberingSimple,
		NumberingAnyType,
		ParagraphFormatting,
		ParagraphFrames,
		Paragraphs,
		ParagraphStyle,
		ParagraphTabs,
		Sections,
		TableCellStyle,
		Tables,
		TableStyle,
		TabSymbol,
		Undo,
		InlineShapes
	}
	/// <summary>
	/// FullScreen is 28 here and 10 in JSONControlOptionsProperty, and AcceptsTab is 27 here and 32
	/// there.
	/// </summary>
	public enum JSONRichEditBehaviorOptionsProperty {
		Copy,
		CreateNew,
		Cut,
		Drag,
		Drop,
		FontSource,
		ForeColorSource,
		MaxZoomFactor,
		MinZoomFactor,
		OfficeScrolling,
		Open,
		OvertypeAllowed,
		PageBreakInsertMode,
		Paste,
		PasteLineBreakSubstitution,
		PasteSingleCellAsText,
		Printing,
		Save,
		SaveAs,
		ShowPopupMenu,
		TabMarker,
		Touch,
		UseFontSubstitution,
		Zooming,
		DocumentPropertiesAutoUpdate,
		KeepTextHighlightingOnClearFormatting,
		Download,
		AcceptsTab,
		FullScreen,
		RaiseClientEventsOnModificationsViaAPI
	}
	#endregion
}
