/*
 * Turns a rich-edit document model's styles, tab stops, sizes and character formatting into
 * Hashtables and ArrayLists, and reads the same structures back into the model. Each Hashtable key
 * is the integer value of a JSON property enum written as a string, so export and import must use
 * the same enum members for a value to round-trip. ExportHelper.ExportModelToJSON serializes the
 * whole exported tree to a JSON string, and JSONImportHelper reads values back on import. Style
 * import runs in two passes: every style of every kind is created first, and a finishing pass then
 * links styles to each other by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Internal;
using System.Drawing;
using DevExpress.XtraRichEdit.Api.Native.Implementation;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.Office.Utils;
using DevExpress.Web;
using DevExpress.Web.Internal;

namespace DevExpress.Web.ASPxRichEdit.Export
{
	#region StylesExporter
	public static class StylesExporter
	{
		/// <summary>
		/// Produces one ArrayList per style kind, each holding one Hashtable per style in
		/// collection order. Character and paragraph formatting go through the shared exporters
		/// held in webCaches, so they are written through the same WebCaches instance that is
		/// exported alongside the document.
		/// </summary>
		public static Hashtable ToHashtable(DocumentModel documentModel, WebCaches webCaches)
		{
			Hashtable jsonStyles = new Hashtable();
			ExportHelper.HtAdd(jsonStyles, JSONStylesProperty.Character, ExportHelper.ToArrayList(documentModel.CharacterStyles, delegate(CharacterStyle style) { return CharacterStyleExporter.ToHashtable(style, webCaches.CharacterFormattingExporter); }));
			ExportHelper.HtAdd(jsonStyles, JSONStylesProperty.Paragraph, ExportHelper.ToArrayList(documentModel.ParagraphStyles, delegate(ParagraphStyle style) { return ParagraphStyleExporter.ToHashtable(style, webCaches.CharacterFormattingExporter, webCaches.ParagraphFormattingExporter); }));
			ExportHelper.HtAdd(jsonStyles, JSONStylesProperty.NumberingList, ExportHelper.ToArrayList(documentModel.NumberingListStyles, delegate(NumberingListStyle style) { return NumberingListStyleExporter.ToHashtable(style); }));
			ExportHelper.HtAdd(jsonStyles, JSONStylesProperty.Table, ExportHelper.ToArrayList(documentModel.TableStyles, delegate(TableStyle style) { return TableStyleExporter.ToHashtable(style, webCaches); }));
			return jsonStyles;
		}

		/// <summary>
		/// The first four loops only create and add styles. The FinishImportFromHashtable loops run
		/// after every kind exists, so a link such as a numbering list style's parent can be
		/// resolved by name wherever it appears in the lists.
		/// </summary>
		public static void FromHashtable(DocumentModel documentModel, Hashtable jsonStyles, WebCaches webCaches)
		{
			ArrayList jsonCharacterStyles = JSONImportHelper.HtValue<ArrayList>(jsonStyles, JSONStylesProperty.Character);
			foreach (Hashtable h in jsonCharacterStyles)
				CharacterStyleExporter.FromHashtable(documentModel, h, webCaches);

			ArrayList jsonParagraphStyles = JSONImportHelper.HtValue<ArrayList>(jsonStyles, JSONStylesProperty.Paragraph);
			foreach (Hashtable h in jsonParagraphStyles)
				ParagraphStyleExporter.FromHashtable(documentModel, h, webCaches);

			ArrayList jsonNumberingListStyles = JSONImportHelper.HtValue<ArrayList>(jsonStyles, JSONStylesProperty.NumberingList);
			foreach (Hashtable h in jsonNumberingListStyles)
				NumberingListStyleExporter.FromHashtable(documentModel, h);

			ArrayList jsonTableStyles = JSONImportHelper.HtValue<ArrayList>(jsonStyles, JSONStylesProperty.Table);
			foreach (Hashtable h in jsonTableStyles)
				TableStyleExporter.FromHashtable(documentModel, h, webCaches);

			// Second pass, over the same ArrayLists and in the same kind order as the first.
			foreach (Hashtable h in jsonCharacterStyles)
				CharacterStyleExporter.FinishImportFromHashtable(documentModel, h, webCaches);

			foreach (Hashtable h in jsonParagraphStyles)
				ParagraphStyleExporter.FinishImportFromHashtable(documentModel, h, webCaches);

			foreach (Hashtable h in jsonNumberingListStyles)
				NumberingListStyleExporter.FinishImportFromHashtable(documentModel, h);

			foreach (Hashtable h in jsonTableStyles)
				TableStyleExporter.FinishImportFromHashtable(documentModel, h);
		}
	}
	#endregion

	#region TabPropertiesExporter
	public static class TabPropertiesExporter
	{
		/// <summary>
		/// Indexes from[i] for 0..Info.Count-1 and keeps the tab order in the returned list.
		/// </summary>
		public static List<Hashtable> ToHashtableList(TabProperties from)
		{
			int count = from.Info.Count;
			List<Hashtable> result = new List<Hashtable>(count);
			for (int i = 0; i < count; i++)
				result.Add(TabInfoExporter.ToHashtable(from[i]));
			return result;
		}

		/// <summary>
		/// SetTabs is called inside the loop, once for each JSON entry, so each added tab is
		/// written back before the next one is read. An empty list leaves tabProperties untouched.
		/// </summary>
		public static void FromHashtableList(ArrayList/*<Hashtable>*/ jsonTabs, TabProperties tabProperties)
		{
			foreach (Hashtable h in jsonTabs)
			{
				TabInfo tabInfo = TabInfoExporter.FromHashtable(h);
				TabFormattingInfo info = tabProperties.GetInfoForModification();
				info.Add(tabInfo);
				tabProperties.SetTabs(info);
			}
		}
	}
	#endregion

	#region SizeExporter
	public static class SizeExporter
	{
		public static Hashtable ToHashtable(Size size)
		{
			return ToHashtable(size.Width, size.Height);
		}
		public static Hashtable ToHashtable(int width, int height)
		{
			Hashtable jsonSize = new Hashtable();
			ExportHelper.HtAdd(jsonSize, JSONSize.Width, width);
			ExportHelper.HtAdd(jsonSize, JSONSize.Height, height);
			return jsonSize;
		}
		/// <summary>
		/// Convert.ToInt32 rounds to the nearest integer, with halves going to even: 10.6 becomes
		/// 11, 10.5 becomes 10, and 11.5 becomes 12.
		/// </summary>
		public static Hashtable ToHashtable(float width, float height)
		{
			Hashtable jsonSize = new Hashtable();
			ExportHelper.HtAdd(jsonSize, JSONSize.Width, Convert.ToInt32(width));
			ExportHelper.HtAdd(jsonSize, JSONSize.Height, Convert.ToInt32(height));
			return jsonSize;
		}
		/// <summary>
		/// Reads both values as ints, so any fraction dropped on export is not recovered.
		/// </summary>
		public static Size FromHashtable(Hashtable jsonSize)
		{
			int width = JSONImportHelper.HtValue<int>(jsonSize, JSONSize.Width);
			int height = JSONImportHelper.HtValue<int>(jsonSize, JSONSize.Height);
			return new Size(width, height);
		}
	}
	#endregion
	public static class ExportHelper
	{
		/// <summary>
		/// Maps one collection element to its Hashtable form for the ToArrayList overloads.
		/// </summary>
		public delegate Hashtable ItemHandler<T>(T element);

		#region Support methods
		/// <summary>
		/// Reads the value stored under enumValue in from and adds it under the same key in to.
		/// Hashtable.Add throws ArgumentException if to already has that key.
		/// </summary>
		public static void HtCopyFrom<T>(Hashtable to, Hashtable from, object enumValue)
		{
			HtAdd<T>(to, enumValue, JSONImportHelper.HtValue<T>(from, enumValue));
		}
		/// <summary>
		/// The key is the enum's integer value as a decimal string: a member whose value is 3
		/// becomes "3". The (int) cast unboxes, so enumValue must be a boxed value whose underlying
		/// type is int, or an InvalidCastException is thrown. Adding the same property twice throws
		/// ArgumentException.
		/// </summary>
		public static void HtAdd<T>(Hashtable ht, object enumValue, T value)
		{
			ht.Add(((int)enumValue).ToString(), value);
		}
		/// <summary>
		/// Stores booleans as 1 or 0 rather than true or false.
		/// </summary>
		public static void HtBool(Hashtable ht, object enumValue, bool value)
		{
			ht.Add(((int)enumValue).ToString(), value ? 1 : 0);
		}
		public static void HtString(Hashtable ht, object enumValue, string value)
		{
			ht.Add(((int)enumValue).ToString(), value);
		}
		public static void HtFloat(Hashtable ht, object enumValue, float value)
		{
			ht.Add(((int)enumValue).ToString(), value);
		}
		/// <summary>
		/// Stores bytes as a Base64 string. A null array is stored as null.
		/// </summary>
		public static void HtBytes(Hashtable ht, object enumValue, byte[] value)
		{
			ht.Add(((int)enumValue).ToString(), value == null ? null : Convert.ToBase64String(value));
		}
		public static int BoolToInt(bool val)
		{
			return val ? 1 : 0;
		}
		/// <summary>
		/// In System.Drawing, Color equality compares the named state as well as the ARGB value.
		/// Color.FromArgb on the ARGB of Empty or Transparent would therefore not compare equal to
		/// those constants. Matching these two values first lets the special colors survive a
		/// round-trip.
		/// </summary>
		public static Color GetColorFromArgb(int argb)
		{
			if (argb == Color.Empty.ToArgb())
				return Color.Empty;
			if (argb == Color.Transparent.ToArgb())
				return Color.Transparent;
			return Color.FromArgb(argb);
		}
		/// <summary>
		/// Enumerates the collection and keeps its order. The handler's result is added as-is,
		/// including null.
		/// </summary>
		public static ArrayList ToArrayList<T>(IEnumerable<T> collection, ItemHandler<T> handler)
		{
			ArrayList result = new ArrayList();
			foreach (T item in collection)
				result.Add(handler(item));
			return result;
		}
		/// <summary>
		/// Overload for indexed vectors: it reads Count once and accesses items by position.
		/// </summary>
		public static ArrayList ToArrayList<T>(IVectorReadOnly<T> collection, ItemHandler<T> handler)
		{
			ArrayList result = new ArrayList();
			for (int i = 0, count = collection.Count; i < count; i++)
				result.Add(handler(collection[i]));
			return result;
		}

		/// <summary>
		/// Reverses HTML entity escaping. &amp;amp; is replaced last so that an escaped entity
		/// decodes only one level: "&amp;amp;lt;" becomes "&amp;lt;", not "&lt;". A null text
		/// throws NullReferenceException.
		/// </summary>
		public static string RestoreTextFromRequest(string text)
		{
			return text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&amp;", "&");
		}
		/// <summary>
		/// Checks run in the order header, footer, text box, main, and the first match wins. A
		/// content type matching none of them throws NotImplementedException.
		/// </summary>
		public static SubDocumentInfoType GetDocumentInfoType(PieceTable pieceTable)
		{
			if (pieceTable.ContentType.IsHeader)
				return SubDocumentInfoType.Header;
			if (pieceTable.ContentType.IsFooter)
				return SubDocumentInfoType.Footer;
			if (pieceTable.ContentType.IsTextBox)
				return SubDocumentInfoType.TextBox;
			if (pieceTable.ContentType.IsMain)
				return SubDocumentInfoType.Main;
			throw new NotImplementedException();
		}
		/// <summary>
		/// Returns the extension with its leading dot. Formats not listed, including Undefined,
		/// give an empty string.
		/// </summary>
		public static string DocumentFormatToString(DocumentFormat documentFormat)
		{
			switch (documentFormat)
			{
				case DocumentFormat.Doc: return ".doc";
				case DocumentFormat.ePub: return ".epub";
				case DocumentFormat.Html: return ".html";
				case DocumentFormat.Mht: return ".mht";
				case DocumentFormat.OpenDocument: return ".odt";
				case DocumentFormat.OpenXml: return ".docx";
				case DocumentFormat.PlainText: return ".txt";
				case DocumentFormat.Rtf: return ".rtf";
				case DocumentFormat.WordML: return ".xml";
			}
			return "";
		}
		/// <summary>
		/// The inverse of DocumentFormatToString for the nine listed extensions. It matches without
		/// regard to case through ToLower, so ".DOCX" maps to OpenXml. Anything else, or an
		/// extension without its dot, gives Undefined, and a null argument throws.
		/// </summary>
		public static DocumentFormat FileExtensionToDocumentFormat(string fileExtension)
		{
			switch (fileExtension.ToLower())
			{
				case ".doc": return DocumentFormat.Doc;
				case ".epub": return DocumentFormat.ePub;
				case ".html": return DocumentFormat.Html;
				case ".mht": return DocumentFormat.Mht;
				case ".odt": return DocumentFormat.OpenDocument;
				case ".docx": return DocumentFormat.OpenXml;
				case ".txt": return DocumentFormat.PlainText;
				case ".rtf": return DocumentFormat.Rtf;
				case ".xml": return DocumentFormat.WordML;
			}
			return DocumentFormat.Undefined;
		}
		/// <summary>
		/// Converts by the enum's numeric value only, so the two format types must number their
		/// formats alike.
		/// </summary>
		public static DevExpress.XtraRichEdit.DocumentFormat DocumentFormatToXtraRichEditDocumentFormat(DocumentFormat documentFormat)
		{
			return new DevExpress.XtraRichEdit.DocumentFormat((int)documentFormat);
		}
		#endregion

		/// <summary>
		/// Bundles the exported document, the full cache contents and the header/footer string
		/// resources into one Hashtable. It then serializes that Hashtable unformatted, with double
		/// quotes and without surrounding round brackets.
		/// </summary>
		public static string ExportModelToJSON(DocumentModel documentModel, WebFontInfoCache fontInfoCache, WebCaches webCaches)
		{
			Hashtable jsonSource = new Hashtable();
			HtAdd(jsonSource, JSONInitSessionProperty.Document, DocumentModelExporter.ToHashtable(true, null, documentModel, webCaches));
			HtAdd(jsonSource, JSONInitSessionProperty.Caches, webCaches.ToHashtable(true, 0));
			HtAdd(jsonSource, JSONInitSessionProperty.StringResources, HeaderFooterStringResourcesExporter.ToHashtable());
			JSONOptions jsonOptions = new JSONOptions(true, false, false);
			jsonOptions.UseFormatting = false;
			jsonOptions.UseDoubleQuotesMark = true;
			jsonOptions.AddRoundBrackets = false;
			jsonOptions.EnableTruncatedUnicodeNumbers = false;
			return HtmlConvertor.ToJSON(jsonSource, jsonOptions);
		}
	}

	#region CharacterFormattingInfoExporter
	public static class CharacterFormattingInfoExporter
	{
		/// <summary>
		/// The font is written in one of two ways. With a cache, it is the index returned by
		/// fontInfoCache.AddItem. Without a cache, it is the font's index in
		/// WebFontInfoCache.DefaultFonts when found there, or else the name under FontName. A
		/// reader must therefore handle either key being present.
		/// </summary>
		public static Hashtable ToHashtable(CharacterFormattingBase item, WebFontInfoCache fontInfoCache)
		{
			Hashtable ht = new Hashtable();
			CharacterFormattingInfo info = item.Info;
			IColorProvider colorProvider = item.DocumentModel;
			if (fontInfoCache != null)
				ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.FontInfoIndex, fontInfoCache.AddItem(new WebFontInfo(info.FontName, false)));
			else
			{
				int fontInfoIndex = Array.FindIndex(WebFontInfoCache.DefaultFonts, delegate(WebFontInfo fontInfo) { return fontInfo.Name == info.FontName; });
				if (fontInfoIndex > -1)
					ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.FontInfoIndex, Array.FindIndex(WebFontInfoCache.DefaultFonts, delegate(WebFontInfo fontInfo) { return fontInfo.Name == info.FontName; }));
				else
					ExportHelper.HtString(ht, JSONCharacterFormattingProperty.FontName, info.FontName);
			}
			// The model keeps font size in half-points, so the value is halved here: a
			// DoubleFontSize of 21 is exported as 10.5.
			ExportHelper.HtAdd<float>(ht, JSONCharacterFormattingProperty.FontSize, Convert.ToSingle(info.DoubleFontSize / 2f));       
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.FontBold, ExportHelper.BoolToInt(info.FontBold));
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.FontItalic, ExportHelper.BoolToInt(info.FontItalic));
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.FontStrikeoutType, (int)info.FontStrikeoutType);
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.FontUnderlineType, (int)info.FontUnderlineType);
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.AllCaps, ExportHelper.BoolToInt(info.AllCaps));
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.StrikeoutWordsOnly, ExportHelper.BoolToInt(info.StrikeoutWordsOnly));
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.UnderlineWordsOnly, ExportHelper.BoolToInt(info.UnderlineWordsOnly));
			// Colors are resolved through the document model acting as the color provider and are
			// stored as ARGB ints.
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.ForeColor, ColorHelper.GetForeColor(colorProvider, info).ToArgb());
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.BackColor, ColorHelper.GetBackColor(colorProvider, info).ToArgb());
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.UnderlineColor, ColorHelper.GetUnderlineColor(colorProvider, info).ToArgb());
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.StrikeoutColor, ColorHelper.GetStrikeoutColor(colorProvider, info).ToArgb());
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.Script, (int)info.Script);
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.Hidden, ExportHelper.BoolToInt(info.Hidden));
			ExportHelper.HtAdd<Hashtable>(ht, JSONCharacterFormattingProperty.LangInfo, LangInfoExporter.ToHashtable(info.LangInfo));
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.NoProof, ExportHelper.BoolToInt(info.NoProof));
			// Keeps all of the mask's own bits and also sets bit 8 (value 256) whenever
			// UseFontUnicodeRanges is part of UseValue.
			int useValue = (int)item.UseValue | (item.UseValue.HasFlag(CharacterFormattingOptions.Mask.UseFontUnicodeRanges) ? (1 << 8) : 0);
			ExportHelper.HtAdd<int>(ht, JSONCharacterFormattingProperty.UseValue, useValue);
			return ht;
		}
		/// <summary>
		/// Reads the font only through FontInfoIndex and never through FontName. If the cache has
		/// no item at that index, the method returns before any field is set, and info keeps all of
		/// its previous values.
		/// </summary>
		public static void FromHashtable(Hashtable source, WebFontInfoCache fontInfoCache, CharacterFormattingInfo info, IColorProvider colorProvider)
		{
			WebFontInfo webFontInfo = fontInfoCache.GetItem(JSONImportHelper.HtValue<int>(source, JSONCharacterFormattingProperty.FontInfoIndex));
			if (webFontInfo == null)
				return;
			info.FontName = fontInfoCache.GetItem(JSONImportHelper.HtValue<int>(source, JSONCharacterFormattingProperty.FontInfoIndex)).Name;
			// Doubles the point size back to half-points and rounds halves to even: 10.5 gives 21,
			// 10.3 gives 20.6 and then 21, and 10.25 gives 20.5 and then 20.
			info.DoubleFontSize = Convert.ToInt32(Math.Round(JSONImportHelper.HtDouble(source, JSONCharacterFormattingProperty.FontSize) * 2.0));
			info.FontBold = JSONImportHelper.HtBool(source, JSONCharacterFormattingProperty.FontBold);
			info.FontItalic = JSONImportHelper.HtBool(source, JSONCharacterFormattingProperty.FontItalic);
			info.FontStrikeoutType = JSONImportHelper.HtValue<StrikeoutType>(source, JSONCharacterFormattingProperty.FontStrikeoutType);
			info.FontUnderlineType = JSONImportHelper.HtValue<UnderlineType>(source, JSONCharacterFormattingProperty.FontUnderlineType);
			info.AllCaps = JSONImportHelper.HtBool(source, JSONCharacterFormattingProperty.AllCaps);
			info.StrikeoutWordsOnly = JSONImportHelper.HtBool(source, JSONCharacterFormattingProperty.StrikeoutWordsOnly);
			info.UnderlineWordsOnly = JSONImportHelper.HtBool(source, JSONCharacterFormattingProperty.UnderlineWordsOnly);
			// Colors pass through GetColorFromArgb, so the Empty and Transparent values come back
			// as those constants rather than as plain ARGB colors.
			ColorHelper.SetForeColor(colorProvider, info, ExportHelper.GetColorFromArgb(JSONImportHelper.HtValue<int>(source, JSONCharacterFormattingProperty.ForeColor)));
			ColorHelper.SetBackColor(colorProvider, info, ExportHelper.GetColorFromArgb(JSONImportHelper.HtValue<int>(source, JSONCharacterFormattingProperty.BackColor)));
			ColorHelper.SetUnderlineColor(colorProvider, info, ExportHelper.GetColorFromArgb(JSONImportHelper.HtValue<int>(source, JSONCharacterFormattingProperty.UnderlineColor)));
			ColorHelper.SetStrikeoutColor(colorProvider, info, ExportHelper.GetColorFromArgb(JSONImportHelper.HtValue<int>(source, JSONCharacterFormattingProperty.StrikeoutColor)));
			info.Script = JSONImportHelper.HtValue<CharacterFormattingScript>(source, JSONCharacterFormattingProperty.Script);
			info.Hidden = JSONImportHelper.HtBool(source, JSONCharacterFormattingProperty.Hidden);
			Hashtable langInfo = JSONImportHelper.HtValue<Hashtable>(source, JSONCharacterFormattingProperty.LangInfo);
			// The language settings are a nested Hashtable, decoded by LangInfoExporter.
			info.LangInfo = LangInfoExporter.FromHashtable(langInfo);
			info.NoProof = JSONImportHelper.HtBool(source, JSONCharacterFormattingProperty.NoProof);
		}
	}
	#endregion

	#region NumberingListStyleExporter
	public static class NumberingListStyleExporter
	{
		/// <summary>
		/// Starts from the common style fields. IsDefault is true only when this very object is the
		/// collection's DefaultItem, and the numbering list index is written as a plain int.
		/// </summary>
		public static Hashtable ToHashtable(NumberingListStyle style)
		{
			Hashtable ht = StyleBaseExporter.ToHashtable(style);
			ExportHelper.HtAdd<int>(ht, JSONStyleBaseProperty.IsDefault, ExportHelper.BoolToInt(style.DocumentModel.NumberingListStyles.DefaultItem == style));
			ExportHelper.HtAdd<int>(ht, JSONNumberingListStyleProperty.NumberingListIndex, style.NumberingListIndex.ToInt());
			return ht;
		}
		/// <summary>
		/// Creates the style from its name and list index, copies the deleted, hidden and
		/// semihidden flags, and adds it. The parent is not set here because the parent may not
		/// have been added yet.
		/// </summary>
		public static void FromHashtable(DocumentModel documentModel, Hashtable jsonNumberingListStyle)
		{
			string styleName = JSONImportHelper.HtString(jsonNumberingListStyle, JSONStyleBaseProperty.StyleName, true);
			int numberingListIndex = JSONImportHelper.HtValue<int>(jsonNumberingListStyle, JSONNumberingListStyleProperty.NumberingListIndex);
			NumberingListStyle style = new NumberingListStyle(documentModel, new NumberingListIndex(numberingListIndex), styleName);
			style.DeletedCore = JSONImportHelper.HtBool(jsonNumberingListStyle, JSONStyleBaseProperty.Deleted);
			style.HiddenCore = JSONImportHelper.HtBool(jsonNumberingListStyle, JSONStyleBaseProperty.Hidden);
			style.SemihiddenCore = JSONImportHelper.HtBool(jsonNumberingListStyle, JSONStyleBaseProperty.Semihidden);
			documentModel.NumberingListStyles.Add(style);
		}
		/// <summary>
		/// Looks styles up by name and takes the first match. A parent is linked only when
		/// ParentStyleName is non-empty and a style with that name exists; otherwise the style
		/// keeps no parent and nothing is reported.
		/// </summary>
		public static void FinishImportFromHashtable(DocumentModel documentModel, Hashtable jsonNumberingListStyle)
		{
			string styleName = JSONImportHelper.HtString(jsonNumberingListStyle, JSONStyleBaseProperty.StyleName, true);
			NumberingListStyle style = documentModel.NumberingListStyles.FirstOrDefault(nls => nls.StyleName == styleName);
			string parentStyleName = JSONImportHelper.HtString(jsonNumberingListStyle, JSONStyleBaseProperty.ParentStyleName, true);
			if (parentStyleName != string.Empty)
			{
				NumberingListStyle parentStyle = documentModel.NumberingListStyles.FirstOrDefault(nls => nls.StyleName == parentStyleName);
				if (parentStyle != null)
					style.SetParentStyle(parentStyle);
			}
		}
	}
	#endregion
}
