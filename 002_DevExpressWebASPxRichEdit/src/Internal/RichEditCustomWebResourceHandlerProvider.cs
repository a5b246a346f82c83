/*
 * Registers named handlers that produce rich edit client resources on demand: a loading-image URL,
 * the default font list as JSON, the preset styles with their format caches as JSON, and one
 * script of localized strings. Each provider adds entries to a dictionary it is given, keyed by
 * handler name, and each entry maps a string argument to the text to send. The handlers build
 * their text without consulting that argument. The style, font and localization handlers rebuild
 * their output on every call, while the image URL is resolved once at registration.
 */
using System.Collections.Generic;
using System.Collections;
using DevExpress.Utils;
using DevExpress.Web.Internal;
using DevExpress.Web.Localization;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	public sealed class RichEditCustomWebResourceHandlerProvider : ICustomWebResourceHandlerProvider {
		/// <summary>
		/// Dictionary.Add throws ArgumentException when a key is already present, so none of these
		/// three names may be registered by another provider sharing the dictionary.
		/// </summary>
		void ICustomWebResourceHandlerProvider.RegisterCustomWebResourceHandlers(Dictionary<string, Function<string, string>> handlers) {
			// The URL is resolved here, once per registration, and captured by the delegate, so
			// later calls return the stored string instead of looking it up again.
			handlers.Add("ImageLoadingUrl", GetImageLoadingUrlResourceDelegate(ResourceManager.GetResourceUrl(null, typeof(ASPxRichEdit), "DevExpress.Web.ASPxRichEdit.Images.reImageLoading.gif")));
			handlers.Add("RichEditDefaultFonts", GetDefaultFontsResourceDelegate());
			handlers.Add("RichEditPresetStyles", GetPresetStylesResourceDelegate());
		}
		/// <summary>
		/// Wraps a fixed string in a handler that returns it for any argument, null included.
		/// </summary>
		static Function<string, string> GetImageLoadingUrlResourceDelegate(string imageLoadingUrl) {
			return (p) => {
				return imageLoadingUrl;
			};
		}
		static Function<string, string> GetPresetStylesResourceDelegate() {
			return (p) => {
				Hashtable stylesCollection = new Hashtable();
				// A fresh set of caches for each call, handed to every exporter below, so all
				// three exports work with the same cache objects that are read back under key 6.
				WebCaches caches = new WebCaches();
				// Keys 0, 1 and 2 hold the character, paragraph and table preset lists, each style
				// turned into a hashtable by its own exporter.
				stylesCollection.Add(0, ExportHelper.ToArrayList<CharacterStyle>(RichEditPresetStylesHelper.PresetCharacterStyles, (style) => {
					return CharacterStyleExporter.ToHashtable(style, caches.CharacterFormattingExporter);
				}));
				stylesCollection.Add(1, ExportHelper.ToArrayList<ParagraphStyle>(RichEditPresetStylesHelper.PresetParagraphStyles, (style) => {
					return ParagraphStyleExporter.ToHashtable(style, caches.CharacterFormattingExporter, caches.ParagraphFormattingExporter);
				}));
				stylesCollection.Add(2, ExportHelper.ToArrayList<TableStyle>(RichEditPresetStylesHelper.PresetTableStyles, (style) => {
					return TableStyleExporter.ToHashtable(style, caches);
				}));
				// This table is built only after all three exports because the exporters were
				// handed these caches during those calls, and reading them earlier would miss what
				// the exports did. Keys are command enum values as decimal strings, so a member
				// with integer value 5 becomes the key "5". Row and cell caches go through
				// getFinalHashtable, while the formatting caches are taken directly.
				Hashtable caches_cache = new Hashtable() {
				{ ((int)Commands.CharacterFormattingHistoryItem).ToString(), caches.CharacterFormattingExporter.Cache },
				{ ((int)Commands.ParagraphFormattingHistoryItem).ToString(), caches.ParagraphFormattingExporter.Cache },
				{ ((int)Commands.TableRowPropertiesHistoryItem).ToString(),  caches.TableRowPropertiesCache.getFinalHashtable()},
				{ ((int)Commands.TableCellPropertiesHistoryItem).ToString(),  caches.TableCellPropertiesCache.getFinalHashtable()}
				};
				stylesCollection.Add(6, caches_cache);
				// Formatting is turned off and double quote marks on, the same settings used by
				// the default fonts handler and the preset style names.
				JSONOptions options = new JSONOptions(true, false, false);
				options.UseFormatting = false;
				options.UseDoubleQuotesMark = true;
				return HtmlConvertor.ToJSON(stylesCollection, options);
			};
		}
		static Function<string, string> GetDefaultFontsResourceDelegate() {
			return (p) => {
				JSONOptions options = new JSONOptions(true, false, false);
				options.UseFormatting = false;
				options.UseDoubleQuotesMark = true;
				// Each entry of WebFontInfoCache.DefaultFonts is turned into a hashtable by
				// ToHashtable, collected into a list, and the whole list is serialized as one JSON
				// string.
				return HtmlConvertor.ToJSON(ExportHelper.ToArrayList<WebFontInfo>(WebFontInfoCache.DefaultFonts, (fontInfo) => {
					return fontInfo.ToHashtable();
				}), options);
			};
		}
	}
	/// <summary>
	/// Supplies a single handler whose output is JavaScript, not plain JSON: a run of assignment
	/// statements that set localized texts on client-side objects.
	/// </summary>
	public sealed class RichEditLocalizationCustomWebResourceHandlerProvider : ICustomWebResourceHandlerProvider {
		void ICustomWebResourceHandlerProvider.RegisterCustomWebResourceHandlers(Dictionary<string, Function<string, string>> handlers) {
			handlers.Add("RichEditLocalization", GetLocalizationDelegate());
		}
		static Function<string, string> GetLocalizationDelegate() {
			return (p) => {
				// Each helper returns one complete statement ending in ";\n", so appending them
				// yields a script such as Titles={...}; then AlertTexts={...}; on separate lines,
				// and the order here only decides the order of those assignments.
				System.Text.StringBuilder result = new System.Text.StringBuilder();
				result.Append(GetDialogTitles());
				result.Append(GetAlertDialogTexts());
				result.Append(GetDialogOtherLabels());
				result.Append(GetQuickSearchPanelLabels());
				result.Append(GetPopupMenuItems());
				result.Append(GetSpellingPopupMenuItems());
				result.Append(GetLocalizedPresetStylesNames());
				return result.ToString();
			};
		}
		static string GetDialogTitles() {
			// Keys are the client-side dialog names and values come from ASPxRichEditLocalizer.
			// This uses the converter's default JSON options, unlike the preset style names.
			string dialogTitleJson = "ASPxClientRichEdit.ASPxRichEditDialogList.Titles=" + HtmlConvertor.ToJSON(new Hashtable() {
				{ "Columns", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ColumnsTitle) },
				{ "Error", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ErrorTitle) },
				{ "Font", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FontTitle) },
				{ "InsertTable", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertTableTitle) },
				{ "InsertTableCells", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertTableCellsTitle) },
				{ "DeleteTableCells", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.DeleteTableCellsTitle) },
				{ "SplitTableCells", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SplitTableCellsTitle) },
				{ "TableProperties", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.TablePropertiesTitle) },
				{ "BorderShading", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.BorderShadingTitle) },
				{ "InsertMergeField", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertMergeFieldTitle) },
				{ "ExportRange", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ExportRangeTitle) },
				{ "Bookmark", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.BookmarkTitle) },
				{ "FindReplace", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplaceTitle) },
				{ "InsertImage", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InsertImageTitle) },
				{ "OpenFile", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OpenFileTitle) },
				{ "PageSetup", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.PageSetupTitle) },
				{ "Paragraph", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ParagraphTitle) },
				{ "SaveAsFile", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SaveAsFileTitle) },
				{ "BulletedAndNumbering", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.BulletedAndNumberingTitle) },
				{ "CustomizeNumberedList", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CustomizeNumberedListTitle) },
				{ "CustomizeBulletedList", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CustomizeBulletedListTitle) },
				{ "CustomizeOutlineNumbered", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CustomizeOutlineNumberedTitle) },
				{ "Hyperlink", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.HyperlinkTitle)},
				{ "Tabs", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.TabsTitle)},
				{ "Symbols", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SymbolsTitle)},
				{ "Spelling", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SpellingTitle)},
				{ "Information", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InformationTitle)},
				{ "Warning", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.WarningTitle) },
				{ "Layout", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Layout) }
				}) + ";\n";
			return dialogTitleJson;
		}
		static string GetAlertDialogTexts() {
			string alertDialogTextJson = "ASPxClientRichEdit.ASPxRichEditDialogList.AlertTexts=" + HtmlConvertor.ToJSON(new Hashtable() {
				{(int)ASPxRichEditCommandResult.ClipboardAccessDenied, RenderUtils.Browser.Platform.IsMacOS  ? 
					string.Format(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ClipboardAccessDeniedError), "Command") :
					string.Format(ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ClipboardAccessDeniedError), "Ctrl")}, 
				{(int)ASPxRichEditCommandResult.ClipboardAccessDeniedTouch, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ClipboardAccessDeniedErrorTouch) },
				{(int)ASPxRichEditCommandResult.DocumentModelChangedByOtherUser, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.ModelIsChangedError) },
				{(int)ASPxRichEditCommandResult.ModelShouldBeRefreshed, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OpeningAndOverstoreImpossibleError) },
				{ (int)ASPxRichEditCommandResult.EmptyPath, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CantSaveToEmptyPathError) },
				{(int)ASPxRichEditCommandResult.ShowInnerExceptions, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InnerExceptionsError) },
				{(int)ASPxRichEditCommandResult.ShowAuthExceptions, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.AuthExceptionsError) },
				{(int)ASPxRichEditCommandResult.SessionExpired, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SessionHasExpiredError) },
				{(int)ASPxRichEditCommandResult.CantOpenDocument, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CantOpenDocumentError) },
				{(int)ASPxRichEditCommandResult.CantSaveDocument, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.CantSaveDocumentError) },
				{(int)ASPxRichEditCommandResult.DocVariableException, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.DocVariableExceptionError) },
				{(int)ASPxRichEditCommandResult.AllDataSourceRecordsIsChecked, ASPxperienceLocalizer.GetString(ASPxperienceStringId.DocumentMergeAllDataSourceRecordsIsChecked) },
				{(int)ASPxRichEditCommandResult.InvalidDocumentFormatException, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.InvalidDocumentFormatError) },
				{(int)ASPxRichEditCommandResult.SpellCheckFinishedInformation, ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.SpellingCheckCompletedInformation) }
				}) + ";\n";
			return alertDialogTextJson;
		}
		static string GetDialogOtherLabels() {
			// Holds labels that belong to no single dialog, mixing general words with find,
			// replace and spelling messages.
			string dialogOtherLabelsJson = "ASPxClientRichEdit.ASPxRichEditDialogList.OtherLabels=" + HtmlConvertor.ToJSON(new Hashtable() {
				{ "None", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OtherLabels_None) },
				{ "All", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OtherLabels_All) },
				{ "ConfirmToRewriteExistingFile", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.OtherLabels_ConfirmToRewriteExistingFile) },
				{ "FindNoResult", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplace_NoResult) },
				{ "FindTooLongResult", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplace_TooLongResult) },
				{ "ReplaceAllNotify", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplace_ReplaceAllNotify) },
				{ "NoSpellingSuggestions", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.Spelling_NoSpellingSuggestions)}
				}) + ";\n";
			return dialogOtherLabelsJson;
		}
		static string GetQuickSearchPanelLabels() {
			// Sets the three fragments the quick search panel needs to show its match counts or
			// the absence of matches.
			string quickSearchPanelLabelsJson = "ASPxClientRichEdit.QuickSearchPanel.Labels=" + HtmlConvertor.ToJSON(new Hashtable() {
				{ "Items", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplace_Items)},
				{ "NoMatches", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplace_NoMatches)},
				{ "Of", ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FindReplace_Of)}
			}) + ";\n";
			return quickSearchPanelLabelsJson;
		}
		static string GetPopupMenuItems() {
			// Each call builds a new collection and fills it with the default items before
			// Serialize, so the script carries the full default menu and nothing is shared between
			// calls.
			RichEditPopupMenuItemCollection popupMenuItemProperties = new RichEditPopupMenuItemCollection();
			popupMenuItemProperties.CreateDefaultItems();
			string popupMenuItemPropertiesJson = "ASPxClientRichEdit.PopupMenuItemProperties=" + HtmlConvertor.ToJSON(popupMenuItemProperties.Serialize()) + ";\n";
			return popupMenuItemPropertiesJson;
		}
		static string GetSpellingPopupMenuItems() {
			// Follows the same pattern as the default menu, but is filled by CreateSpellingItems
			// and assigned to its own client property.
			RichEditPopupMenuItemCollection spellingPopupMenuItemProperties = new RichEditPopupMenuItemCollection();
			spellingPopupMenuItemProperties.CreateSpellingItems();
			string spellingPopupMenuItemPropertiesJson = "ASPxClientRichEdit.SpellingPopupMenuItemProperties=" + HtmlConvertor.ToJSON(spellingPopupMenuItemProperties.Serialize()) + ";\n";
			return spellingPopupMenuItemPropertiesJson;
		}
		static string GetLocalizedPresetStylesNames() {
			// Maps each preset style's StyleName to its LocalizedStyleName for all three style
			// kinds in one table. Hashtable.Add throws ArgumentException on a repeated key, so a
			// name shared by a character and a paragraph style, or repeated within one list, makes
			// the whole handler call fail.
			Hashtable names = new Hashtable();
			foreach (CharacterStyle style in RichEditPresetStylesHelper.PresetCharacterStyles) {
				names.Add(style.StyleName, style.LocalizedStyleName);
			}
			foreach (ParagraphStyle style in RichEditPresetStylesHelper.PresetParagraphStyles) {
				names.Add(style.StyleName, style.LocalizedStyleName);
			}
			foreach (TableStyle style in RichEditPresetStylesHelper.PresetTableStyles) {
				names.Add(style.StyleName, style.LocalizedStyleName);
			}
			JSONOptions options = new JSONOptions(true, false, false);
			options.UseFormatting = false;
			options.UseDoubleQuotesMark = true;
			// Unlike the other statements, this one assigns to __aspxRichEdit.StylesManager. It
			// uses the compact double-quoted options that the styles JSON also uses.
			string presetStyleLocNamesJson = "__aspxRichEdit.StylesManager.presetStylesLocalizedNames=" + HtmlConvertor.ToJSON(names, options) + ";\n";
			return presetStyleLocNamesJson;
		}
	}
}
