namespace DevExpress.Web.ASPxRichEdit.Export {
	// The key enums of the client's JSON model that GlobalEnums.cs lacks. A member's number is its key, so each
	// enum lists its members in the order the exporters write them.
	#region Runs and sub-documents
	public enum WebRunType {
		TextRun,
		ParagraphRun,
		SectionRun,
		FieldCodeStartRun,
		FieldCodeEndRun,
		FieldResultEndRun,
		LayoutDependentRun,
		FootNoteRun,
		EndNoteRun,
		InlinePictureRun,
		InlineTextBoxRun,
		AnchoredPictureRun,
		AnchoredTextBoxRun
	}
	public enum SubDocumentInfoType {
		Main,
		Header,
		Footer,
		TextBox
	}
	/// <summary>
	/// Same numbers as JSONPieceTableInfo, which the import reads.
	/// </summary>
	public enum JSONAdditionalPieceTableOptionsProperty {
		DocumentInfoType,
		PieceTableData,
		ParentPieceTableId
	}
	/// <summary>
	/// Same numbers as JSONCachesDataProperty, which the import reads: the piece tables go out under the key
	/// the import reads as SubDocuments.
	/// </summary>
	public enum JSONDocumentCachesExportLocation {
		CharacterPropertiesCache,
		ParagraphPropertiesCache,
		ListLevelPropertiesCache,
		TableRowPropertiesCache,
		TableCellPropertiesCache,
		AdditionalPieceTables,
		FontInfoCache
	}
	#endregion
	#region Formatting
	/// <summary>
	/// UseValue is 17: a client's character properties carry their use-value mask under "17".
	/// </summary>
	public enum JSONCharacterFormattingProperty {
		FontInfoIndex,
		FontSize,
		FontBold,
		FontItalic,
		FontStrikeoutType,
		FontUnderlineType,
		AllCaps,
		StrikeoutWordsOnly,
		UnderlineWordsOnly,
		ForeColor,
		BackColor,
		UnderlineColor,
		StrikeoutColor,
		Script,
		Hidden,
		LangInfo,
		NoProof,
		UseValue,
		FontName
	}
	/// <summary>
	/// The exporter writes the use-value mask as UseCommandValue and the import reads it as UseValue: both
	/// names are one key.
	/// </summary>
	public enum JSONParagraphFormattingProperty {
		Alignment,
		FirstLineIndent,
		FirstLineIndentType,
		LeftIndent,
		LineSpacing,
		LineSpacingType,
		RightIndent,
		SpacingAfter,
		SpacingBefore,
		SuppressHyphenation,
		SuppressLineNumbers,
		ContextualSpacing,
		PageBreakBefore,
		BeforeAutoSpacing,
		AfterAutoSpacing,
		KeepWithNext,
		KeepLinesTogether,
		WidowOrphanControl,
		OutlineLevel,
		UseValue,
		DivId,
		BackColor,
		LeftBorder,
		RightBorder,
		TopBorder,
		BottomBorder,
		UseCommandValue = UseValue
	}
	public enum JSONListLevelProperty {
		Start,
		Format,
		ConvertPreviousLevelNumberingToDecimal,
		SuppressBulletResize,
		SuppressRestart,
		Alignment,
		DisplayFormatString,
		RelativeRestartLevel,
		Separator,
		TemplateCode,
		OriginalLeftIndent,
		Legacy,
		LegacySpace,
		LegacyIndent
	}
	public enum JSONTabInfoProperty {
		Alignment,
		Leader,
		Position,
		Deleted,
		IsDefault
	}
	public enum JSONSize {
		Width,
		Height
	}
	public enum JSONWidthUnitProperty {
		Type,
		Value
	}
	public enum JSONHeightUnitProperty {
		Type,
		Value
	}
	public enum JSONShapeProperty {
		FillColor,
		OutlineColor,
		OutlineWidth
	}
	public enum JSONTextBoxProperties {
		ResizeShapeToFitText,
		Upright,
		VerticalAlignment,
		WrapText,
		LeftMargin,
		RightMargin,
		TopMargin,
		BottomMargin
	}
	#endregion
	#region Sections and header/footer texts
	public enum JSONSectionProperty {
		MarginLeft,
		MarginTop,
		MarginRight,
		MarginBottom,
		ColumnCount,
		Space,
		EqualWidthColumns,
		ColumnsInfo,
		PageWidth,
		PageHeight,
		StartType,
		Landscape,
		DifferentFirstPage,
		HeaderOffset,
		FooterOffset
	}
	public enum JSONHeaderFooterStringProperty {
		Center,
		Right,
		Left,
		CenterField,
		RightField,
		LeftField,
		PageNumber,
		PageCount,
		DateAndTime
	}
	#endregion
	#region Styles
	/// <summary>
	/// Keys 0 to 7; the style kinds' own keys start at 8.
	/// </summary>
	public enum JSONStyleBaseProperty {
		StyleName,
		Deleted,
		Hidden,
		ParentStyleName,
		Semihidden,
		LocalizedStyleName,
		IsDefault,
		Base64EncodedImage
	}
	public enum JSONStylesProperty {
		Character,
		Paragraph,
		NumberingList,
		Table
	}
	public enum JSONTableStyleProperty {
		BaseConditionalStyle = 8,
		ConditionalStyles = 9
	}
	public enum JSONTableConditionalStyleProperty {
		TableProperties,
		TableRowPropertiesIndex,
		TableCellPropertiesIndex,
		MaskedCharacterPropertiesCacheIndex,
		MaskedParagraphPropertiesCacheIndex,
		Tabs
	}
	#endregion
	#region Tables
	public enum JSONEnumTableProperty {
		CellMargins,
		CellSpacing,
		Indent,
		Borders,
		TableStyleColBandSize,
		TableStyleRowBandSize,
		IsTableOverlap,
		AvoidDoubleBorders,
		LayoutType,
		BackgroundColor,
		TableRowAlignment,
		BottomFromText,
		LeftFromText,
		TopFromText,
		RightFromText,
		TableHorizontalPosition,
		TableVerticalPosition,
		HorizontalAlignMode,
		VerticalAlignMode,
		HorizontalAnchorType,
		VerticalAnchorType,
		TextWrapping,
		UseValue,
		PreferredWidth,
		TableLookTypes
	}
	public enum JSONTableBordersProperty {
		TopBorder,
		RightBorder,
		BottomBorder,
		LeftBorder,
		InsideHorizontalBorder,
		InsideVerticalBorder,
		TopLeftDiagonalBorder,
		TopRightDiagonalBorder
	}
	public enum JSONCellMarginsProperty {
		Top,
		Right,
		Bottom,
		Left
	}
	#endregion
	#region Spell checker options
	public enum JSONSpellCheckerOptionsProperty {
		Culture,
		Enabled,
		LevenshteinDistance,
		SuggestionCount,
		IgnoreEmails,
		IgnoreMixedCaseWords,
		IgnoreRepeatedWords,
		IgnoreUpperCaseWords,
		IgnoreUri,
		IgnoreWordsWithNumbers,
		Dictionaries
	}
	public enum JSONSpellCheckerDictionariesProperty {
		Culture,
		CacheKey,
		DictionaryPath,
		Type,
		AlphabetPath,
		EncodingName,
		GrammarPath
	}
	public enum JSONSpellCheckerDictionaryTypesProperty {
		Dictionary,
		CustomDictionary,
		OpenOfficeDictionary,
		ISpellDictionary,
		HunspellDictionary
	}
	#endregion
}
