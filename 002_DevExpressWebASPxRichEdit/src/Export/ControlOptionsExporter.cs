/*
 * Builds the hashtable of control options sent to the client from ASPxRichEditSettings: behavior
 * permissions, document capabilities and a few behavior values. Most entries are written only when
 * they differ from a default. A capability left at DocumentCapability.Default, a tab marker that
 * is a single tab character, a page break mode of NewLine, and AcceptsTab set to true produce no
 * key at all. The reader must therefore treat a missing key as that default.
 * RaiseClientEventsOnModificationsViaAPI is the one value written unconditionally.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Services;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit.Utils;

namespace DevExpress.Web.ASPxRichEdit.Export {
	public static class ControlOptionsExporter {
		/// <summary>
		/// Hashtable.Add throws on a duplicate key, so each property code may be registered only
		/// once per call.
		/// </summary>
		public static Hashtable ToHashtable(ASPxRichEditSettings settings) {
			Hashtable result = new Hashtable();
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Copy, settings.Behavior.Copy);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.CreateNew, settings.Behavior.CreateNew);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Cut, settings.Behavior.Cut);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Drag, settings.Behavior.Drag);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Drop, settings.Behavior.Drop);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Open, settings.Behavior.Open);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Paste, settings.Behavior.Paste);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Printing, settings.Behavior.Printing);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Save, settings.Behavior.Save);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.SaveAs, settings.Behavior.SaveAs);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.FullScreen, settings.Behavior.FullScreen);

			RegisterDocumentCapability(result, JSONControlOptionsProperty.Bookmarks, settings.DocumentCapabilities.Bookmarks);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.CharacterFormatting, settings.DocumentCapabilities.CharacterFormatting);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.CharacterStyle, settings.DocumentCapabilities.CharacterStyle);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Fields, settings.DocumentCapabilities.Fields);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Hyperlinks, settings.DocumentCapabilities.Hyperlinks);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.InlinePictures, settings.DocumentCapabilities.InlinePictures);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.ParagraphFormatting, settings.DocumentCapabilities.ParagraphFormatting);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Paragraphs, settings.DocumentCapabilities.Paragraphs);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.ParagraphStyle, settings.DocumentCapabilities.ParagraphStyle);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.ParagraphTabs, settings.DocumentCapabilities.ParagraphTabs);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Sections, settings.DocumentCapabilities.Sections);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.TabSymbol, settings.DocumentCapabilities.TabSymbol);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Undo, settings.DocumentCapabilities.Undo);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.NumberingBulleted, settings.DocumentCapabilities.Numbering.Bulleted);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.NumberingMultiLevel, settings.DocumentCapabilities.Numbering.MultiLevel);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.NumberingSimple, settings.DocumentCapabilities.Numbering.Simple);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.HeadersFooters, settings.DocumentCapabilities.HeadersFooters);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Tables, settings.DocumentCapabilities.Tables);
			RegisterDocumentCapability(result, JSONControlOptionsProperty.TableStyle, settings.DocumentCapabilities.TableStyle);
			// Download is a behavior setting even though it is registered after the document
			// capabilities; order of insertion has no effect on a Hashtable.
			RegisterDocumentCapability(result, JSONControlOptionsProperty.Download, settings.Behavior.Download);

			// The marker is compared with a single tab character, and any other string, including
			// a longer or empty one, is sent as is.
			if(settings.Behavior.TabMarker != "\t")
				result.Add((int)JSONControlOptionsProperty.TabMarker, settings.Behavior.TabMarker);

			// The mode is sent as its integer enum value.
			if(settings.Behavior.PageBreakInsertMode != PageBreakInsertMode.NewLine)
				result.Add((int)JSONControlOptionsProperty.PageBreakInsertMode, (int)settings.Behavior.PageBreakInsertMode);

			// Only false is ever written here, and it is stored as a bool rather than an int,
			// because true is the default that is left out.
			if(!settings.Behavior.AcceptsTab)
				result.Add((int)JSONControlOptionsProperty.AcceptsTab, settings.Behavior.AcceptsTab);

			// Unlike the options above, this flag is written whether it is true or false, so the
			// key is always present in the result.
			result.Add((int)JSONControlOptionsProperty.RaiseClientEventsOnModificationsViaAPI, ExportHelper.BoolToInt(settings.Behavior.RaiseClientEventsOnModificationsViaAPI));

			return result;
		}
		/// <summary>
		/// Skips Default so that the client falls back to its own default. Any other value is
		/// stored as the integer of the enum under the integer of the property code.
		/// </summary>
		static void RegisterDocumentCapability(Hashtable result, JSONControlOptionsProperty type, DocumentCapability capability) {
			if (capability != DocumentCapability.Default)
				result.Add((int)type, (int)capability);
		}
	}
}
