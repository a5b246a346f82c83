namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// The results of a command that the client shows in its alert dialog; the localization script sends a text
	/// for each under its number.
	/// </summary>
	public enum ASPxRichEditCommandResult {
		ClipboardAccessDenied,
		ClipboardAccessDeniedTouch,
		DocumentModelChangedByOtherUser,
		ModelShouldBeRefreshed,
		EmptyPath,
		ShowInnerExceptions,
		ShowAuthExceptions,
		SessionExpired,
		CantOpenDocument,
		CantSaveDocument,
		DocVariableException,
		AllDataSourceRecordsIsChecked,
		InvalidDocumentFormatException,
		SpellCheckFinishedInformation
	}
}
namespace DevExpress.Web.ASPxRichEdit.Export {
	/// <summary>
	/// The history items whose formatting caches go to the client with the preset styles; each has the number of
	/// the same cache in a document's caches (JSONDocumentCachesExportLocation), so the client reads both alike.
	/// </summary>
	public enum Commands {
		CharacterFormattingHistoryItem = JSONDocumentCachesExportLocation.CharacterPropertiesCache,
		ParagraphFormattingHistoryItem = JSONDocumentCachesExportLocation.ParagraphPropertiesCache,
		TableRowPropertiesHistoryItem = JSONDocumentCachesExportLocation.TableRowPropertiesCache,
		TableCellPropertiesHistoryItem = JSONDocumentCachesExportLocation.TableCellPropertiesCache
	}
}
