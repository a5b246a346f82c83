/*
 * Defines the string ids for the rich edit control's captions, dialog labels and messages, and a
 * localizer that maps each id to its default English text. A static constructor registers an
 * active localizer provider whose factory builds an ASPxRichEditResourcesLocalizer. The static
 * GetString method reads text for an id from whatever localizer is active on the XtraLocalizer
 * base. PopulateStringTable is an override that fills this class's own table with English strings
 * through AddString, one call per id. Because GetString is static, calling it runs the static
 * constructor first, so the provider is registered before any lookup.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils.Localization;
using DevExpress.Web.Localization;

namespace DevExpress.Web.ASPxRichEdit.Localization {
	/// <summary>
	/// The members have no explicit values, so C# numbers them from zero in declaration order.
	/// Inserting, removing or reordering a member shifts the integer value of every member after
	/// it. Code that stores or sends these ids as numbers would then resolve to different strings.
	/// Adding new ids at the end keeps existing values stable.
	/// </summary>
	public enum ASPxRichEditStringId { 
		/// <summary>
		/// As the first member, Font has the value 0 and FontStyle has 1. Each later member is one
		/// more than the member before it.
		/// </summary>
		Font,
		FontStyle,
		Normal,
		Bold,
		Italic,
		BoldItalic,
		FontSize,
		FontColor,
		UnderlineStyle,
		UnderlineColor,
		Effects,
		AllCaps,
		Hidden,
		UnderlineWordsOnly,
		/// <summary>
		/// The underline type ids share one prefix and run through eighteen consecutive members,
		/// from UnderlineType_None to UnderlineType_DashSmallGap. Their English texts in
		/// PopulateStringTable follow the same order.
		/// </summary>
		UnderlineType_None,
		UnderlineType_Single,
		UnderlineType_Dotted,
		UnderlineType_Dashed,
		UnderlineType_DashDotted,
		UnderlineType_DashDotDotted,
		UnderlineType_Double,
		UnderlineType_HeavyWave,
		UnderlineType_LongDashed,
		UnderlineType_ThickSingle,
		UnderlineType_ThickDotted,
		UnderlineType_ThickDashed,
		UnderlineType_ThickDashDotted,
		UnderlineType_ThickDashDotDotted,
		UnderlineType_ThickLongDashed,
		UnderlineType_DoubleWave,
		UnderlineType_Wave,
		UnderlineType_DashSmallGap,
		/// <summary>
		/// The three strikeout ids reuse the words "None", "Single" and "Double". Because they are
		/// separate members, a translation can word them differently from the underline and line
		/// spacing ids that share those English texts.
		/// </summary>
		StrikeoutType_None,
		StrikeoutType_Single,
		StrikeoutType_Double,
		/// <summary>
		/// The script ids map to "Normal", "Subscript" and "Superscript".
		/// CharacterFormattingScript_Normal is a different member from Normal and MarginsNormal,
		/// even though all three have the same English text.
		/// </summary>
		CharacterFormattingScript_Normal,
		CharacterFormattingScript_Subscript,
		CharacterFormattingScript_Superscript,
		/// <summary>
		/// The numeric suffix tells the two tab pages of the paragraph dialog apart.
		/// PopulateStringTable maps 0 to "Indents And Spacing" and 1 to "Line And Page Breaks".
		/// </summary>
		ParagraphTab0,
		ParagraphTab1,
		General,
		Alignment,
		Left,
		Right,
		Centered,
		Justified,
		OutlineLevel,
		BodyText,
		Level,
		Indentation,
		Special,
		By,
		/// <summary>
		/// This member name is lowercase, and C# names are case-sensitive, so it is separate from
		/// every other "None" id. Its English text is "(none)", with the parentheses included.
		/// </summary>
		none,
		FirstLine,
		Hanging,
		Spacing,
		Before,
		LineSpacing,
		At,
		After,
		Single,
		/// <summary>
		/// A C# identifier cannot start with a digit, so the name starts with a word and uses
		/// underscores where the text has a dot. Its English text is "1.5 lines".
		/// </summary>
		spacing_1_5_lines,
		Double,
		Multiple,
		Exactly,
		AtLeast,
		NoSpace,
		Pagination,
		KLT,
		PBB,
		Options,
		Preview,
		Style,
		Color,
		/// <summary>
		/// These ids label the save-file dialog: target choice, folder, file type and file name,
		/// plus the "Invalid file name" message.
		/// </summary>
		SaveToServer,
		DownloadCopy,
		FolderPath,
		FileType,
		FileName,
		ChooseType,
		SaveFileAs,
		Invalid_FileName,
		/// <summary>
		/// Page orientation labels, followed by section start choices and the scope choices for
		/// applying a setting.
		/// </summary>
		Portrait,
		Landscape,
		Continuous,
		NewPage,
		EvenPage,
		OddPage,
		WholeDocument,
		CurrentSection,
		SelectedSections,
		ThisPointForward,
		/// <summary>
		/// Page setup labels for margins, paper and layout. Some of them, such as Top, Bottom,
		/// Width and Height, are plain words that other dialogs can reuse.
		/// </summary>
		Margins,
		Paper,
		Layout,
		Top,
		Bottom,
		Orientation,
		PaperSize,
		Width,
		Height,
		Section,
		SectionStart,
		HeadersAndFooters,
		DifferentOddAndEven,
		DifferentFirstPage,
		ApplyTo,
		FromEdge,
		Header,
		Footer,
		/// <summary>
		/// The button ids end in Button and map to short captions. SaveAsButton maps to "Save",
		/// while SaveAsFileTitle maps to "Save As", so a button and a dialog title can be
		/// translated separately.
		/// </summary>
		CancelButton,
		OkButton,
		OpenButton,
		SaveAsButton,
		DownloadButton,
		SelectButton,
		InsertButton,
		ChangeButton,
		CloseButton,
		/// <summary>
		/// Each id prefix matches a table dialog. The insert and delete cell ids hold the radio
		/// choices for how the remaining cells move.
		/// </summary>
		InsertTable_TableSize,
		InsertTable_NumberOfColumns,
		InsertTable_NumberOfRows,
		SplitCells_MergeCells,
		InsertCells_ShiftCellsRight,
		InsertCells_ShiftCellsDown,
		InsertCells_InsertEntireRow,
		InsertCells_InsertEntireColumn,
		DeleteCells_ShiftCellsLeft,
		DeleteCells_ShiftCellsUp,
		DeleteCells_DeleteEntireRow,
		DeleteCells_DeleteEntireColumn,
		/// <summary>
		/// Labels for the two image sources, from the web by URL or from a local upload, plus the
		/// preview caption.
		/// </summary>
		InsertImage_FromWeb,
		InsertImage_FromLocal,
		InsertImage_EnterUrl,
		InsertImage_UploadInstructions,
		InsertImage_ImagePreview,
		/// <summary>
		/// Table properties labels. The ids cover the Table, Row, Column and Cell pages, the
		/// previous/next navigation, and the two buttons that open the options and borders dialogs.
		/// </summary>
		TableProperties_Size,
		TableProperties_Alignment,
		TableProperties_VerticalAlignment,
		TableProperties_MeasureIn,
		TableProperties_PreferredWidth,
		TableProperties_IndentLeft,
		TableProperties_SpecifyHeight,
		TableProperties_RowHeight,
		TableProperties_Table,
		TableProperties_Row,
		TableProperties_Column,
		TableProperties_Cell,
		TableProperties_Options,
		TableProperties_BordersAndShading,
		TableProperties_PreviousRow,
		TableProperties_NextRow,
		TableProperties_PreviousColumn,
		TableProperties_NextColumn,
		TableProperties_CantSplit,
		/// <summary>
		/// Default margin, spacing and auto-resize labels for the table options dialog.
		/// </summary>
		TableOptions_DefaultCellMargins,
		TableOptions_DefaultCellSpacing,
		TableOptions_AllowSpacing,
		TableOptions_AutoResize,
		/// <summary>
		/// Borders and shading labels: the tab names, the instruction text, and the five border
		/// presets from None to Custom.
		/// </summary>
		BorderShading_Borders,
		BorderShading_Shading,
		BorderShading_Fill,
		BorderShading_BordersDescription,
		BorderShading_BordersNone,
		BorderShading_BordersBox,
		BorderShading_BordersAll,
		BorderShading_BordersGrid,
		BorderShading_BordersCustom,
		/// <summary>
		/// Cell option labels. CellOptions_WrapText and LayoutOptions_WrapText have the same
		/// English text but can be translated separately.
		/// </summary>
		CellOptions_CellMargins,
		CellOptions_SameAsTable,
		CellOptions_WrapText,
		/// <summary>
		/// Labels for the columns dialog. Columns_Col maps to "Col #:", and the colon is part of
		/// the stored text.
		/// </summary>
		Columns_Presets,
		Columns_NumberOfColumns,
		Columns_WidthAndSpacing,
		Columns_EqualWidth,
		Columns_Col,
		Columns_Width,
		Columns_Spacing,
		/// <summary>
		/// Ids prefixed with Page name the ribbon tabs. PageTableDesign, PageTableLayout and
		/// PageFloatingObjects map to the single words "Design", "Layout" and "Format".
		/// </summary>
		PageFile,
		PageHome,
		PageInsert,
		PagePageLayout,
		PageReferences,
		PageMailings,
		PageReview,
		PageView,
		PageHeaderAndFooter,
		PageTableDesign,
		PageTableLayout,
		PageFloatingObjects,
		/// <summary>
		/// Ids prefixed with Group name ribbon groups. Several of them share English text with
		/// other ids, such as GroupView, GroupMailMergeView and PageView, which all map to "View".
		/// </summary>
		GroupUndo,
		GroupFont,
		GroupParagraph,
		GroupClipboard,
		GroupEditing,
		GroupCommon,
		GroupStyles,
		GroupZoom,
		GroupShow,
		GroupIllustrations,
		GroupText,
		GroupTables,
		GroupSymbols,
		GroupLinks,
		GroupPages,
		GroupHeaderFooter,
		GroupHeaderFooterToolsDesignClose,
		GroupHeaderFooterToolsDesignNavigation,
		GroupMailMerge,
		GroupInsertFields,
		GroupMailMergeView,
		GroupCurrentRecord,
		GroupFinish,
		GroupDocumentViews,
		GroupHeaderFooterToolsDesignOptions,
		GroupHeaderFooterToolsDesignPosition,
		GroupPageSetup,
		GroupDocumentProtection,
		GroupDocumentProofing,
		GroupDocumentComment,
		GroupDocumentTracking,
		GroupTableOfContents,
		GroupFloatingPictureToolsArrange,
		GroupFloatingPictureToolsShapeStyles,
		GroupCaptions,
		GroupPageBackground,
		GroupDocumentLanguage,
		GroupView,
		GroupTableToolsDesignTableStyleOptions,
		GroupTableToolsDesignTableStyles,
		GroupTableToolsDesignBordersAndShadings,
		GroupTableToolsLayoutTable,
		GroupTableToolsLayoutRowsAndColumns,
		GroupTableToolsLayoutMerge,
		GroupTableToolsLayoutCellSize,
		GroupTableToolsLayoutAlignment,
		GroupFloatingObjectsShapeStyles,
		GroupFloatingObjectsArrange,
		/// <summary>
		/// Validation message shown for an empty required input.
		/// </summary>
		RequiredFieldError,
		/// <summary>
		/// Menu command ids come in pairs: a caption, then a Description member holding the longer
		/// explanatory sentence.
		/// </summary>
		MenuCmd_ToggleFullScreen,
		MenuCmd_ToggleFullScreenDescription,
		/// <summary>
		/// Ids ending in Title map to dialog captions. They are kept apart from tab, group and
		/// button ids that use the same words.
		/// </summary>
		SaveAsFileTitle,
		OpenFileTitle,
		FontTitle,
		ParagraphTitle,
		PageSetupTitle,
		ColumnsTitle,
		InsertTableTitle,
		InsertTableCellsTitle,
		DeleteTableCellsTitle,
		SplitTableCellsTitle,
		TablePropertiesTitle,
		BorderShadingTitle,
		InsertImageTitle,
		ErrorTitle,
		InsertMergeFieldTitle,
		ExportRangeTitle,
		BookmarkTitle,
		FindReplaceTitle,
		SpellingTitle,
		InformationTitle,
		WarningTitle,
		/// <summary>
		/// Ruler element captions for margins, indents and the four tab kinds.
		/// </summary>
		RulerMarginLeftTitle,
		RulerMarginRightTitle,
		RulerFirstLineIdentTitle,
		RulerHangingIdentTitle,
		RulerLeftIdentTitle,
		RulerRightIdentTitle,
		RulerLeftTabTitle,
		RulerRightTabTitle,
		RulerCenterTabTitle,
		RulerDecimalTabTitle,
		/// <summary>
		/// Names of the four margin presets.
		/// </summary>
		MarginsNormal,
		MarginsNarrow,
		MarginsModerate,
		MarginsWide,
		/// <summary>
		/// Error message ids. Several of their English texts contain HTML line-break tags or format
		/// placeholders, so any replacement text must keep those parts.
		/// </summary>
		ModelIsChangedError,
		SessionHasExpiredError,
		OpeningAndOverstoreImpossibleError,
		CantSaveToEmptyPathError,
		ClipboardAccessDeniedError,
		ClipboardAccessDeniedErrorTouch,
		InnerExceptionsError,
		AuthExceptionsError,
		/// <summary>
		/// Confirmation prompt asked before an action that discards unsaved document data.
		/// </summary>
		ConfirmOnLosingChanges,
		RestartNumbering,
		ContinueNumbering,
		UpdateField,
		ToggleFieldCodes,
		OpenHyperlink,
		EditHyperlink,
		RemoveHyperlink,
		/// <summary>
		/// Messages for failures while opening or saving a document, calculating a DOCVARIABLE
		/// field, or reading a corrupt file.
		/// </summary>
		CantOpenDocumentError,
		CantSaveDocumentError,
		DocVariableExceptionError,
		InvalidDocumentFormatError,
		MenuCmd_CreateField,
		MenuCmd_CreateFieldDescription,
		MenuCmd_UpdateAllFields,
		MenuCmd_UpdateAllFieldsDescription,
		ParagraphStyles,
		CharacterStyles,
		BulletedAndNumberingTitle,
		CustomizeNumberedListTitle,
		CustomizeBulletedListTitle,
		CustomizeOutlineNumberedTitle,
		HyperlinkTitle,
		TabsTitle,
		SymbolsTitle,
		/// <summary>
		/// OtherLabels_None maps to lowercase "none", which is different both from the member named
		/// none ("(none)") and from the "None" texts.
		/// </summary>
		OtherLabels_None,
		OtherLabels_All,
		OtherLabels_ConfirmToRewriteExistingFile,
		/// <summary>
		/// Numbering dialog labels. Some texts end in an ellipsis, such as "Character..." and
		/// "Font...", and that ellipsis is part of the stored string.
		/// </summary>
		Numbering_Character,
		Numbering_Font,
		Numbering_BulletCharacter,
		Numbering_BulletPosition,
		Numbering_TextPosition,
		Numbering_AlignedAt,
		Numbering_IndentAt,
		Numbering_StartAt,
		Numbering_NumberFormat,
		Numbering_NumberStyle,
		Numbering_NumberPosition,
		Numbering_Left,
		Numbering_Center,
		Numbering_Right,
		Numbering_FollowNumberWith,
		Numbering_Level,
		Numbering_TabCharacter,
		Numbering_Space,
		Numbering_Nothing,
		Numbering_Customize,
		Numbering_Bulleted,
		Numbering_Numbered,
		Numbering_OutlineNumbered,
		/// <summary>
		/// Hyperlink dialog labels for link targets, the e-mail fields, display text and tooltip,
		/// plus an invalid e-mail message.
		/// </summary>
		Hyperlink_EmailAddress,
		Hyperlink_Url,
		Hyperlink_Bookmark,
		Hyperlink_WebPage,
		Hyperlink_PlaceInThisDocument,
		Hyperlink_EmailTo,
		Hyperlink_Subject,
		Hyperlink_DisplayProperties,
		Hyperlink_Text,
		Hyperlink_ToolTip,
		Hyperlink_InvalidEmail,
		/// <summary>
		/// Tabs dialog labels, then the alignment choices, then the leader choices from None to
		/// Thick line.
		/// </summary>
		Tabs_Set,
		Tabs_Clear,
		Tabs_ClearAll,
		Tabs_TabStopPosition,
		Tabs_DefaultTabStops,
		Tabs_TabStopsToBeCleared,
		Tabs_Alignment,
		Tabs_Leader,
		Tabs_Left,
		Tabs_Center,
		Tabs_Right,
		Tabs_Decimal,
		Tabs_None,
		Tabs_Hyphens,
		Tabs_EqualSign,
		Tabs_Dots,
		Tabs_Underline,
		Tabs_MiddleDots,
		Tabs_ThickLine,
		/// <summary>
		/// Options for finishing a mail merge: the record range (all, current or from/count) and
		/// how merged records are joined.
		/// </summary>
		FinishMerge_From,
		FinishMerge_Count,
		FinishMerge_MergeMode,
		FinishMerge_AllRecords,
		FinishMerge_CurrentRecord,
		FinishMerge_Range,
		FinishMerge_NewParagraph,
		FinishMerge_NewSection,
		FinishMerge_JoinTables,
		InsertMergeField_Fields,
		/// <summary>
		/// Bookmark dialog labels. Bookmarks_NameErrorText only holds message text; no name check
		/// takes place in this file.
		/// </summary>
		Bookmarks_BookmarkName,
		Bookmarks_SortBy,
		Bookmarks_Name,
		Bookmarks_Location,
		Bookmarks_Add,
		Bookmarks_Delete,
		Bookmarks_GoTo,
		Bookmarks_NameErrorText,
		/// <summary>
		/// Find and Replace labels and result messages. FindReplace_ReplaceAllNotify carries a {0}
		/// placeholder for a count.
		/// </summary>
		FindReplace_Find,
		FindReplace_AdvancedFind,
		FindReplace_Replace,
		FindReplace_ReplaceAll,
		FindReplace_ReplaceWith,
		FindReplace_Previous,
		FindReplace_Next,
		FindReplace_MatchCase,
		FindReplace_Results,
		FindReplace_NoResult,
		FindReplace_TooLongResult,
		FindReplace_ReplaceAllNotify,
		FindReplace_Items,
		FindReplace_NoMatches,
		FindReplace_Of,
		/// <summary>
		/// Spelling dialog messages and buttons. Three of the labels end with a colon that is part
		/// of the text.
		/// </summary>
		SpellingCheckCompletedInformation,
		Spelling_IgnoreOnce,
		Spelling_IgnoreAll,
		Spelling_AddToDictionary,
		Spelling_Delete,
		Spelling_Change,
		Spelling_ChangeAll,
		Spelling_NotInDictionary,
		Spelling_RepeatedWord,
		Spelling_Suggestions,
		Spelling_NoSpellingSuggestions,
		/// <summary>
		/// More caption and description pairs for menu commands, covering sentence case, cell
		/// margins and header/footer offsets.
		/// </summary>
		MenuCmd_MakeTextSentenceCase,
		MenuCmd_MakeTextSentenceCaseDescription,
		MenuCmd_ShowCellOptionsForm,
		MenuCmd_ShowCellOptionsFormDescription,
		MenuCmd_HeaderOffset,
		MenuCmd_FooterOffset,
		MenuCmd_HeaderOffsetDescription,
		MenuCmd_FooterOffsetDescription,
		/// <summary>
		/// Layout options dialog labels for inline placement, wrapping, position, size, rotation
		/// and scale.
		/// </summary>
		LayoutOptions_Inline,
		LayoutOptions_LockAnchor,
		LayoutOptions_LockAspectRatio,
		LayoutOptions_Reset,
		LayoutOptions_BothSides,
		LayoutOptions_LeftOnly,
		LayoutOptions_RightOnly,
		LayoutOptions_LargestOnly,
		LayoutOptions_HorizontalPositionAlignmentInside,
		LayoutOptions_HorizontalPositionAlignmentOutside,
		LayoutOptions_Position,
		LayoutOptions_Vertical,
		LayoutOptions_Horizontal,
		LayoutOptions_RelativeTo,
		LayoutOptions_HorizontalBookLayoutOf,
		LayoutOptions_AbsolutePosition,
		LayoutOptions_RelativePosition,
		LayoutOptions_Alignment,
		LayoutOptions_BookLayout,
		LayoutOptions_ToTheRightOf,
		LayoutOptions_Below,
		LayoutOptions_TextWrapping,
		LayoutOptions_WrappingStyle,
		LayoutOptions_WrapText,
		LayoutOptions_DistanceFromText,
		LayoutOptions_Size,
		LayoutOptions_Absolute,
		LayoutOptions_Relative,
		LayoutOptions_Rotate,
		LayoutOptions_Rotation,
		LayoutOptions_Scale,
		LayoutOptions_OriginalSize,
		/// <summary>
		/// Three file manager errors that share one sentence pattern and differ only in the
		/// operation named: delete, move or rename.
		/// </summary>
		FileManager_OpenedFileDeleteErrorText,
		FileManager_OpenedFileMoveErrorText,
		FileManager_OpenedFileRenameErrorText,
		/// <summary>
		/// Field insertion ids in caption and description pairs. The captions are the field
		/// keywords themselves.
		/// </summary>
		CreateDateField,
		CreateDateFieldDescription,
		CreateTimeField,
		CreateTimeFieldDescription,
		CreatePageField,
		CreatePageFieldDescription,
		CreatePageCountField,
		CreatePageCountFieldDescription,
		CreateEmptyMergeField,
		CreateEmptyMergeFieldDescription,
		CreateEmptyDocVariableField,
		/// <summary>
		/// This is the last member and has no trailing comma, so a member added after it needs a
		/// comma here. Adding members at this end leaves all existing numeric values unchanged.
		/// </summary>
		CreateEmptyDocVariableFieldDescription
	}
	/// <summary>
	/// The base class is generic over the id enum, so the string table, the lookups and the active
	/// localizer are all keyed by ASPxRichEditStringId.
	/// </summary>
	public class ASPxRichEditLocalizer : XtraLocalizer<ASPxRichEditStringId> {
		/// <summary>
		/// C# runs a static constructor once, before the first instance is created or any static
		/// member is used. The provider is therefore in place before GetString first reads the
		/// Active localizer. The provider wraps an InstanceActivator delegate that points at
		/// CreateResLocalizerInstance, so the provider creates instances through that method.
		/// </summary>
		static ASPxRichEditLocalizer() {
			XtraLocalizer<ASPxRichEditStringId>.SetActiveLocalizerProvider(new ASPxActiveLocalizerProvider<ASPxRichEditStringId>(new ASPxActiveLocalizerProvider<ASPxRichEditStringId>.InstanceActivator<ASPxRichEditStringId>(CreateResLocalizerInstance)));
		}
		/// <summary>
		/// This is the single factory used both by the activator registered in the static
		/// constructor and by CreateResXLocalizer. Changing the resource-based localizer type here
		/// changes both paths at once.
		/// </summary>
		static XtraLocalizer<ASPxRichEditStringId> CreateResLocalizerInstance() { return new ASPxRichEditResourcesLocalizer(); }
		/// <summary>
		/// Reads the text for an id from the localizer that is active on the base class at call
		/// time, not from this class's own string table. Which text comes back therefore depends on
		/// what the registered provider supplies.
		/// </summary>
		public static string GetString(ASPxRichEditStringId id) { return XtraLocalizer<ASPxRichEditStringId>.Active.GetLocalizedString(id); }
		/// <summary>
		/// This override returns the resource-based localizer through the same factory as the
		/// static constructor, so both ways of getting a resource localizer produce the same type.
		/// </summary>
		public override XtraLocalizer<ASPxRichEditStringId> CreateResXLocalizer() { return CreateResLocalizerInstance(); }
		/// <summary>
		/// Fills this localizer's table with English text, one AddString call per id. An id that
		/// gets no AddString call here has no default text in this table. When adding an enum
		/// member, add its call here as well.
		/// </summary>
		protected override void PopulateStringTable() {
			// Each call pairs one enum member with its English text. The order of the calls
			// follows the enum declaration but does not set any values.
			AddString(ASPxRichEditStringId.Font, "Font");
			AddString(ASPxRichEditStringId.FontStyle, "Font style");
			AddString(ASPxRichEditStringId.Normal, "Normal");
			AddString(ASPxRichEditStringId.Bold, "Bold");
			AddString(ASPxRichEditStringId.Italic, "Italic");
			AddString(ASPxRichEditStringId.BoldItalic, "Bold Italic");
			AddString(ASPxRichEditStringId.FontSize, "Font size");
			AddString(ASPxRichEditStringId.FontColor, "Font color");
			AddString(ASPxRichEditStringId.UnderlineStyle, "Underline style");
			AddString(ASPxRichEditStringId.UnderlineColor, "Underline color");
			// The enum member is Effects, and the text it stores is "Effect".
			AddString(ASPxRichEditStringId.Effects, "Effect");
			AddString(ASPxRichEditStringId.AllCaps, "All caps");
			AddString(ASPxRichEditStringId.Hidden, "Hidden");
			AddString(ASPxRichEditStringId.UnderlineWordsOnly, "Underline words only");
			// UnderlineType_None and StrikeoutType_None both map to "None". Because they are
			// separate ids, a translation can word each one for its own list.
			AddString(ASPxRichEditStringId.UnderlineType_None, "None");
			AddString(ASPxRichEditStringId.UnderlineType_Single, "Single");
			AddString(ASPxRichEditStringId.UnderlineType_Dotted, "Dotted");
			AddString(ASPxRichEditStringId.UnderlineType_Dashed, "Dashed");
			AddString(ASPxRichEditStringId.UnderlineType_DashDotted, "Dash Dotted");
			AddString(ASPxRichEditStringId.UnderlineType_DashDotDotted, "Dash Dot Dotted");
			AddString(ASPxRichEditStringId.UnderlineType_Double, "Double");
			AddString(ASPxRichEditStringId.UnderlineType_HeavyWave, "Heavy Wave");
			AddString(ASPxRichEditStringId.UnderlineType_LongDashed, "Long Dashed");
			AddString(ASPxRichEditStringId.UnderlineType_ThickSingle, "Thick Single");
			AddString(ASPxRichEditStringId.UnderlineType_ThickDotted, "Thick Dotted");
			AddString(ASPxRichEditStringId.UnderlineType_ThickDashed, "Thick Dashed");
			AddString(ASPxRichEditStringId.UnderlineType_ThickDashDotted, "Thick Dash Dotted");
			AddString(ASPxRichEditStringId.UnderlineType_ThickDashDotDotted, "Thick Dash Dot Dotted");
			AddString(ASPxRichEditStringId.UnderlineType_ThickLongDashed, "Thick Long Dashed");
			AddString(ASPxRichEditStringId.UnderlineType_DoubleWave, "Double Wave");
			AddString(ASPxRichEditStringId.UnderlineType_Wave, "Wave");
			AddString(ASPxRichEditStringId.UnderlineType_DashSmallGap, "Dash Small Gap");
			AddString(ASPxRichEditStringId.StrikeoutType_None, "None");
			AddString(ASPxRichEditStringId.StrikeoutType_Single, "Single");
			AddString(ASPxRichEditStringId.StrikeoutType_Double, "Double");
			AddString(ASPxRichEditStringId.CharacterFormattingScript_Normal, "Normal");
			AddString(ASPxRichEditStringId.CharacterFormattingScript_Subscript, "Subscript");
			AddString(ASPxRichEditStringId.CharacterFormattingScript_Superscript, "Superscript");
			AddString(ASPxRichEditStringId.ParagraphTab0, "Indents And Spacing");
			AddString(ASPxRichEditStringId.ParagraphTab1, "Line And Page Breaks");
			AddString(ASPxRichEditStringId.General, "General");
			AddString(ASPxRichEditStringId.Alignment, "Alignment");
			AddString(ASPxRichEditStringId.Left, "Left");
			AddString(ASPxRichEditStringId.Right, "Right");
			AddString(ASPxRichEditStringId.Centered, "Centered");
			AddString(ASPxRichEditStringId.Justified, "Justified");
			AddString(ASPxRichEditStringId.OutlineLevel, "Outline level");
			AddString(ASPxRichEditStringId.BodyText, "Body Text");
			AddString(ASPxRichEditStringId.Level, "Level");
			AddString(ASPxRichEditStringId.Indentation, "Indentation");
			AddString(ASPxRichEditStringId.Special, "Special");
			AddString(ASPxRichEditStringId.By, "By");
			// The parentheses are part of the stored text, so "(none)" is shown exactly as
			// written.
			AddString(ASPxRichEditStringId.none, "(none)");
			AddString(ASPxRichEditStringId.FirstLine, "First line");
			AddString(ASPxRichEditStringId.Hanging, "Hanging");
			AddString(ASPxRichEditStringId.Spacing, "Spacing");
			AddString(ASPxRichEditStringId.Before, "Before");
			AddString(ASPxRichEditStringId.LineSpacing, "Line spacing");
			AddString(ASPxRichEditStringId.At, "At");
			AddString(ASPxRichEditStringId.After, "After");
			AddString(ASPxRichEditStringId.Single, "Single");
			// The dot in "1.5 lines" is a literal character in the string, not a decimal value
			// parsed by this code.
			AddString(ASPxRichEditStringId.spacing_1_5_lines, "1.5 lines");
			AddString(ASPxRichEditStringId.Double, "Double");
			AddString(ASPxRichEditStringId.Multiple, "Multiple");
			AddString(ASPxRichEditStringId.Exactly, "Exactly");
			AddString(ASPxRichEditStringId.AtLeast, "At least");
			// This is one of the longer labels in the table. A translated version may take up more
			// room than the short captions around it.
			AddString(ASPxRichEditStringId.NoSpace, "Don't add space between paragraph of the same style");
			AddString(ASPxRichEditStringId.Pagination, "Pagination");
			AddString(ASPxRichEditStringId.KLT, "Keep lines together");
			AddString(ASPxRichEditStringId.PBB, "Page break before");
			AddString(ASPxRichEditStringId.Options, "Options");
			AddString(ASPxRichEditStringId.Preview, "Preview");
			AddString(ASPxRichEditStringId.Style, "Style");
			AddString(ASPxRichEditStringId.Color, "Color");
			AddString(ASPxRichEditStringId.SaveToServer, "Save file to the server");
			AddString(ASPxRichEditStringId.DownloadCopy, "Download a copy");
			AddString(ASPxRichEditStringId.FolderPath, "Folder path");
			AddString(ASPxRichEditStringId.FileType, "File type");
			AddString(ASPxRichEditStringId.FileName, "File name");
			AddString(ASPxRichEditStringId.ChooseType, "Choose download file type");
			AddString(ASPxRichEditStringId.SaveFileAs, "Save file as");
			AddString(ASPxRichEditStringId.Invalid_FileName, "Invalid file name");
			AddString(ASPxRichEditStringId.Portrait, "Portrait");
			AddString(ASPxRichEditStringId.Landscape, "Landscape");
			AddString(ASPxRichEditStringId.Continuous, "Continuous");
			AddString(ASPxRichEditStringId.NewPage, "New page");
			AddString(ASPxRichEditStringId.EvenPage, "Even page");
			AddString(ASPxRichEditStringId.OddPage, "Odd page");
			AddString(ASPxRichEditStringId.WholeDocument, "Whole document");
			AddString(ASPxRichEditStringId.CurrentSection, "Current section");
			AddString(ASPxRichEditStringId.SelectedSections, "Selected sections");
			AddString(ASPxRichEditStringId.ThisPointForward, "This point forward");
			AddString(ASPxRichEditStringId.Margins, "Margins");
			AddString(ASPxRichEditStringId.Paper, "Paper");
			AddString(ASPxRichEditStringId.Layout, "Layout");
			AddString(ASPxRichEditStringId.Top, "Top");
			AddString(ASPxRichEditStringId.Bottom, "Bottom");
			AddString(ASPxRichEditStringId.Orientation, "Orientation");
			AddString(ASPxRichEditStringId.PaperSize, "Paper size");
			AddString(ASPxRichEditStringId.Width, "Width");
			AddString(ASPxRichEditStringId.Height, "Height");
			AddString(ASPxRichEditStringId.Section, "Section");
			AddString(ASPxRichEditStringId.SectionStart, "Section start");
			AddString(ASPxRichEditStringId.HeadersAndFooters, "Headers and footers");
			AddString(ASPxRichEditStringId.DifferentOddAndEven, "Different odd and even");
			AddString(ASPxRichEditStringId.DifferentFirstPage, "Different first page");
			AddString(ASPxRichEditStringId.ApplyTo, "Apply to");
			AddString(ASPxRichEditStringId.FromEdge, "From edge");
			AddString(ASPxRichEditStringId.Header, "Header");
			AddString(ASPxRichEditStringId.Footer, "Footer");
			AddString(ASPxRichEditStringId.CancelButton, "Cancel");
			// The OK and Cancel ids are shared button captions and can be reused across dialogs.
			AddString(ASPxRichEditStringId.OkButton, "OK");
			AddString(ASPxRichEditStringId.OpenButton, "Open");
			AddString(ASPxRichEditStringId.SaveAsButton, "Save");
			AddString(ASPxRichEditStringId.DownloadButton, "Download");
			AddString(ASPxRichEditStringId.SelectButton, "Select");
			AddString(ASPxRichEditStringId.InsertButton, "Insert");
			AddString(ASPxRichEditStringId.ChangeButton, "Change");
			AddString(ASPxRichEditStringId.CloseButton, "Close");
			AddString(ASPxRichEditStringId.InsertTable_TableSize, "Table Size");
			AddString(ASPxRichEditStringId.InsertTable_NumberOfColumns, "Number of columns");
			AddString(ASPxRichEditStringId.InsertTable_NumberOfRows, "Number of rows");
			AddString(ASPxRichEditStringId.SplitCells_MergeCells, "Merge cells before split");
			AddString(ASPxRichEditStringId.InsertCells_ShiftCellsRight, "Shift cells right");
			AddString(ASPxRichEditStringId.InsertCells_ShiftCellsDown, "Shift cells down");
			AddString(ASPxRichEditStringId.InsertCells_InsertEntireRow, "Insert entire row");
			AddString(ASPxRichEditStringId.InsertCells_InsertEntireColumn, "Insert entire column");
			AddString(ASPxRichEditStringId.DeleteCells_ShiftCellsLeft, "Shift cells left");
			AddString(ASPxRichEditStringId.DeleteCells_ShiftCellsUp, "Shift cells up");
			AddString(ASPxRichEditStringId.DeleteCells_DeleteEntireRow, "Delete entire row");
			AddString(ASPxRichEditStringId.DeleteCells_DeleteEntireColumn, "Delete entire column");
			AddString(ASPxRichEditStringId.InsertImage_FromWeb, "From the web (URL)");
			AddString(ASPxRichEditStringId.InsertImage_FromLocal, "From your computer");
			AddString(ASPxRichEditStringId.InsertImage_EnterUrl, "Enter image web address");
			AddString(ASPxRichEditStringId.InsertImage_UploadInstructions, "Browse your computer for the image file to upload");
			AddString(ASPxRichEditStringId.InsertImage_ImagePreview, "Image preview");
			AddString(ASPxRichEditStringId.TableProperties_Size, "Size");
			AddString(ASPxRichEditStringId.TableProperties_Alignment, "Alignment");
			AddString(ASPxRichEditStringId.TableProperties_VerticalAlignment, "Vertical alignment");
			AddString(ASPxRichEditStringId.TableProperties_MeasureIn, "Measure in");
			AddString(ASPxRichEditStringId.TableProperties_PreferredWidth, "Preferred width");
			AddString(ASPxRichEditStringId.TableProperties_IndentLeft, "Indent from left");
			AddString(ASPxRichEditStringId.TableProperties_SpecifyHeight, "Specify height");
			AddString(ASPxRichEditStringId.TableProperties_RowHeight, "Row height is");
			AddString(ASPxRichEditStringId.TableProperties_Table, "Table");
			AddString(ASPxRichEditStringId.TableProperties_Row, "Row");
			AddString(ASPxRichEditStringId.TableProperties_Column, "Column");
			AddString(ASPxRichEditStringId.TableProperties_Cell, "Cell");
			// The trailing ellipsis on these two button texts is stored as three separate dot
			// characters.
			AddString(ASPxRichEditStringId.TableProperties_Options, "Options...");
			AddString(ASPxRichEditStringId.TableProperties_BordersAndShading, "Borders and Shading...");
			AddString(ASPxRichEditStringId.TableProperties_PreviousRow, "Previous row");
			AddString(ASPxRichEditStringId.TableProperties_NextRow, "Next row");
			AddString(ASPxRichEditStringId.TableProperties_PreviousColumn, "Previous column");
			AddString(ASPxRichEditStringId.TableProperties_NextColumn, "Next column");
			AddString(ASPxRichEditStringId.TableProperties_CantSplit, "Allow row to break across pages");
			AddString(ASPxRichEditStringId.TableOptions_DefaultCellMargins, "Default cell margins");
			AddString(ASPxRichEditStringId.TableOptions_DefaultCellSpacing, "Default cell spacing");
			AddString(ASPxRichEditStringId.TableOptions_AllowSpacing, "Allow spacing between cells");
			AddString(ASPxRichEditStringId.TableOptions_AutoResize, "Automatically resize to fit contents");
			AddString(ASPxRichEditStringId.BorderShading_Borders, "Borders");
			AddString(ASPxRichEditStringId.BorderShading_Shading, "Shading");
			AddString(ASPxRichEditStringId.BorderShading_Fill, "Fill");
			AddString(ASPxRichEditStringId.BorderShading_BordersDescription, "Click on diagram below or use buttons to apply borders");
			AddString(ASPxRichEditStringId.BorderShading_BordersNone, "None");
			AddString(ASPxRichEditStringId.BorderShading_BordersBox, "Box");
			AddString(ASPxRichEditStringId.BorderShading_BordersAll, "All");
			AddString(ASPxRichEditStringId.BorderShading_BordersGrid, "Grid");
			AddString(ASPxRichEditStringId.BorderShading_BordersCustom, "Custom");
			AddString(ASPxRichEditStringId.CellOptions_CellMargins, "Cell margins");
			AddString(ASPxRichEditStringId.CellOptions_SameAsTable, "Same as the whole table");
			AddString(ASPxRichEditStringId.CellOptions_WrapText, "Wrap text");
			AddString(ASPxRichEditStringId.Columns_Presets, "Presets");
			AddString(ASPxRichEditStringId.Columns_NumberOfColumns, "Number of columns");
			AddString(ASPxRichEditStringId.Columns_WidthAndSpacing, "Width and spacing");
			AddString(ASPxRichEditStringId.Columns_EqualWidth, "Equal column width");
			// "Col #:" includes the hash sign and the colon as literal characters.
			AddString(ASPxRichEditStringId.Columns_Col, "Col #:");
			AddString(ASPxRichEditStringId.Columns_Width, "Width");
			AddString(ASPxRichEditStringId.Columns_Spacing, "Spacing");
			AddString(ASPxRichEditStringId.PageFile, "File");
			AddString(ASPxRichEditStringId.PageHome, "Home");
			AddString(ASPxRichEditStringId.PageInsert, "Insert");
			AddString(ASPxRichEditStringId.PagePageLayout, "Page Layout");
			AddString(ASPxRichEditStringId.PageReferences, "References");
			AddString(ASPxRichEditStringId.PageMailings, "Mail Merge");
			AddString(ASPxRichEditStringId.PageReview, "Review");
			AddString(ASPxRichEditStringId.PageView, "View");
			// Each caption here that joins two words with an ampersand writes it doubled, "&&".
			// Keep that form when adding or translating similar captions so they match.
			AddString(ASPxRichEditStringId.PageHeaderAndFooter, "Header && Footer");
			AddString(ASPxRichEditStringId.PageTableDesign, "Design");
			AddString(ASPxRichEditStringId.PageTableLayout, "Layout");
			AddString(ASPxRichEditStringId.PageFloatingObjects, "Format");
			AddString(ASPxRichEditStringId.GroupUndo, "Undo");
			AddString(ASPxRichEditStringId.GroupFont, "Font");
			AddString(ASPxRichEditStringId.GroupParagraph, "Paragraph");
			AddString(ASPxRichEditStringId.GroupClipboard, "Clipboard");
			AddString(ASPxRichEditStringId.GroupEditing, "Editing");
			AddString(ASPxRichEditStringId.GroupCommon, "Common");
			AddString(ASPxRichEditStringId.GroupStyles, "Styles");
			AddString(ASPxRichEditStringId.GroupZoom, "Zoom");
			AddString(ASPxRichEditStringId.GroupShow, "Show");
			AddString(ASPxRichEditStringId.GroupIllustrations, "Illustrations");
			AddString(ASPxRichEditStringId.GroupText, "Text");
			AddString(ASPxRichEditStringId.GroupTables, "Tables");
			AddString(ASPxRichEditStringId.GroupSymbols, "Symbols");
			AddString(ASPxRichEditStringId.GroupLinks, "Links");
			AddString(ASPxRichEditStringId.GroupPages, "Pages");
			AddString(ASPxRichEditStringId.GroupHeaderFooter, "Header && Footer");
			AddString(ASPxRichEditStringId.GroupHeaderFooterToolsDesignClose, "Close");
			AddString(ASPxRichEditStringId.GroupHeaderFooterToolsDesignNavigation, "Navigation");
			AddString(ASPxRichEditStringId.GroupMailMerge, "Mail Merge");
			AddString(ASPxRichEditStringId.GroupInsertFields, "Insert Fields");
			AddString(ASPxRichEditStringId.GroupMailMergeView, "View");
			AddString(ASPxRichEditStringId.GroupCurrentRecord, "Current Record");
			AddString(ASPxRichEditStringId.GroupFinish, "Finish");
			AddString(ASPxRichEditStringId.GroupDocumentViews, "Document Views");
			AddString(ASPxRichEditStringId.GroupHeaderFooterToolsDesignOptions, "Options");
			AddString(ASPxRichEditStringId.GroupHeaderFooterToolsDesignPosition, "Position");
			AddString(ASPxRichEditStringId.GroupPageSetup, "Page Setup");
			AddString(ASPxRichEditStringId.GroupDocumentProtection, "Protect");
			AddString(ASPxRichEditStringId.GroupDocumentProofing, "Proofing");
			AddString(ASPxRichEditStringId.GroupDocumentComment, "Comment");
			AddString(ASPxRichEditStringId.GroupDocumentTracking, "Tracking");
			AddString(ASPxRichEditStringId.GroupTableOfContents, "Table of Contents");
			AddString(ASPxRichEditStringId.GroupFloatingPictureToolsArrange, "Arrange");
			AddString(ASPxRichEditStringId.GroupFloatingPictureToolsShapeStyles, "Shape Styles");
			AddString(ASPxRichEditStringId.GroupCaptions, "Captions");
			AddString(ASPxRichEditStringId.GroupPageBackground, "Background");
			AddString(ASPxRichEditStringId.GroupDocumentLanguage, "Language");
			AddString(ASPxRichEditStringId.GroupView, "View");
			AddString(ASPxRichEditStringId.GroupTableToolsDesignTableStyleOptions, "Table Style Options");
			AddString(ASPxRichEditStringId.GroupTableToolsDesignTableStyles, "Table Styles");
			// Same doubled ampersand form as the other joined captions.
			AddString(ASPxRichEditStringId.GroupTableToolsDesignBordersAndShadings, "Borders && Shadings");
			AddString(ASPxRichEditStringId.GroupTableToolsLayoutTable, "Table");
			AddString(ASPxRichEditStringId.GroupTableToolsLayoutRowsAndColumns, "Rows && Columns");
			AddString(ASPxRichEditStringId.GroupTableToolsLayoutMerge, "Merge");
			AddString(ASPxRichEditStringId.GroupTableToolsLayoutCellSize, "Cell Size");
			AddString(ASPxRichEditStringId.GroupTableToolsLayoutAlignment, "Alignment");
			AddString(ASPxRichEditStringId.GroupFloatingObjectsShapeStyles, "Shape Styles");
			AddString(ASPxRichEditStringId.GroupFloatingObjectsArrange, "Arrange");
			// One generic required-field message, not one message per input.
			AddString(ASPxRichEditStringId.RequiredFieldError, "This field is required");
			AddString(ASPxRichEditStringId.MenuCmd_ToggleFullScreen, "Full Screen");
			// Description text for the full screen toggle, paired with MenuCmd_ToggleFullScreen.
			AddString(ASPxRichEditStringId.MenuCmd_ToggleFullScreenDescription, "Enable / disable the full screen mode.");
			AddString(ASPxRichEditStringId.SaveAsFileTitle, "Save As");
			AddString(ASPxRichEditStringId.OpenFileTitle, "Open");
			AddString(ASPxRichEditStringId.FontTitle, "Font");
			AddString(ASPxRichEditStringId.ParagraphTitle, "Paragraph");
			AddString(ASPxRichEditStringId.PageSetupTitle, "Page Setup");
			AddString(ASPxRichEditStringId.ColumnsTitle, "Columns");
			AddString(ASPxRichEditStringId.InsertTableTitle, "Insert Table");
			AddString(ASPxRichEditStringId.InsertTableCellsTitle, "Insert Cells");
			AddString(ASPxRichEditStringId.DeleteTableCellsTitle, "Delete Cells");
			AddString(ASPxRichEditStringId.SplitTableCellsTitle, "Split Cells");
			AddString(ASPxRichEditStringId.TablePropertiesTitle, "Table Properties");
			AddString(ASPxRichEditStringId.BorderShadingTitle, "Borders and Shading");
			AddString(ASPxRichEditStringId.InsertImageTitle, "Insert Picture");
			AddString(ASPxRichEditStringId.ErrorTitle, "Error");
			AddString(ASPxRichEditStringId.InsertMergeFieldTitle, "Insert Merge Field");
			AddString(ASPxRichEditStringId.ExportRangeTitle, "Export Range");
			AddString(ASPxRichEditStringId.BookmarkTitle, "Bookmark");
			AddString(ASPxRichEditStringId.FindReplaceTitle, "Find and Replace");
			AddString(ASPxRichEditStringId.SpellingTitle, "Spelling");
			AddString(ASPxRichEditStringId.InformationTitle, "Information");
			AddString(ASPxRichEditStringId.WarningTitle, "Warning");
			AddString(ASPxRichEditStringId.RulerMarginLeftTitle, "Margin Left");
			AddString(ASPxRichEditStringId.RulerMarginRightTitle, "Margin Right");
			AddString(ASPxRichEditStringId.RulerFirstLineIdentTitle, "First Line Ident");
			AddString(ASPxRichEditStringId.RulerHangingIdentTitle, "Hanging Ident");
			AddString(ASPxRichEditStringId.RulerLeftIdentTitle, "Left Ident");
			AddString(ASPxRichEditStringId.RulerRightIdentTitle, "Right Ident");
			AddString(ASPxRichEditStringId.RulerLeftTabTitle, "Left Tab");
			AddString(ASPxRichEditStringId.RulerRightTabTitle, "Right Tab");
			AddString(ASPxRichEditStringId.RulerCenterTabTitle, "Center Tab");
			// This entry stores the text "Decimal Title" for the decimal tab ruler element.
			AddString(ASPxRichEditStringId.RulerDecimalTabTitle, "Decimal Title");
			AddString(ASPxRichEditStringId.MarginsNormal, "Normal");
			AddString(ASPxRichEditStringId.MarginsNarrow, "Narrow");
			AddString(ASPxRichEditStringId.MarginsModerate, "Moderate");
			AddString(ASPxRichEditStringId.MarginsWide, "Wide");
			// Verbatim string literal. These texts contain no backslashes, so the @ prefix does
			// not change their content. The <br /> tags are literal characters in the stored text,
			// and a translation must keep them to preserve the same line breaks.
			AddString(ASPxRichEditStringId.ModelIsChangedError, @"The document has been modified outside the editor and needs to be reloaded. <br />Your last-minute changes might not be preserved, if any.");
			AddString(ASPxRichEditStringId.SessionHasExpiredError, @"Your session has expired. <br />Please refresh the page to continue.");
			// Same verbatim form. The break tag sits in the middle of the sentence.
			AddString(ASPxRichEditStringId.OpeningAndOverstoreImpossibleError, @"The open and save document operations are not allowed<br />since the working directory is not specified for the editor.");
			AddString(ASPxRichEditStringId.CantSaveToEmptyPathError, @"Cannot save a document opened not from a file. Handle the Saving event to process custom saving");
			// Uses three {0} placeholders in composite format syntax, which is filled from a
			// single argument. For example, formatting with "Ctrl" produces "Ctrl+X (cut), Ctrl+C
			// (copy) and Ctrl+V (paste)". A translation must keep {0}, and any literal brace
			// passed through string.Format would have to be doubled.
			AddString(ASPxRichEditStringId.ClipboardAccessDeniedError, @"Access to the clipboard is denied due to your browser's security policy. <br />Instead, you can use the keyboard shortcuts:<br />{0}+X (cut), {0}+C (copy) and {0}+V (paste).");
			// The touch variant has no placeholder and no break tags, unlike
			// ClipboardAccessDeniedError.
			AddString(ASPxRichEditStringId.ClipboardAccessDeniedErrorTouch, @"Access to the clipboard is denied due to your browser's security policy. Instead, use the native menu that can be invoked by tapping and holding selected content.");
			// InnerExceptionsError and AuthExceptionsError share the closing sentence about
			// reloading and lost changes. Only the cause they state differs.
			AddString(ASPxRichEditStringId.InnerExceptionsError, @"An unspecified error occurred and the editor needs to be reloaded. Your last changes can be lost.");
			AddString(ASPxRichEditStringId.AuthExceptionsError, @"Access to the document is restricted and the editor needs to be reloaded. Your last changes can be lost.");
			// Plain string without the @ prefix. It has no escape sequences, so the text is stored
			// as written.
			AddString(ASPxRichEditStringId.ConfirmOnLosingChanges, "Are you sure you want to perform the action? All unsaved document data will be lost.");
			AddString(ASPxRichEditStringId.RestartNumbering, "Restart Numbering");
			AddString(ASPxRichEditStringId.ContinueNumbering, "Continue Numbering");
			AddString(ASPxRichEditStringId.UpdateField, "Update Field");
			AddString(ASPxRichEditStringId.ToggleFieldCodes, "Toggle Field Codes");
			AddString(ASPxRichEditStringId.OpenHyperlink, "Open hyperlink");
			AddString(ASPxRichEditStringId.EditHyperlink, "Edit hyperlink..");
			AddString(ASPxRichEditStringId.RemoveHyperlink, "Remove hyperlink");
			AddString(ASPxRichEditStringId.CantOpenDocumentError, "The document could not be opened because a server error occurred.");
			AddString(ASPxRichEditStringId.CantSaveDocumentError, "The document could not be saved because a server error occurred.");
			// The message names the DOCVARIABLE keyword in uppercase, the same spelling as the
			// CreateEmptyDocVariableField caption.
			AddString(ASPxRichEditStringId.DocVariableExceptionError, "The DOCVARIABLE field could not be calculated because a server error occurred.");
			AddString(ASPxRichEditStringId.InvalidDocumentFormatError, "The file is corrupt and cannot be opened.");
			AddString(ASPxRichEditStringId.MenuCmd_CreateField, "Create Field");
			AddString(ASPxRichEditStringId.MenuCmd_CreateFieldDescription, "Create a dynamic element used as a placeholder for data that might change in a document.");
			AddString(ASPxRichEditStringId.MenuCmd_UpdateAllFields, "Update All Fields");
			AddString(ASPxRichEditStringId.MenuCmd_UpdateAllFieldsDescription, "Refresh all dynamic elements in the document by getting the latest source data.");
			AddString(ASPxRichEditStringId.ParagraphStyles, "Paragraph Styles");
			AddString(ASPxRichEditStringId.CharacterStyles, "Character Styles");
			AddString(ASPxRichEditStringId.BulletedAndNumberingTitle, "Bulleted and Numbering");
			AddString(ASPxRichEditStringId.CustomizeNumberedListTitle, "Customize Numbered List");
			AddString(ASPxRichEditStringId.CustomizeBulletedListTitle, "Customize Bulleted List");
			AddString(ASPxRichEditStringId.CustomizeOutlineNumberedTitle, "Customize Outline List");
			AddString(ASPxRichEditStringId.HyperlinkTitle, "Hyperlink");
			AddString(ASPxRichEditStringId.TabsTitle, "Tabs");
			AddString(ASPxRichEditStringId.SymbolsTitle, "Symbols");
			AddString(ASPxRichEditStringId.OtherLabels_None, "none");
			AddString(ASPxRichEditStringId.OtherLabels_All, "All");
			// This text starts in lowercase, mid-sentence, so it reads as a continuation of text
			// placed before it.
			AddString(ASPxRichEditStringId.OtherLabels_ConfirmToRewriteExistingFile, "already exist. Do you want to replace it?");
			AddString(ASPxRichEditStringId.Numbering_Character, "Character...");
			AddString(ASPxRichEditStringId.Numbering_Font, "Font...");
			AddString(ASPxRichEditStringId.Numbering_BulletCharacter, "Bullet character");
			AddString(ASPxRichEditStringId.Numbering_BulletPosition, "Bullet position");
			AddString(ASPxRichEditStringId.Numbering_TextPosition, "Text position");
			AddString(ASPxRichEditStringId.Numbering_AlignedAt, "Aligned at");
			AddString(ASPxRichEditStringId.Numbering_IndentAt, "Indent at");
			AddString(ASPxRichEditStringId.Numbering_StartAt, "Start at");
			AddString(ASPxRichEditStringId.Numbering_NumberFormat, "Number format");
			AddString(ASPxRichEditStringId.Numbering_NumberStyle, "Number style");
			AddString(ASPxRichEditStringId.Numbering_NumberPosition, "Number position");
			AddString(ASPxRichEditStringId.Numbering_Left, "Left");
			AddString(ASPxRichEditStringId.Numbering_Center, "Center");
			AddString(ASPxRichEditStringId.Numbering_Right, "Right");
			AddString(ASPxRichEditStringId.Numbering_FollowNumberWith, "Follow Number With");
			AddString(ASPxRichEditStringId.Numbering_Level, "Level");
			AddString(ASPxRichEditStringId.Numbering_TabCharacter, "Tab character");
			AddString(ASPxRichEditStringId.Numbering_Space, "Space");
			AddString(ASPxRichEditStringId.Numbering_Nothing, "Nothing");
			AddString(ASPxRichEditStringId.Numbering_Customize, "Customize...");
			AddString(ASPxRichEditStringId.Numbering_Bulleted, "Bulleted");
			AddString(ASPxRichEditStringId.Numbering_Numbered, "Numbered");
			AddString(ASPxRichEditStringId.Numbering_OutlineNumbered, "Outline Numbered");
			AddString(ASPxRichEditStringId.Hyperlink_EmailAddress, "E-mail address");
			// "URL" is stored in uppercase here, and the hyperlink labels keep their own casing,
			// such as "E-mail address".
			AddString(ASPxRichEditStringId.Hyperlink_Url, "URL");
			AddString(ASPxRichEditStringId.Hyperlink_Bookmark, "Bookmark");
			AddString(ASPxRichEditStringId.Hyperlink_WebPage, "Web page");
			AddString(ASPxRichEditStringId.Hyperlink_PlaceInThisDocument, "Place in this document");
			AddString(ASPxRichEditStringId.Hyperlink_EmailTo, "E-mail to");
			AddString(ASPxRichEditStringId.Hyperlink_Subject, "Subject");
			// The stored text is the single word "DisplayProperties", with no space.
			AddString(ASPxRichEditStringId.Hyperlink_DisplayProperties, "DisplayProperties");
			AddString(ASPxRichEditStringId.Hyperlink_Text, "Text");
			AddString(ASPxRichEditStringId.Hyperlink_ToolTip, "ToolTip");
			AddString(ASPxRichEditStringId.Hyperlink_InvalidEmail, "Invalid E-mail");
			AddString(ASPxRichEditStringId.Tabs_Set, "Set");
			AddString(ASPxRichEditStringId.Tabs_Clear, "Clear");
			AddString(ASPxRichEditStringId.Tabs_ClearAll, "Clear All");
			AddString(ASPxRichEditStringId.Tabs_TabStopPosition, "Tab stop position");
			AddString(ASPxRichEditStringId.Tabs_DefaultTabStops, "Default tab stops");
			AddString(ASPxRichEditStringId.Tabs_TabStopsToBeCleared, "Tab stops to be cleared");
			AddString(ASPxRichEditStringId.Tabs_Alignment, "Alignment");
			AddString(ASPxRichEditStringId.Tabs_Leader, "Leader");
			AddString(ASPxRichEditStringId.Tabs_Left, "Left");
			AddString(ASPxRichEditStringId.Tabs_Center, "Center");
			AddString(ASPxRichEditStringId.Tabs_Right, "Right");
			AddString(ASPxRichEditStringId.Tabs_Decimal, "Decimal");
			AddString(ASPxRichEditStringId.Tabs_None, "None");
			AddString(ASPxRichEditStringId.Tabs_Hyphens, "Hyphens");
			AddString(ASPxRichEditStringId.Tabs_EqualSign, "Equal signs");
			AddString(ASPxRichEditStringId.Tabs_Dots, "Dots");
			AddString(ASPxRichEditStringId.Tabs_Underline, "Underline");
			AddString(ASPxRichEditStringId.Tabs_MiddleDots, "Middle dots");
			AddString(ASPxRichEditStringId.Tabs_ThickLine, "Thick line");
			AddString(ASPxRichEditStringId.FinishMerge_From, "From");
			AddString(ASPxRichEditStringId.FinishMerge_Count, "Count");
			AddString(ASPxRichEditStringId.FinishMerge_MergeMode, "Merge mode");
			AddString(ASPxRichEditStringId.FinishMerge_AllRecords, "All records");
			AddString(ASPxRichEditStringId.FinishMerge_CurrentRecord, "Current record");
			AddString(ASPxRichEditStringId.FinishMerge_Range, "Range");
			AddString(ASPxRichEditStringId.FinishMerge_NewParagraph, "New Paragraph");
			AddString(ASPxRichEditStringId.FinishMerge_NewSection, "New Section");
			AddString(ASPxRichEditStringId.FinishMerge_JoinTables, "Join Tables");
			AddString(ASPxRichEditStringId.InsertMergeField_Fields, "Fields");
			AddString(ASPxRichEditStringId.Bookmarks_BookmarkName, "Bookmark Name");
			AddString(ASPxRichEditStringId.Bookmarks_SortBy, "Sort By");
			AddString(ASPxRichEditStringId.Bookmarks_Name, "Name");
			AddString(ASPxRichEditStringId.Bookmarks_Location, "Location");
			AddString(ASPxRichEditStringId.Bookmarks_Add, "Add");
			AddString(ASPxRichEditStringId.Bookmarks_Delete, "Delete");
			AddString(ASPxRichEditStringId.Bookmarks_GoTo, "Go To");
			// This is message text only. No check in this file makes sure a bookmark name begins
			// with a letter.
			AddString(ASPxRichEditStringId.Bookmarks_NameErrorText, "Bookmark names must begin with a letter");
			AddString(ASPxRichEditStringId.FindReplace_Find, "Find");
			AddString(ASPxRichEditStringId.FindReplace_AdvancedFind, "Advanced find");
			AddString(ASPxRichEditStringId.FindReplace_Replace, "Replace");
			AddString(ASPxRichEditStringId.FindReplace_ReplaceAll, "Replace All");
			AddString(ASPxRichEditStringId.FindReplace_ReplaceWith, "Replace with");
			AddString(ASPxRichEditStringId.FindReplace_Previous, "Previous");
			AddString(ASPxRichEditStringId.FindReplace_Next, "Next");
			AddString(ASPxRichEditStringId.FindReplace_MatchCase, "Match case");
			AddString(ASPxRichEditStringId.FindReplace_Results, "Results");
			AddString(ASPxRichEditStringId.FindReplace_NoResult, "We couldn't find what you were looking for.");
			AddString(ASPxRichEditStringId.FindReplace_TooLongResult, "The result is too long. Check out the pages to see your results in text.");
			// The placeholder is filled with a count. For example, formatting with 5 yields "5
			// entries have been replaced". The wording stays plural for any value, including 1.
			AddString(ASPxRichEditStringId.FindReplace_ReplaceAllNotify, "{0} entries have been replaced");
			AddString(ASPxRichEditStringId.FindReplace_Items, "Items");
			AddString(ASPxRichEditStringId.FindReplace_NoMatches, "No matches");
			// A lowercase single word, "of", also used by LayoutOptions_HorizontalBookLayoutOf
			// under a separate id.
			AddString(ASPxRichEditStringId.FindReplace_Of, "of");
			AddString(ASPxRichEditStringId.SpellingCheckCompletedInformation, "The spelling check is complete.");
			AddString(ASPxRichEditStringId.Spelling_IgnoreOnce, "Ignore Once");
			AddString(ASPxRichEditStringId.Spelling_IgnoreAll, "Ignore All");
			AddString(ASPxRichEditStringId.Spelling_AddToDictionary, "Add to Dictionary");
			AddString(ASPxRichEditStringId.Spelling_Delete, "Delete");
			AddString(ASPxRichEditStringId.Spelling_Change, "Change");
			AddString(ASPxRichEditStringId.Spelling_ChangeAll, "Change All");
			// The trailing colons on these labels are part of the stored text.
			AddString(ASPxRichEditStringId.Spelling_NotInDictionary, "Not in Dictionary:");
			AddString(ASPxRichEditStringId.Spelling_RepeatedWord, "Repeated Word:");
			AddString(ASPxRichEditStringId.Spelling_Suggestions, "Suggestions:");
			// The parentheses around this message are part of the text.
			AddString(ASPxRichEditStringId.Spelling_NoSpellingSuggestions, "(no spelling suggestions)");
			// The caption and the description are both "Sentence case.", each with a final period.
			AddString(ASPxRichEditStringId.MenuCmd_MakeTextSentenceCase, "Sentence case.");
			AddString(ASPxRichEditStringId.MenuCmd_MakeTextSentenceCaseDescription, "Sentence case.");
			AddString(ASPxRichEditStringId.MenuCmd_ShowCellOptionsForm, "Cell Margins");
			AddString(ASPxRichEditStringId.MenuCmd_ShowCellOptionsFormDescription, "Customize cell margins");
			AddString(ASPxRichEditStringId.MenuCmd_HeaderOffset, "Header from Top:");
			AddString(ASPxRichEditStringId.MenuCmd_FooterOffset, "Footer from Bottom:");
			// These descriptions are full sentences that explain which distance each offset
			// measures.
			AddString(ASPxRichEditStringId.MenuCmd_HeaderOffsetDescription, "Specify the distance from the top of the page to the top of the header.");
			AddString(ASPxRichEditStringId.MenuCmd_FooterOffsetDescription, "Specify the distance from the bottom of the page to the bottom of the footer.");
			// Layout option texts. Several begin in lowercase, such as "relative to", "of", "to
			// the right of" and "below", unlike most captions in the table.
			AddString(ASPxRichEditStringId.LayoutOptions_Inline, "In line with text");
			AddString(ASPxRichEditStringId.LayoutOptions_LockAnchor, "Lock Anchor");
			AddString(ASPxRichEditStringId.LayoutOptions_LockAspectRatio, "Lock aspect ratio");
			AddString(ASPxRichEditStringId.LayoutOptions_Reset, "Reset");
			AddString(ASPxRichEditStringId.LayoutOptions_BothSides, "Both sides");
			AddString(ASPxRichEditStringId.LayoutOptions_LeftOnly, "Left only");
			AddString(ASPxRichEditStringId.LayoutOptions_RightOnly, "Right only");
			AddString(ASPxRichEditStringId.LayoutOptions_LargestOnly, "Largest only");
			AddString(ASPxRichEditStringId.LayoutOptions_HorizontalPositionAlignmentInside, "Inside");
			AddString(ASPxRichEditStringId.LayoutOptions_HorizontalPositionAlignmentOutside, "Outside");
			AddString(ASPxRichEditStringId.LayoutOptions_Position, "Position");
			AddString(ASPxRichEditStringId.LayoutOptions_Vertical, "Vertical");
			AddString(ASPxRichEditStringId.LayoutOptions_Horizontal, "Horizontal");
			// Lowercase phrase that connects a position choice to a reference element.
			AddString(ASPxRichEditStringId.LayoutOptions_RelativeTo, "relative to");
			AddString(ASPxRichEditStringId.LayoutOptions_HorizontalBookLayoutOf, "of");
			AddString(ASPxRichEditStringId.LayoutOptions_AbsolutePosition, "Absolute position");
			AddString(ASPxRichEditStringId.LayoutOptions_RelativePosition, "Relative position");
			AddString(ASPxRichEditStringId.LayoutOptions_Alignment, "Alignment");
			AddString(ASPxRichEditStringId.LayoutOptions_BookLayout, "Book layout");
			AddString(ASPxRichEditStringId.LayoutOptions_ToTheRightOf, "to the right of");
			AddString(ASPxRichEditStringId.LayoutOptions_Below, "below");
			AddString(ASPxRichEditStringId.LayoutOptions_TextWrapping, "Text Wrapping");
			AddString(ASPxRichEditStringId.LayoutOptions_WrappingStyle, "Wrapping style");
			AddString(ASPxRichEditStringId.LayoutOptions_WrapText, "Wrap text");
			AddString(ASPxRichEditStringId.LayoutOptions_DistanceFromText, "Distance from text");
			AddString(ASPxRichEditStringId.LayoutOptions_Size, "Size");
			AddString(ASPxRichEditStringId.LayoutOptions_Absolute, "Absolute");
			AddString(ASPxRichEditStringId.LayoutOptions_Relative, "Relative");
			AddString(ASPxRichEditStringId.LayoutOptions_Rotate, "Rotate");
			AddString(ASPxRichEditStringId.LayoutOptions_Rotation, "Rotation");
			AddString(ASPxRichEditStringId.LayoutOptions_Scale, "Scale");
			AddString(ASPxRichEditStringId.LayoutOptions_OriginalSize, "Original size");
			// The three file manager messages share the second sentence, "It is already opened by
			// another user."
			AddString(ASPxRichEditStringId.FileManager_OpenedFileDeleteErrorText, "The file cannot be deleted. It is already opened by another user.");
			AddString(ASPxRichEditStringId.FileManager_OpenedFileMoveErrorText, "The file cannot be moved. It is already opened by another user.");
			AddString(ASPxRichEditStringId.FileManager_OpenedFileRenameErrorText, "The file cannot be renamed. It is already opened by another user.");
			// The caption stores the uppercase field keyword as it is, with no added wording. Its
			// Description partner holds the explanatory sentence.
			AddString(ASPxRichEditStringId.CreateDateField, "DATE");
			AddString(ASPxRichEditStringId.CreateDateFieldDescription, "Inserts the current date and time.");
			AddString(ASPxRichEditStringId.CreateTimeField, "TIME");
			AddString(ASPxRichEditStringId.CreateTimeFieldDescription, "Inserts the current time.");
			AddString(ASPxRichEditStringId.CreatePageField, "PAGE");
			AddString(ASPxRichEditStringId.CreatePageFieldDescription, "Inserts the number of the page containing the field.");
			AddString(ASPxRichEditStringId.CreatePageCountField, "NUMPAGES");
			AddString(ASPxRichEditStringId.CreatePageCountFieldDescription, "Inserts the total number of pages.");
			// The MERGEFIELD and DOCVARIABLE captions follow the same keyword-plus-description
			// pattern as DATE, TIME, PAGE and NUMPAGES.
			AddString(ASPxRichEditStringId.CreateEmptyMergeField, "MERGEFIELD");
			AddString(ASPxRichEditStringId.CreateEmptyMergeFieldDescription, "Retrieves a value from the bound data source.");
			AddString(ASPxRichEditStringId.CreateEmptyDocVariableField, "DOCVARIABLE");
			// This is the final AddString call and pairs with the last enum member. A new id would
			// get its call added after this one.
			AddString(ASPxRichEditStringId.CreateEmptyDocVariableFieldDescription, "Enables you to programmatically insert complex content when this field is updated.");
		}
	}
}
