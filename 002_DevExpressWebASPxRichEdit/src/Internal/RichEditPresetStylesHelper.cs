/*
 * Builds, once per process, preset character, paragraph and table styles in a scratch
 * DocumentModel and exposes them as read-only lists; it also renders small preview bitmaps of
 * single styles. The first read of any list property runs PopulatePresetStyles under a lock. That
 * method records the names of styles the fresh model already holds, then fills character,
 * paragraph and table presets in that order, skipping names already present. Paragraph filling
 * also appends linked character styles to the character list, so the character list must be filled
 * first. The image methods do not touch the lists; they read the shared size fields on each call.
 */
namespace DevExpress.Web.ASPxRichEdit.Internal {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using System.Web.UI;
	using DevExpress.Office.Utils;
	using DevExpress.XtraRichEdit;
	using DevExpress.XtraRichEdit.Localization;
	using DevExpress.XtraRichEdit.Model;
	using DevExpress.XtraRichEdit.Internal;
	#region RichEditPresetStylesHelper
	/// <summary>
	/// Static holder for the preset style lists and the preview renderers. All of its state is
	/// static and shared by every caller in the process. Nothing here removes or replaces styles
	/// after the first population succeeds.
	/// </summary>
	public static class RichEditPresetStylesHelper {
		/// <summary>
		/// Lock object for the double-checked initialization in the three list properties. It only
		/// ensures that one caller at a time can enter PopulatePresetStyles.
		/// </summary>
		static object locker = new object();
		/// <summary>
		/// Becomes true only at the very end of PopulatePresetStyles, after all three lists are
		/// filled. If population throws, it stays false, and the next property read starts over
		/// with new, empty lists.
		/// </summary>
		static bool isInitialized = false;
		/// <summary>
		/// Preview width in pixels, shared by paragraph, character and table images. The field is
		/// internal and not readonly, so a change affects every image created afterwards.
		/// </summary>
		internal static int PresetStyleItemWidth = 60;
		/// <summary>
		/// Preview height in pixels for paragraph and character style images. It sets both the
		/// bitmap size and the rectangle handed to the painter.
		/// </summary>
		internal static int PresetStyleItemHeight = 32;
		/// <summary>
		/// Preview height in pixels for table style images only. It is taller than the text
		/// previews, 36 against 32, and is likewise used for both the bitmap and the drawing
		/// rectangle.
		/// </summary>
		internal static int PresetTableStyleItemHeight = 36;
		/// <summary>
		/// Character presets. The six styles built directly come first, followed by the linked
		/// character styles that AddLinkedStyleToDocumentModel adds while paragraph presets are
		/// built. There are up to 19 entries when no names were skipped.
		/// </summary>
		static List<CharacterStyle> presetCharacterStyles;
		/// <summary>
		/// Paragraph presets in insertion order. Normal comes first, then up to 13 linked heading,
		/// subtitle, title and quote styles, then No Spacing and List Paragraph, for up to 16
		/// entries.
		/// </summary>
		static List<ParagraphStyle> presetParagraphStyles;
		/// <summary>
		/// Table presets. Normal comes first, then up to six plain or light styles, then up to 49
		/// grid styles: seven styles for each of seven color sets.
		/// </summary>
		static List<TableStyle> presetTableStyles;
		/// <summary>
		/// Backing field for EmptyTableBorder. It is created on first use and kept for the life of
		/// the process.
		/// </summary>
		static BorderInfo emptyTableBorder;
		/// <summary>
		/// Double-checked pattern: the flag is tested outside the lock for speed and again inside
		/// it, so only one caller runs PopulatePresetStyles. AsReadOnly wraps the shared list
		/// rather than copying it, so callers cannot add or remove entries through it.
		/// </summary>
		public static ReadOnlyCollection<CharacterStyle> PresetCharacterStyles { get { if (!isInitialized) { lock (locker) { if (!isInitialized) PopulatePresetStyles(); } } return presetCharacterStyles.AsReadOnly(); } }
		/// <summary>
		/// Same initialization path as the character property. Any of the three properties fills
		/// all three lists at once, so whichever is read first pays the whole cost.
		/// </summary>
		public static ReadOnlyCollection<ParagraphStyle> PresetParagraphStyles { get { if (!isInitialized) { lock (locker) { if (!isInitialized) PopulatePresetStyles(); } } return presetParagraphStyles.AsReadOnly(); } }
		/// <summary>
		/// Returns the table presets after the same lazy, locked population. The first entry is
		/// always the model's default table style.
		/// </summary>
		public static ReadOnlyCollection<TableStyle> PresetTableStyles { get { if (!isInitialized) { lock (locker) { if (!isInitialized) PopulatePresetStyles(); } } return presetTableStyles.AsReadOnly(); } }
		/// <summary>
		/// One border instance that the table builders pass to CopyFrom wherever a conditional
		/// style must clear a border that the table-level settings would otherwise draw.
		/// </summary>
		static BorderInfo EmptyTableBorder {
			get {
				// Lazy creation without its own lock. It is only reached from the table builders,
				// and those run inside PopulatePresetStyles under the lock.
				if (emptyTableBorder == null) {
					emptyTableBorder = new BorderInfo();
					// Alpha 0 makes the color fully transparent. It is set through the helper's
					// empty-color setter rather than the SetBorderInfoColor path that the visible
					// borders use.
					ColorHelper.SetBorderInfoEmptyColor(emptyTableBorder, Color.FromArgb(0, 0, 0, 0));
					// The Nil line style together with the zero width below describes a border
					// with no line at all.
					emptyTableBorder.Style = BorderLineStyle.Nil;
					emptyTableBorder.Width = 0;
				}
				return emptyTableBorder;
			}
		}
		/// <summary>
		/// Fills all three preset lists from one new DocumentModel. The callers hold the lock when
		/// they call this. The order of steps matters: the character list must exist and be filled
		/// before paragraph styles add linked character styles to it, and the flag is set last.
		/// </summary>
		static void PopulatePresetStyles() {
			// New lists are created on every run. If an earlier attempt failed halfway, a retry
			// does not keep its partial entries.
			presetCharacterStyles = new List<CharacterStyle>();
			presetParagraphStyles = new List<ParagraphStyle>();
			presetTableStyles = new List<TableStyle>();
			// A throwaway model with no format dependencies. Every preset style is constructed
			// against it and keeps a reference to it, so it lives as long as the lists.
			DocumentModel dm = new DocumentModel(DocumentFormatsDependencies.Empty);
			// Snapshot of the character style names the new model starts with. It is taken before
			// any preset is created, so names added during population are not in it.
			List<string> existingCharacterStyles = new List<string>();
			foreach (CharacterStyle style in dm.CharacterStyles) {
				existingCharacterStyles.Add(style.StyleName);
			}
			// Runs before paragraph population because AddLinkedStyleToDocumentModel appends to
			// presetCharacterStyles. If that list were filled later, the linked styles would come
			// before the base character styles.
			PopulateCharacterStyles(dm, existingCharacterStyles);
			List<string> existingParagraphStyles = new List<string>();
			// Paragraph style names are gathered the same way. The heading checks compare against
			// lowercase names such as "heading 1", so the comparison uses whatever casing the
			// model itself reports.
			foreach (ParagraphStyle style in dm.ParagraphStyles) {
				existingParagraphStyles.Add(style.StyleName);
			}
			// Adds Normal first, then the linked heading, title, subtitle and quote styles, then
			// No Spacing and List Paragraph. Each one is skipped if its name is already in the
			// snapshot.
			PopulateParagraphStyles(dm, existingParagraphStyles);
			List<string> existingTableStyles = new List<string>();
			foreach (TableStyle style in dm.TableStyles) {
				existingTableStyles.Add(style.StyleName);
			}
			// Table styles do not depend on the other two lists. They still run inside the same
			// lock and before the flag is set.
			PopulateTableStyles(dm, existingTableStyles);
			// Set only after every list is complete, so a true flag means population finished
			// without an exception.
			isInitialized = true;
		}
		/// <summary>
		/// Adds the model's default character style and five named styles, each derived from that
		/// default. Each of the five is marked Primary and changes only bold, italic or fore color.
		/// No name check is made here, so these five are always added.
		/// </summary>
		static void PopulateCharacterStyles(DocumentModel documentModel, List<string> existingCharacterStyles) {
			List<CharacterStyle> styles = new List<CharacterStyle>();
			// The default item is added as is, not cloned, so the preset list and the model share
			// the same object.
			CharacterStyle defaultStyle = documentModel.CharacterStyles.DefaultItem;
			styles.Add(defaultStyle);
			// Derived from the default style, so any property left unset here, such as the font
			// name or size, comes from the default.
			CharacterStyle strongStyle = new CharacterStyle(documentModel, defaultStyle, "Strong");
			strongStyle.Primary = true;
			strongStyle.CharacterProperties.FontBold = true;
			styles.Add(strongStyle);
			CharacterStyle emphasisStyle = new CharacterStyle(documentModel, defaultStyle, "Emphasis");
			emphasisStyle.Primary = true;
			emphasisStyle.CharacterProperties.FontItalic = true;
			styles.Add(emphasisStyle);
			CharacterStyle intenseEmphasisStyle = new CharacterStyle(documentModel, defaultStyle, "Intense Emphasis");
			intenseEmphasisStyle.Primary = true;
			intenseEmphasisStyle.CharacterProperties.FontItalic = true;
			// The color is opaque because alpha is 0xFF. Fore color is set through ColorHelper
			// rather than directly on the properties.
			ColorHelper.SetForeColor(intenseEmphasisStyle.CharacterProperties, Color.FromArgb(0xFF, 0x4F, 0x81, 0xBD));
			styles.Add(intenseEmphasisStyle);
			CharacterStyle subtleEmphasisStyle = new CharacterStyle(documentModel, defaultStyle, "Subtle Emphasis");
			subtleEmphasisStyle.Primary = true;
			subtleEmphasisStyle.CharacterProperties.FontItalic = true;
			// Same italic setting as Intense Emphasis; only the fore color differs between the
			// two.
			ColorHelper.SetForeColor(subtleEmphasisStyle.CharacterProperties, Color.FromArgb(0xFF, 0x40, 0x40, 0x40));
			styles.Add(subtleEmphasisStyle);
			CharacterStyle bookTitleStyle = new CharacterStyle(documentModel, defaultStyle, "Book Title");
			bookTitleStyle.Primary = true;
			// Book Title sets both bold and italic; none of the other styles in this method sets
			// both.
			bookTitleStyle.CharacterProperties.FontBold = true;
			bookTitleStyle.CharacterProperties.FontItalic = true;
			styles.Add(bookTitleStyle);
			// The styles are collected locally and then appended, keeping their creation order:
			// Default, Strong, Emphasis, Intense Emphasis, Subtle Emphasis, Book Title.
			foreach (CharacterStyle style in styles) {
				presetCharacterStyles.Add(style);
			}
		}
		/// <summary>
		/// Adds Normal, lets AddLinkedStylesToDocumentModel add the linked styles, then adds No
		/// Spacing and List Paragraph last if the snapshot does not already hold them.
		/// </summary>
		static void PopulateParagraphStyles(DocumentModel documentModel, List<string> existingParagraphStyles) {
			ParagraphStyle normalStyle = documentModel.ParagraphStyles.DefaultItem;
			// Normal is added before the linked styles, so it is always at index 0 of the
			// paragraph presets.
			presetParagraphStyles.Add(normalStyle);
			// This call also fills part of presetCharacterStyles through
			// AddLinkedStyleToDocumentModel. It must run after PopulateCharacterStyles has put the
			// base character styles in place.
			AddLinkedStylesToDocumentModel(documentModel, existingParagraphStyles);
			string styleName;
			styleName = "No Spacing";
			if (!existingParagraphStyles.Contains(styleName)) {
				// The parent is null, unlike every other preset paragraph style here, so this
				// style does not inherit from Normal. It sets left alignment and single line
				// spacing.
				ParagraphStyle noSpacingStyle = new ParagraphStyle(documentModel, null, styleName);
				noSpacingStyle.ParagraphProperties.Alignment = ParagraphAlignment.Left;
				noSpacingStyle.ParagraphProperties.LineSpacingType = ParagraphLineSpacing.Single;
				// It is added straight to the list with no linked character style, unlike the
				// styles built in AddLinkedStylesToDocumentModel.
				presetParagraphStyles.Add(noSpacingStyle);
			}
			styleName = "List Paragraph";
			if (!existingParagraphStyles.Contains(styleName)) {
				ParagraphStyle listParagraphStyle = new ParagraphStyle(documentModel, normalStyle, styleName);
				// Line spacing is set to 0 together with the Single type. The only other change
				// from Normal is the left indent below.
				listParagraphStyle.ParagraphProperties.LineSpacing = 0;
				listParagraphStyle.ParagraphProperties.LineSpacingType = ParagraphLineSpacing.Single;
				// The converter works in floating point, and the cast to int drops any fraction.
				// For example, a result of 719.6 model units becomes 719.
				listParagraphStyle.ParagraphProperties.LeftIndent = (int)documentModel.UnitConverter.InchesToModelUnitsF(0.5f);
				presetParagraphStyles.Add(listParagraphStyle);
			}
		}
		/// <summary>
		/// Builds up to 13 paragraph styles, nine headings plus Subtitle, Title, Quote and Intense
		/// Quote. Each is based on Normal and goes through AddLinkedStyleToDocumentModel, which
		/// lists it and creates its linked character style. Each is skipped when its name is
		/// already in the snapshot.
		/// </summary>
		static void AddLinkedStylesToDocumentModel(DocumentModel documentModel, List<string> existingParagraphStyles) {
			// Reads the same default item as the caller, so every style here inherits from the
			// object already at index 0 of the paragraph list.
			ParagraphStyle normalStyle = documentModel.ParagraphStyles.DefaultItem;
			string heading1Name;
			string heading1StyleName;
			ParagraphStyle heading1Style;
			heading1Name = "Heading 1";
			// The style is created under the lowercase name "heading 1". The original casing is
			// kept in heading1Name and passed as the name used for the linked character style.
			heading1StyleName = heading1Name.ToLower();
			// The existence check uses the lowercase name, matching how the style is named when it
			// is created.
			if (!existingParagraphStyles.Contains(heading1StyleName)) {
				heading1Style = new ParagraphStyle(documentModel, normalStyle, heading1StyleName);
				heading1Style.Primary = true;
				// PointsToModelUnits turns 12 points into the model's own length unit. The value
				// stored is in model units, not points.
				heading1Style.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(12);
				heading1Style.ParagraphProperties.SpacingAfter = 0;
				// Outline levels run from 1 to 9, one per heading, in step with the heading
				// number.
				heading1Style.ParagraphProperties.OutlineLevel = 1;
				// Setting NextParagraphStyle to Normal means the paragraph after one in this style
				// returns to Normal.
				heading1Style.NextParagraphStyle = normalStyle;
				heading1Style.CharacterProperties.FontName = "Calibri Light";
				// Heading 1 gets the largest DoubleFontSize of the headings, 32. Heading 2 uses
				// 26, Heading 3 uses 24, and Headings 8 and 9 use 22; the other headings inherit
				// the value from Normal.
				heading1Style.CharacterProperties.DoubleFontSize = 32;
				ColorHelper.SetForeColor(heading1Style.CharacterProperties, Color.FromArgb(0xFF, 0x2E, 0x74, 0xB5));
				// Passing heading1Name makes the linked character style's name come from "Heading
				// 1" instead of the lowercase paragraph style name.
				AddLinkedStyleToDocumentModel(documentModel, heading1Style, heading1Name);
			}
			string heading2Name;
			string heading2StyleName;
			ParagraphStyle heading2Style;
			heading2Name = "Heading 2";
			heading2StyleName = heading2Name.ToLower();
			if (!existingParagraphStyles.Contains(heading2StyleName)) {
				heading2Style = new ParagraphStyle(documentModel, normalStyle, heading2StyleName);
				// Headings 1 and 2 are marked Primary; Headings 3 to 9 set SemihiddenCore instead,
				// and the linked character style copies that flag.
				heading2Style.Primary = true;
				heading2Style.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(2);
				heading2Style.ParagraphProperties.SpacingAfter = 0;
				heading2Style.ParagraphProperties.OutlineLevel = 2;
				heading2Style.NextParagraphStyle = normalStyle;
				heading2Style.CharacterProperties.FontName = "Calibri Light";
				heading2Style.CharacterProperties.DoubleFontSize = 26;
				ColorHelper.SetForeColor(heading2Style.CharacterProperties, Color.FromArgb(0xFF, 0x2E, 0x74, 0xB5));
				AddLinkedStyleToDocumentModel(documentModel, heading2Style, heading2Name);
			}
			string heading3Name;
			string heading3StyleName;
			ParagraphStyle heading3Style;
			heading3Name = "Heading 3";
			heading3StyleName = heading3Name.ToLower();
			if (!existingParagraphStyles.Contains(heading3StyleName)) {
				heading3Style = new ParagraphStyle(documentModel, normalStyle, heading3StyleName);
				// SemihiddenCore is set before the linked style is made.
				// AddLinkedStyleToDocumentModel then reads Semihidden from this style, so moving
				// this line after that call would leave the linked style's flag unset.
				heading3Style.SemihiddenCore = true;
				heading3Style.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(2);
				heading3Style.ParagraphProperties.SpacingAfter = 0;
				heading3Style.ParagraphProperties.OutlineLevel = 3;
				heading3Style.NextParagraphStyle = normalStyle;
				heading3Style.CharacterProperties.FontName = "Calibri Light";
				ColorHelper.SetForeColor(heading3Style.CharacterProperties, Color.FromArgb(0xFF, 0x1F, 0x4D, 0x78));
				// Here the color is set before the size; the order of these two property sets has
				// no effect on the result.
				heading3Style.CharacterProperties.DoubleFontSize = 24;
				AddLinkedStyleToDocumentModel(documentModel, heading3Style, heading3Name);
			}
			string heading4Name;
			string heading4StyleName;
			ParagraphStyle heading4Style;
			heading4Name = "Heading 4";
			heading4StyleName = heading4Name.ToLower();
			if (!existingParagraphStyles.Contains(heading4StyleName)) {
				heading4Style = new ParagraphStyle(documentModel, normalStyle, heading4StyleName);
				heading4Style.SemihiddenCore = true;
				heading4Style.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(2);
				heading4Style.ParagraphProperties.SpacingAfter = 0;
				heading4Style.ParagraphProperties.OutlineLevel = 4;
				heading4Style.NextParagraphStyle = normalStyle;
				heading4Style.CharacterProperties.FontName = "Calibri Light";
				ColorHelper.SetForeColor(heading4Style.CharacterProperties, Color.FromArgb(0xFF, 0x2E, 0x74, 0xB5));
				// Heading 4 keeps the inherited font size and adds italic. Heading 7 and Heading 9
				// also set italic.
				heading4Style.CharacterProperties.FontItalic = true;
				AddLinkedStyleToDocumentModel(documentModel, heading4Style, heading4Name);
			}
			string heading5Name;
			string heading5StyleName;
			ParagraphStyle heading5Style;
			heading5Name = "Heading 5";
			heading5StyleName = heading5Name.ToLower();
			if (!existingParagraphStyles.Contains(heading5StyleName)) {
				heading5Style = new ParagraphStyle(documentModel, normalStyle, heading5StyleName);
				heading5Style.SemihiddenCore = true;
				heading5Style.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(2);
				heading5Style.ParagraphProperties.SpacingAfter = 0;
				heading5Style.ParagraphProperties.OutlineLevel = 5;
				heading5Style.NextParagraphStyle = normalStyle;
				heading5Style.CharacterProperties.FontName = "Calibri Light";
				ColorHelper.SetForeColor(heading5Style.CharacterProperties, Color.FromArgb(0xFF, 0x2E, 0x74, 0xB5));
				// Heading 5 sets only spacing, outline level, font name and color on top of
				// Normal.
				AddLinkedStyleToDocumentModel(documentModel, heading5Style, heading5Name);
			}
			string heading6Name;
			string heading6StyleName;
			ParagraphStyle heading6Style;
			heading6Name = "Heading 6";
			heading6StyleName = heading6Name.ToLower();
			if (!existingParagraphStyles.Contains(heading6StyleName)) {
				heading6Style = new ParagraphStyle(documentModel, normalStyle, heading6StyleName);
				heading6Style.SemihiddenCore = true;
				heading6Style.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(2);
				heading6Style.ParagraphProperties.SpacingAfter = 0;
				heading6Style.ParagraphProperties.OutlineLevel = 6;
				heading6Style.NextParagraphStyle = normalStyle;
				heading6Style.CharacterProperties.FontName = "Calibri Light";
				ColorHelper.SetForeColor(heading6Style.CharacterProperties, Color.FromArgb(0xFF, 0x1F, 0x4D, 0x78));
				// Heading 6 uses the same color as Headings 3 and 7. Headings 1, 2, 4 and 5 share
				// another color, and Headings 8 and 9 share a third.
				AddLinkedStyleToDocumentModel(documentModel, heading6Style, heading6Name);
			}
			string heading7Name;
			string heading7StyleName;
			ParagraphStyle heading7Style;
			heading7Name = "Heading 7";
			heading7StyleName = heading7Name.ToLower();
			if (!existingParagraphStyles.Contains(heading7StyleName)) {
				heading7Style = new ParagraphStyle(documentModel, normalStyle, heading7StyleName);
				heading7Style.SemihiddenCore = true;
				heading7Style.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(2);
				heading7Style.ParagraphProperties.SpacingAfter = 0;
				heading7Style.ParagraphProperties.OutlineLevel = 7;
				heading7Style.NextParagraphStyle = normalStyle;
				heading7Style.CharacterProperties.FontName = "Calibri Light";
				ColorHelper.SetForeColor(heading7Style.CharacterProperties, Color.FromArgb(0xFF, 0x1F, 0x4D, 0x78));
				heading7Style.CharacterProperties.FontItalic = true;
				AddLinkedStyleToDocumentModel(documentModel, heading7Style, heading7Name);
			}
			string heading8Name;
			string heading8StyleName;
			ParagraphStyle heading8Style;
			heading8Name = "Heading 8";
			heading8StyleName = heading8Name.ToLower();
			if (!existingParagraphStyles.Contains(heading8StyleName)) {
				heading8Style = new ParagraphStyle(documentModel, normalStyle, heading8StyleName);
				heading8Style.SemihiddenCore = true;
				heading8Style.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(2);
				heading8Style.ParagraphProperties.SpacingAfter = 0;
				heading8Style.ParagraphProperties.OutlineLevel = 8;
				heading8Style.NextParagraphStyle = normalStyle;
				heading8Style.CharacterProperties.FontName = "Calibri Light";
				// Heading 8 and Heading 9 share this color and size. Heading 9 differs only by
				// adding italic.
				ColorHelper.SetForeColor(heading8Style.CharacterProperties, Color.FromArgb(0xFF, 0x27, 0x27, 0x27));
				heading8Style.CharacterProperties.DoubleFontSize = 22;
				AddLinkedStyleToDocumentModel(documentModel, heading8Style, heading8Name);
			}
			string heading9Name;
			string heading9StyleName;
			ParagraphStyle heading9Style;
			heading9Name = "Heading 9";
			heading9StyleName = heading9Name.ToLower();
			if (!existingParagraphStyles.Contains(heading9StyleName)) {
				heading9Style = new ParagraphStyle(documentModel, normalStyle, heading9StyleName);
				heading9Style.SemihiddenCore = true;
				heading9Style.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(2);
				heading9Style.ParagraphProperties.SpacingAfter = 0;
				heading9Style.ParagraphProperties.OutlineLevel = 9;
				heading9Style.NextParagraphStyle = normalStyle;
				heading9Style.CharacterProperties.FontName = "Calibri Light";
				ColorHelper.SetForeColor(heading9Style.CharacterProperties, Color.FromArgb(0xFF, 0x27, 0x27, 0x27));
				heading9Style.CharacterProperties.DoubleFontSize = 22;
				heading9Style.CharacterProperties.FontItalic = true;
				// No name is passed here, so the linked character style's name is formatted from
				// the paragraph style's own name, "heading 9".
				AddLinkedStyleToDocumentModel(documentModel, heading9Style);
			}
			string subtitleName;
			ParagraphStyle subtitleStyle;
			subtitleName = "Subtitle";
			// Subtitle and the styles after it use their display name for both the check and the
			// style; no lowercase conversion is applied.
			if (!existingParagraphStyles.Contains(subtitleName)) {
				subtitleStyle = new ParagraphStyle(documentModel, normalStyle, subtitleName);
				subtitleStyle.Primary = true;
				subtitleStyle.NextParagraphStyle = normalStyle;
				ColorHelper.SetForeColor(subtitleStyle.CharacterProperties, Color.FromArgb(0xFF, 0x5A, 0x5A, 0x5A));
				// Passing null explicitly has the same effect as leaving the argument out: the
				// linked name comes from StyleName.
				AddLinkedStyleToDocumentModel(documentModel, subtitleStyle, null);
			}
			string titleName;
			ParagraphStyle titleStyle;
			titleName = "Title";
			if (!existingParagraphStyles.Contains(titleName)) {
				titleStyle = new ParagraphStyle(documentModel, normalStyle, titleName);
				titleStyle.Primary = true;
				titleStyle.ParagraphProperties.LineSpacingType = ParagraphLineSpacing.Single;
				// SpacingAfter 0 with single line spacing. Title changes no paragraph spacing
				// before, so that value comes from Normal.
				titleStyle.ParagraphProperties.SpacingAfter = 0;
				titleStyle.NextParagraphStyle = normalStyle;
				titleStyle.CharacterProperties.FontName = "Calibri Light";
				// With 56, Title has the largest DoubleFontSize in this method, larger than the 32
				// of Heading 1.
				titleStyle.CharacterProperties.DoubleFontSize = 56;
				AddLinkedStyleToDocumentModel(documentModel, titleStyle, null);
			}
			string quoteName;
			ParagraphStyle quoteStyle;
			quoteName = "Quote";
			if (!existingParagraphStyles.Contains(quoteName)) {
				quoteStyle = new ParagraphStyle(documentModel, normalStyle, quoteName);
				quoteStyle.Primary = true;
				quoteStyle.ParagraphProperties.Alignment = ParagraphAlignment.Center;
				quoteStyle.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(10);
				// Left and right indents are equal, and the alignment is centered, so the quote
				// sits in the middle of the text column. Each value is truncated to int after
				// conversion.
				quoteStyle.ParagraphProperties.LeftIndent = (int)documentModel.UnitConverter.InchesToModelUnitsF(0.6f);
				quoteStyle.ParagraphProperties.RightIndent = (int)documentModel.UnitConverter.InchesToModelUnitsF(0.6f);
				quoteStyle.NextParagraphStyle = normalStyle;
				quoteStyle.CharacterProperties.FontName = "Calibri Light";
				quoteStyle.CharacterProperties.FontItalic = true;
				ColorHelper.SetForeColor(quoteStyle.CharacterProperties, Color.FromArgb(0xFF, 0x40, 0x40, 0x40));
				AddLinkedStyleToDocumentModel(documentModel, quoteStyle, null);
			}
			string intenseQuoteName;
			intenseQuoteName = "Intense Quote";
			if (!existingParagraphStyles.Contains(intenseQuoteName)) {
				ParagraphStyle intenseQuoteStyle = new ParagraphStyle(documentModel, normalStyle, intenseQuoteName);
				intenseQuoteStyle.Primary = true;
				intenseQuoteStyle.ParagraphProperties.Alignment = ParagraphAlignment.Center;
				// Intense Quote sets both spacing before and after to 18 points, converted to
				// model units. Quote sets only spacing before, 10 points.
				intenseQuoteStyle.ParagraphProperties.SpacingBefore = documentModel.UnitConverter.PointsToModelUnits(18);
				intenseQuoteStyle.ParagraphProperties.SpacingAfter = documentModel.UnitConverter.PointsToModelUnits(18);
				intenseQuoteStyle.ParagraphProperties.LeftIndent = (int)documentModel.UnitConverter.InchesToModelUnitsF(0.6f);
				intenseQuoteStyle.ParagraphProperties.RightIndent = (int)documentModel.UnitConverter.InchesToModelUnitsF(0.6f);
				intenseQuoteStyle.NextParagraphStyle = normalStyle;
				intenseQuoteStyle.CharacterProperties.FontName = "Calibri Light";
				intenseQuoteStyle.CharacterProperties.FontItalic = true;
				ColorHelper.SetForeColor(intenseQuoteStyle.CharacterProperties, Color.FromArgb(0xFF, 0x5B, 0x9B, 0xD5));
				AddLinkedStyleToDocumentModel(documentModel, intenseQuoteStyle, null);
			}
		}
		/// <summary>
		/// Adds the paragraph style to the preset list, then makes a character style from the same
		/// character properties and adds it to the character presets. It then links the two through
		/// the model's StyleLinkManager. The optional name chooses the text used to build the
		/// linked style's name; when it is null, the paragraph style's own name is used.
		/// </summary>
		static void AddLinkedStyleToDocumentModel(DocumentModel documentModel, ParagraphStyle paragraphStyle, string knownCharStyleName = null) {
			// The paragraph style is added before its linked character style is created. If
			// creation below throws, the paragraph entry is already in the list.
			presetParagraphStyles.Add(paragraphStyle);
			// The name is the localized LinkedCharacterStyleFormatString filled with the chosen
			// name. For example, Heading 1 passes "Heading 1", while Subtitle passes null and
			// falls back to "Subtitle". The linked style is based on the default character style,
			// not on the paragraph's.
			CharacterStyle linkedCharacterStyle = new CharacterStyle(documentModel, documentModel.CharacterStyles.DefaultItem, string.Format(XtraRichEditLocalizer.GetString(XtraRichEditStringId.LinkedCharacterStyleFormatString), knownCharStyleName ?? paragraphStyle.StyleName));
			// Reads the public Semihidden and Hidden values of the paragraph style as they stand
			// now, so flags must be set on the paragraph style before this method is called.
			linkedCharacterStyle.SemihiddenCore = paragraphStyle.Semihidden;
			linkedCharacterStyle.HiddenCore = paragraphStyle.Hidden;
			// Copies the paragraph style's character properties into the linked style, so fonts,
			// sizes, colors and italic set above also appear on the linked character style.
			linkedCharacterStyle.CharacterProperties.CopyFrom(paragraphStyle.CharacterProperties);
			presetCharacterStyles.Add(linkedCharacterStyle);
			// The link is made last, after both styles are fully built and listed. CreateLinkCore
			// is given the paragraph style first and the character style second.
			documentModel.StyleLinkManager.CreateLinkCore(paragraphStyle, linkedCharacterStyle);
		}
		/// <summary>
		/// Table presets are built in three stages. The default table style comes first, then the
		/// plain and light styles, then the grid styles for each color set.
		/// </summary>
		static void PopulateTableStyles(DocumentModel documentModel, List<string> existingTableStyles) {
			TableStyle normalStyle = documentModel.TableStyles.DefaultItem;
			// Normal is always index 0 of the table presets and is never skipped, since the
			// snapshot check is not applied to it.
			presetTableStyles.Add(normalStyle);
			AddPlainTableStylesToDocumentModel(documentModel, existingTableStyles);
			AddGridTableStylesToDocumentModel(documentModel, existingTableStyles);
		}
		/// <summary>
		/// Adds Grid Table Light and Plain Table 1 to 5, each based on Normal and each skipped when
		/// its name is in the snapshot. Two local borders with the same width and single line but
		/// different colors are shared by all six styles through CopyFrom. The styles that clear
		/// borders use EmptyTableBorder.
		/// </summary>
		static void AddPlainTableStylesToDocumentModel(DocumentModel documentModel, List<string> existingTableStyles) {
			TableStyle normalStyle = documentModel.TableStyles.DefaultItem;
			// border, the lighter of the two local borders, is used for full outer and inner grids
			// in Grid Table Light and Plain Table 1.
			BorderInfo border = new BorderInfo();
			ColorHelper.SetBorderInfoColor(documentModel, border, Color.FromArgb(0xFF, 0xBF, 0xBF, 0xBF));
			border.Width = 10;
			border.Style = BorderLineStyle.Single;
			// lineBorder, the darker one, draws the accent lines in Plain Tables 2, 3 and 5.
			BorderInfo lineBorder = new BorderInfo();
			ColorHelper.SetBorderInfoColor(documentModel, lineBorder, Color.FromArgb(0xFF, 0x7f, 0x7f, 0x7f));
			lineBorder.Width = 10;
			lineBorder.Style = BorderLineStyle.Single;
			// Grid Table Light has all six table borders (outer four and both inside) and no
			// conditional styles.
			string styleName = "Grid Table Light";
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle gridTableLightStyle = new TableStyle(documentModel, normalStyle, styleName);
				gridTableLightStyle.Primary = true;
				gridTableLightStyle.TableProperties.Borders.TopBorder.CopyFrom(border);
				gridTableLightStyle.TableProperties.Borders.BottomBorder.CopyFrom(border);
				gridTableLightStyle.TableProperties.Borders.LeftBorder.CopyFrom(border);
				gridTableLightStyle.TableProperties.Borders.RightBorder.CopyFrom(border);
				gridTableLightStyle.TableProperties.Borders.InsideHorizontalBorder.CopyFrom(border);
				gridTableLightStyle.TableProperties.Borders.InsideVerticalBorder.CopyFrom(border);
				presetTableStyles.Add(gridTableLightStyle);
			}
			styleName = "Plain Table 1";
			// Plain Table 1 has the same full grid as Grid Table Light. It adds shaded odd row and
			// column bands and bold text in the first and last rows and columns.
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle plainTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				plainTableStyle.Primary = true;
				plainTableStyle.TableProperties.Borders.TopBorder.CopyFrom(border);
				plainTableStyle.TableProperties.Borders.BottomBorder.CopyFrom(border);
				plainTableStyle.TableProperties.Borders.LeftBorder.CopyFrom(border);
				plainTableStyle.TableProperties.Borders.RightBorder.CopyFrom(border);
				plainTableStyle.TableProperties.Borders.InsideHorizontalBorder.CopyFrom(border);
				plainTableStyle.TableProperties.Borders.InsideVerticalBorder.CopyFrom(border);
				// A conditional style applies only to the part named by its formatting type, here
				// odd banded rows, and is registered on the table style through AddStyle.
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				ColorHelper.SetCellBackgroundColor(oddRowBandingStyle.TableCellProperties, Color.FromArgb(0xFF, 0xf2, 0xf2, 0xf2));
				plainTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				TableConditionalStyle oddColumnBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.OddColumnBanding);
				ColorHelper.SetCellBackgroundColor(oddColumnBandingStyle.TableCellProperties, Color.FromArgb(0xFF, 0xf2, 0xf2, 0xf2));
				plainTableStyle.ConditionalStyleProperties.AddStyle(oddColumnBandingStyle);
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				lastColumnStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				// The last row gets a top border from border as well as bold text. The first row
				// gets bold text only.
				lastRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(border);
				lastRowStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(plainTableStyle);
			}
			styleName = "Plain Table 2";
			// Plain Table 2 has no left, right or inside table borders. Only top and bottom lines
			// are drawn at table level; bands and headers add lines at cell level.
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle plainTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				plainTableStyle.Primary = true;
				// lineBorder is used for the table's top and bottom edges and for every
				// conditional border in this style.
				plainTableStyle.TableProperties.Borders.TopBorder.CopyFrom(lineBorder);
				plainTableStyle.TableProperties.Borders.BottomBorder.CopyFrom(lineBorder);
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				oddRowBandingStyle.TableCellProperties.Borders.TopBorder.CopyFrom(lineBorder);
				oddRowBandingStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(lineBorder);
				plainTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				// Even and odd column bands both get left and right lines, so every column in the
				// body gets vertical lines.
				TableConditionalStyle evenColumnBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.EvenColumnBanding);
				evenColumnBandingStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(lineBorder);
				evenColumnBandingStyle.TableCellProperties.Borders.RightBorder.CopyFrom(lineBorder);
				plainTableStyle.ConditionalStyleProperties.AddStyle(evenColumnBandingStyle);
				TableConditionalStyle oddColumnBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.OddColumnBanding);
				oddColumnBandingStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(lineBorder);
				oddColumnBandingStyle.TableCellProperties.Borders.RightBorder.CopyFrom(lineBorder);
				plainTableStyle.ConditionalStyleProperties.AddStyle(oddColumnBandingStyle);
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				lastColumnStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				lastRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(lineBorder);
				lastRowStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(lineBorder);
				firstRowStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(plainTableStyle);
			}
			styleName = "Plain Table 3";
			// Plain Table 3 sets no table-level borders. It shades odd bands, sets bold all-caps
			// header rows and columns, draws lines under the first row and right of the first
			// column, and clears corner and last-row or last-column edges.
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle plainTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				plainTableStyle.Primary = true;
				// The corner styles clear one side only: the top-right cell clears its right
				// border and the top-left cell clears its left border.
				TableConditionalStyle topRightCellStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.TopRightCell);
				topRightCellStyle.TableCellProperties.Borders.RightBorder.CopyFrom(EmptyTableBorder);
				plainTableStyle.ConditionalStyleProperties.AddStyle(topRightCellStyle);
				TableConditionalStyle topLeftCellStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.TopLeftCell);
				topLeftCellStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(EmptyTableBorder);
				plainTableStyle.ConditionalStyleProperties.AddStyle(topLeftCellStyle);
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				ColorHelper.SetCellBackgroundColor(oddRowBandingStyle.TableCellProperties, Color.FromArgb(0xFF, 0xf2, 0xf2, 0xf2));
				plainTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				TableConditionalStyle oddColumnBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.OddColumnBanding);
				ColorHelper.SetCellBackgroundColor(oddColumnBandingStyle.TableCellProperties, Color.FromArgb(0xFF, 0xf2, 0xf2, 0xf2));
				plainTableStyle.ConditionalStyleProperties.AddStyle(oddColumnBandingStyle);
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				// The last column clears its left border with EmptyTableBorder, while the first
				// column draws its right border with lineBorder.
				lastColumnStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(EmptyTableBorder);
				lastColumnStyle.CharacterProperties.AllCaps = true;
				lastColumnStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.TableCellProperties.Borders.RightBorder.CopyFrom(lineBorder);
				firstColumnStyle.CharacterProperties.AllCaps = true;
				firstColumnStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				lastRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.CharacterProperties.AllCaps = true;
				lastRowStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(lineBorder);
				firstRowStyle.CharacterProperties.AllCaps = true;
				firstRowStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(plainTableStyle);
			}
			styleName = "Plain Table 4";
			// Plain Table 4 has no borders at all, only shaded odd bands and bold first and last
			// rows and columns.
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle plainTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				plainTableStyle.Primary = true;
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				ColorHelper.SetCellBackgroundColor(oddRowBandingStyle.TableCellProperties, Color.FromArgb(0xFF, 0xf2, 0xf2, 0xf2));
				plainTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				TableConditionalStyle oddColumnBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.OddColumnBanding);
				ColorHelper.SetCellBackgroundColor(oddColumnBandingStyle.TableCellProperties, Color.FromArgb(0xFF, 0xf2, 0xf2, 0xf2));
				plainTableStyle.ConditionalStyleProperties.AddStyle(oddColumnBandingStyle);
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				lastColumnStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				lastRowStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.CharacterProperties.FontBold = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(plainTableStyle);
			}
			styleName = "Plain Table 5";
			// Plain Table 5 clears the outer side of all four corner cells, shades odd bands, and
			// gives the header rows and columns a white background, italic text, DoubleFontSize 26
			// and a lineBorder edge facing the body.
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle plainTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				plainTableStyle.Primary = true;
				TableConditionalStyle bottomRightCellStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.BottomRightCell);
				bottomRightCellStyle.TableCellProperties.Borders.RightBorder.CopyFrom(EmptyTableBorder);
				plainTableStyle.ConditionalStyleProperties.AddStyle(bottomRightCellStyle);
				TableConditionalStyle bottomLeftCellStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.BottomLeftCell);
				bottomLeftCellStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(EmptyTableBorder);
				plainTableStyle.ConditionalStyleProperties.AddStyle(bottomLeftCellStyle);
				TableConditionalStyle topRightCellStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.TopRightCell);
				topRightCellStyle.TableCellProperties.Borders.RightBorder.CopyFrom(EmptyTableBorder);
				plainTableStyle.ConditionalStyleProperties.AddStyle(topRightCellStyle);
				TableConditionalStyle topLeftCellStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.TopLeftCell);
				topLeftCellStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(EmptyTableBorder);
				plainTableStyle.ConditionalStyleProperties.AddStyle(topLeftCellStyle);
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				ColorHelper.SetCellBackgroundColor(oddRowBandingStyle.TableCellProperties, Color.FromArgb(0xFF, 0xf2, 0xf2, 0xf2));
				plainTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				TableConditionalStyle oddColumnBandingStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.OddColumnBanding);
				ColorHelper.SetCellBackgroundColor(oddColumnBandingStyle.TableCellProperties, Color.FromArgb(0xFF, 0xf2, 0xf2, 0xf2));
				plainTableStyle.ConditionalStyleProperties.AddStyle(oddColumnBandingStyle);
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				// An opaque white background on the header row or column overrides the band
				// shading where a band and a header overlap, provided the header takes priority
				// over the band.
				ColorHelper.SetCellBackgroundColor(lastColumnStyle.TableCellProperties, Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
				lastColumnStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(lineBorder);
				lastColumnStyle.CharacterProperties.DoubleFontSize = 26;
				lastColumnStyle.CharacterProperties.FontItalic = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				ColorHelper.SetCellBackgroundColor(firstColumnStyle.TableCellProperties, Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
				firstColumnStyle.TableCellProperties.Borders.RightBorder.CopyFrom(lineBorder);
				firstColumnStyle.CharacterProperties.DoubleFontSize = 26;
				firstColumnStyle.CharacterProperties.FontItalic = true;
				// The first column is right-aligned, so its text sits against the line drawn on
				// its right edge.
				firstColumnStyle.ParagraphProperties.Alignment = ParagraphAlignment.Right;
				plainTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				ColorHelper.SetCellBackgroundColor(lastRowStyle.TableCellProperties, Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
				lastRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(lineBorder);
				lastRowStyle.CharacterProperties.DoubleFontSize = 26;
				lastRowStyle.CharacterProperties.FontItalic = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(plainTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				ColorHelper.SetCellBackgroundColor(firstRowStyle.TableCellProperties, Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF));
				firstRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(lineBorder);
				firstRowStyle.CharacterProperties.DoubleFontSize = 26;
				firstRowStyle.CharacterProperties.FontItalic = true;
				plainTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(plainTableStyle);
			}
		}
		/// <summary>
		/// Calls the grid builder seven times: once with an empty suffix and once for each of six
		/// accent color sets. This gives up to 49 grid table styles in this fixed order. For
		/// Accents 2 to 6 the medium border color and the dark color are the same value; for the
		/// first two calls they differ.
		/// </summary>
		static void AddGridTableStylesToDocumentModel(DocumentModel documentModel, List<string> existingTableStyles) {
			// An empty suffix gives plain names such as "Grid Table 1 Light"; the accent calls
			// produce names such as "Grid Table 1 Light Accent 1".
			AddGridTableStylesToDocumentModelCore(documentModel,
				lightColor: Color.FromArgb(0xFF, 0x99, 0x99, 0x99),
				mediumBackgroundColor: Color.FromArgb(0xFF, 0xCC, 0xCC, 0xCC),
				mediumBorderColor: Color.FromArgb(0xFF, 0x66, 0x66, 0x66),
				darkColor: Color.FromArgb(0xFF, 0x00, 0x00, 0x00),
				styleNamePostfix: "",
				existingTableStyles: existingTableStyles);
			AddGridTableStylesToDocumentModelCore(documentModel,
				lightColor: Color.FromArgb(0xFF, 0xBD, 0xD6, 0xEE),
				mediumBackgroundColor: Color.FromArgb(0xFF, 0xDE, 0xEA, 0xF6),
				mediumBorderColor: Color.FromArgb(0xFF, 0x9C, 0xC2, 0xE5),
				darkColor: Color.FromArgb(0xFF, 0x5B, 0x9B, 0xD5),
				styleNamePostfix: " Accent 1",
				existingTableStyles: existingTableStyles);
			AddGridTableStylesToDocumentModelCore(documentModel,
				lightColor: Color.FromArgb(0xFF, 0xF7, 0xCA, 0xAC),
				mediumBackgroundColor: Color.FromArgb(0xFF, 0xFB, 0xE4, 0xD5),
				mediumBorderColor: Color.FromArgb(0xFF, 0xED, 0x7D, 0x31),
				darkColor: Color.FromArgb(0xFF, 0xED, 0x7D, 0x31),
				styleNamePostfix: " Accent 2",
				existingTableStyles: existingTableStyles);
			AddGridTableStylesToDocumentModelCore(documentModel,
				lightColor: Color.FromArgb(0xFF, 0xDB, 0xDB, 0xDB),
				mediumBackgroundColor: Color.FromArgb(0xFF, 0xED, 0xED, 0xED),
				mediumBorderColor: Color.FromArgb(0xFF, 0xA5, 0xA5, 0xA5),
				darkColor: Color.FromArgb(0xFF, 0xA5, 0xA5, 0xA5),
				styleNamePostfix: " Accent 3",
				existingTableStyles: existingTableStyles);
			AddGridTableStylesToDocumentModelCore(documentModel,
				lightColor: Color.FromArgb(0xFF, 0xFF, 0xE5, 0x99),
				mediumBackgroundColor: Color.FromArgb(0xFF, 0xFF, 0xF2, 0xCC),
				mediumBorderColor: Color.FromArgb(0xFF, 0xFF, 0xC0, 0x00),
				darkColor: Color.FromArgb(0xFF, 0xFF, 0xC0, 0x00),
				styleNamePostfix: " Accent 4",
				existingTableStyles: existingTableStyles);
			AddGridTableStylesToDocumentModelCore(documentModel,
				lightColor: Color.FromArgb(0xFF, 0xB4, 0xC6, 0xE7),
				mediumBackgroundColor: Color.FromArgb(0xFF, 0xD9, 0xE2, 0xF3),
				mediumBorderColor: Color.FromArgb(0xFF, 0x44, 0x72, 0xC4),
				darkColor: Color.FromArgb(0xFF, 0x44, 0x72, 0xC4),
				styleNamePostfix: " Accent 5",
				existingTableStyles: existingTableStyles);
			AddGridTableStylesToDocumentModelCore(documentModel,
				lightColor: Color.FromArgb(0xFF, 0xC5, 0xE0, 0xB3),
				mediumBackgroundColor: Color.FromArgb(0xFF, 0xE2, 0xEF, 0xD9),
				mediumBorderColor: Color.FromArgb(0xFF, 0x70, 0xAD, 0x47),
				darkColor: Color.FromArgb(0xFF, 0x70, 0xAD, 0x47),
				styleNamePostfix: " Accent 6",
				existingTableStyles: existingTableStyles);
		}
		/// <summary>
		/// Builds up to seven grid styles for one color set: Grid Table 1 Light, 2, 3, 4, 5 Dark, 6
		/// Colorful and 7 Colorful. Each name has the suffix appended, and each style is skipped
		/// when its name is in the snapshot. It first builds five local borders from the given
		/// colors and shares them through CopyFrom. The only per-style change to a copied border is
		/// the 30 width set on some first-row bottom borders.
		/// </summary>
		static void AddGridTableStylesToDocumentModelCore(DocumentModel documentModel, Color lightColor, Color mediumBackgroundColor, Color mediumBorderColor, Color darkColor, string styleNamePostfix, List<string> existingTableStyles) {
			TableStyle normalStyle = documentModel.TableStyles.DefaultItem;
			// An opaque white, used as a cell background to cover band shading in the header rows
			// and columns, as a fore color on dark fills, and as the color of whiteBorder.
			Color white = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
			BorderInfo border = new BorderInfo();
			ColorHelper.SetBorderInfoColor(documentModel, border, lightColor);
			border.Width = 10;
			border.Style = BorderLineStyle.Single;
			// A double line of width 5 in the medium border color. Grid Tables 1 and 2 use it, and
			// in both the first row's bottom border is widened to 30 after it is copied.
			BorderInfo mediumBorder = new BorderInfo();
			ColorHelper.SetBorderInfoColor(documentModel, mediumBorder, mediumBorderColor);
			mediumBorder.Style = BorderLineStyle.Double;
			mediumBorder.Width = 5;
			// A single line of width 10 in the medium border color. It draws the full grid in Grid
			// Tables 3, 4, 6 and 7.
			BorderInfo mediumThickBorder = new BorderInfo();
			ColorHelper.SetBorderInfoColor(documentModel, mediumThickBorder, mediumBorderColor);
			mediumThickBorder.Width = 10;
			mediumThickBorder.Style = BorderLineStyle.Single;
			// A single line in darkColor, used only in Grid Table 4 around the header row and
			// above the last row.
			BorderInfo darkBorder = new BorderInfo();
			ColorHelper.SetBorderInfoColor(documentModel, darkBorder, darkColor);
			darkBorder.Style = BorderLineStyle.Single;
			darkBorder.Width = 10;
			// A single white line. It draws the grid of Grid Table 5 Dark and separates its dark
			// header cells.
			BorderInfo whiteBorder = new BorderInfo();
			ColorHelper.SetBorderInfoColor(documentModel, whiteBorder, white);
			whiteBorder.Style = BorderLineStyle.Single;
			whiteBorder.Width = 10;
			// For example, with suffix " Accent 2" this becomes "Grid Table 1 Light Accent 2", and
			// that exact string is checked against the snapshot.
			string styleName = "Grid Table 1 Light" + styleNamePostfix;
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle gridTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				gridTableStyle.Primary = true;
				// Grid Table 1 Light draws all six table borders with the light border. It sets
				// bold header rows and columns, and the header rows get a double-line edge facing
				// the body.
				gridTableStyle.TableProperties.Borders.TopBorder.CopyFrom(border);
				gridTableStyle.TableProperties.Borders.BottomBorder.CopyFrom(border);
				gridTableStyle.TableProperties.Borders.LeftBorder.CopyFrom(border);
				gridTableStyle.TableProperties.Borders.RightBorder.CopyFrom(border);
				gridTableStyle.TableProperties.Borders.InsideHorizontalBorder.CopyFrom(border);
				gridTableStyle.TableProperties.Borders.InsideVerticalBorder.CopyFrom(border);
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				lastColumnStyle.CharacterProperties.FontBold = true;
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.CharacterProperties.FontBold = true;
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				lastRowStyle.CharacterProperties.FontBold = true;
				lastRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(mediumBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.CharacterProperties.FontBold = true;
				firstRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(mediumBorder);
				// This is set after CopyFrom, so the width of 5 copied from mediumBorder is
				// replaced by 30 on this conditional border only. Setting it first would let the
				// copy overwrite it.
				firstRowStyle.TableCellProperties.Borders.BottomBorder.Width = 30;
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(gridTableStyle);
			}
			// Grid Table 2 draws no left or right table border. Its top, bottom and inside borders
			// use the double mediumBorder.
			styleName = "Grid Table 2" + styleNamePostfix;
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle gridTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				gridTableStyle.Primary = true;
				// Only four of the six table border sides are set; the left and right edges keep
				// whatever Normal provides.
				gridTableStyle.TableProperties.Borders.TopBorder.CopyFrom(mediumBorder);
				gridTableStyle.TableProperties.Borders.BottomBorder.CopyFrom(mediumBorder);
				gridTableStyle.TableProperties.Borders.InsideHorizontalBorder.CopyFrom(mediumBorder);
				gridTableStyle.TableProperties.Borders.InsideVerticalBorder.CopyFrom(mediumBorder);
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				ColorHelper.SetCellBackgroundColor(oddRowBandingStyle.TableCellProperties, mediumBackgroundColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				TableConditionalStyle oddColumnBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddColumnBanding);
				ColorHelper.SetCellBackgroundColor(oddColumnBandingStyle.TableCellProperties, mediumBackgroundColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddColumnBandingStyle);
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				lastColumnStyle.CharacterProperties.FontBold = true;
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.CharacterProperties.FontBold = true;
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				lastRowStyle.CharacterProperties.FontBold = true;
				// The first and last rows get a white background over band shading and clear the
				// horizontal and vertical inside borders. They keep a double line on the side
				// facing the body.
				ColorHelper.SetCellBackgroundColor(lastRowStyle.TableCellProperties, white);
				// On the last row the bottom is cleared and the top keeps mediumBorder. The first
				// row mirrors this: the top is cleared and the bottom is widened to 30.
				lastRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(mediumBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.CharacterProperties.FontBold = true;
				ColorHelper.SetCellBackgroundColor(firstRowStyle.TableCellProperties, white);
				firstRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(mediumBorder);
				firstRowStyle.TableCellProperties.Borders.BottomBorder.Width = 30;
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(gridTableStyle);
			}
			// Grid Table 3 draws a full grid with mediumThickBorder and shades only odd rows, not
			// odd columns. Its header rows and columns are white, with italic columns, bold rows
			// and most of their borders cleared.
			styleName = "Grid Table 3" + styleNamePostfix;
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle gridTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				gridTableStyle.Primary = true;
				gridTableStyle.TableProperties.Borders.TopBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.BottomBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.LeftBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.RightBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.InsideHorizontalBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.InsideVerticalBorder.CopyFrom(mediumThickBorder);
				// Each corner cell sets its border that faces the body: the bottom corners draw
				// their top edge and the top corners draw their bottom edge. This restores lines
				// that the row and column styles below clear.
				TableConditionalStyle bottomRightCellStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.BottomRightCell);
				bottomRightCellStyle.TableCellProperties.Borders.TopBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(bottomRightCellStyle);
				TableConditionalStyle bottomLeftCellStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.BottomLeftCell);
				bottomLeftCellStyle.TableCellProperties.Borders.TopBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(bottomLeftCellStyle);
				TableConditionalStyle topRightCellStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.TopRightCell);
				topRightCellStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(topRightCellStyle);
				TableConditionalStyle topLeftCellStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.TopLeftCell);
				topLeftCellStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(topLeftCellStyle);
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				ColorHelper.SetCellBackgroundColor(oddRowBandingStyle.TableCellProperties, mediumBackgroundColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				// The last column clears every border except the left one, so only the line
				// between it and the body remains. The first column mirrors this by keeping only
				// its right border.
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				lastColumnStyle.CharacterProperties.FontItalic = true;
				ColorHelper.SetCellBackgroundColor(lastColumnStyle.TableCellProperties, white);
				lastColumnStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				lastColumnStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				lastColumnStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(EmptyTableBorder);
				lastColumnStyle.TableCellProperties.Borders.RightBorder.CopyFrom(EmptyTableBorder);
				lastColumnStyle.TableCellProperties.Borders.TopBorder.CopyFrom(EmptyTableBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.CharacterProperties.FontItalic = true;
				// The first column is right-aligned in Grid Tables 3 and 7, the same as in Plain
				// Table 5.
				firstColumnStyle.ParagraphProperties.Alignment = ParagraphAlignment.Right;
				ColorHelper.SetCellBackgroundColor(firstColumnStyle.TableCellProperties, white);
				firstColumnStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				firstColumnStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				firstColumnStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(EmptyTableBorder);
				firstColumnStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(EmptyTableBorder);
				firstColumnStyle.TableCellProperties.Borders.TopBorder.CopyFrom(EmptyTableBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				lastRowStyle.CharacterProperties.FontBold = true;
				ColorHelper.SetCellBackgroundColor(lastRowStyle.TableCellProperties, white);
				lastRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.RightBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(EmptyTableBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.CharacterProperties.FontBold = true;
				ColorHelper.SetCellBackgroundColor(firstRowStyle.TableCellProperties, white);
				firstRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.RightBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(EmptyTableBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(gridTableStyle);
			}
			// Grid Table 4 draws a full mediumThickBorder grid with shaded odd rows and columns.
			// Its header row is filled with darkColor and uses white bold text; the last row gets
			// a darkColor line on top.
			styleName = "Grid Table 4" + styleNamePostfix;
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle gridTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				gridTableStyle.Primary = true;
				gridTableStyle.TableProperties.Borders.LeftBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.RightBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.TopBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.BottomBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.InsideHorizontalBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.InsideVerticalBorder.CopyFrom(mediumThickBorder);
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				ColorHelper.SetCellBackgroundColor(oddRowBandingStyle.TableCellProperties, mediumBackgroundColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				TableConditionalStyle oddColumnBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddColumnBanding);
				ColorHelper.SetCellBackgroundColor(oddColumnBandingStyle.TableCellProperties, mediumBackgroundColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddColumnBandingStyle);
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				lastColumnStyle.CharacterProperties.FontBold = true;
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.CharacterProperties.FontBold = true;
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				lastRowStyle.CharacterProperties.FontBold = true;
				// darkBorder appears only in this style. In the accent sets it matches
				// mediumThickBorder in color, because those calls pass the same color for both.
				lastRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(darkBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.CharacterProperties.FontBold = true;
				// White text is set together with the darkColor fill below; a dark fill with the
				// inherited text color would not give that contrast.
				ColorHelper.SetForeColor(firstRowStyle.CharacterProperties, white);
				ColorHelper.SetCellBackgroundColor(firstRowStyle.TableCellProperties, darkColor);
				firstRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(darkBorder);
				firstRowStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(darkBorder);
				firstRowStyle.TableCellProperties.Borders.RightBorder.CopyFrom(darkBorder);
				firstRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(darkBorder);
				// Inside borders are cleared so the header row reads as one filled band, while its
				// outer edges keep darkBorder.
				firstRowStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(gridTableStyle);
			}
			// Grid Table 5 Dark fills every cell with mediumBackgroundColor, shades odd bands in
			// lightColor, and outlines all cells in white. All four header rows and columns are
			// filled with darkColor and use bold white text.
			styleName = "Grid Table 5 Dark" + styleNamePostfix;
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle gridTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				gridTableStyle.Primary = true;
				// All six table borders are white, so the grid lines show as gaps between the
				// colored cell fills.
				gridTableStyle.TableProperties.Borders.TopBorder.CopyFrom(whiteBorder);
				gridTableStyle.TableProperties.Borders.LeftBorder.CopyFrom(whiteBorder);
				gridTableStyle.TableProperties.Borders.RightBorder.CopyFrom(whiteBorder);
				gridTableStyle.TableProperties.Borders.BottomBorder.CopyFrom(whiteBorder);
				gridTableStyle.TableProperties.Borders.InsideHorizontalBorder.CopyFrom(whiteBorder);
				gridTableStyle.TableProperties.Borders.InsideVerticalBorder.CopyFrom(whiteBorder);
				// This background is set on the table style's own cell properties rather than in a
				// conditional style, so it applies to every cell unless a band or header style
				// overrides it.
				ColorHelper.SetCellBackgroundColor(gridTableStyle.TableCellProperties, mediumBackgroundColor);
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				// Odd bands use lightColor here, while Grid Tables 2, 3, 4, 6 and 7 band with
				// mediumBackgroundColor.
				ColorHelper.SetCellBackgroundColor(oddRowBandingStyle.TableCellProperties, lightColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				TableConditionalStyle oddColumnBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddColumnBanding);
				ColorHelper.SetCellBackgroundColor(oddColumnBandingStyle.TableCellProperties, lightColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddColumnBandingStyle);
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				lastColumnStyle.CharacterProperties.FontBold = true;
				ColorHelper.SetForeColor(lastColumnStyle.CharacterProperties, white);
				// The column header styles clear only the inside vertical border and keep white
				// top, bottom and outer edges. The row header styles instead clear both inside
				// borders and keep white left and right edges.
				ColorHelper.SetCellBackgroundColor(lastColumnStyle.TableCellProperties, darkColor);
				lastColumnStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(whiteBorder);
				lastColumnStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				lastColumnStyle.TableCellProperties.Borders.RightBorder.CopyFrom(whiteBorder);
				lastColumnStyle.TableCellProperties.Borders.TopBorder.CopyFrom(whiteBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.CharacterProperties.FontBold = true;
				ColorHelper.SetForeColor(firstColumnStyle.CharacterProperties, white);
				ColorHelper.SetCellBackgroundColor(firstColumnStyle.TableCellProperties, darkColor);
				firstColumnStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(whiteBorder);
				firstColumnStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				firstColumnStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(whiteBorder);
				firstColumnStyle.TableCellProperties.Borders.TopBorder.CopyFrom(whiteBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				lastRowStyle.CharacterProperties.FontBold = true;
				ColorHelper.SetForeColor(lastRowStyle.CharacterProperties, white);
				ColorHelper.SetCellBackgroundColor(lastRowStyle.TableCellProperties, darkColor);
				lastRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(whiteBorder);
				lastRowStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(whiteBorder);
				lastRowStyle.TableCellProperties.Borders.RightBorder.CopyFrom(whiteBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.CharacterProperties.FontBold = true;
				ColorHelper.SetForeColor(firstRowStyle.CharacterProperties, white);
				ColorHelper.SetCellBackgroundColor(firstRowStyle.TableCellProperties, darkColor);
				firstRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(whiteBorder);
				firstRowStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(whiteBorder);
				firstRowStyle.TableCellProperties.Borders.RightBorder.CopyFrom(whiteBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(gridTableStyle);
			}
			// Grid Table 6 Colorful sets darkColor as the fore color for the whole table and draws
			// a full mediumThickBorder grid with shaded odd bands. Headers are bold, and the first
			// row's bottom border is widened to 30.
			styleName = "Grid Table 6 Colorful" + styleNamePostfix;
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle gridTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				gridTableStyle.Primary = true;
				// The table-level fore color applies to all text in the table, since no
				// conditional style here sets a fore color.
				ColorHelper.SetForeColor(gridTableStyle.CharacterProperties, darkColor);
				gridTableStyle.TableProperties.Borders.TopBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.LeftBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.RightBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.BottomBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.InsideHorizontalBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.InsideVerticalBorder.CopyFrom(mediumThickBorder);
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				ColorHelper.SetCellBackgroundColor(oddRowBandingStyle.TableCellProperties, mediumBackgroundColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				TableConditionalStyle oddColumnBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddColumnBanding);
				ColorHelper.SetCellBackgroundColor(oddColumnBandingStyle.TableCellProperties, mediumBackgroundColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddColumnBandingStyle);
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				lastColumnStyle.CharacterProperties.FontBold = true;
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.CharacterProperties.FontBold = true;
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				lastRowStyle.CharacterProperties.FontBold = true;
				lastRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.CharacterProperties.FontBold = true;
				firstRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(mediumThickBorder);
				// The same width override as in Grid Tables 1 and 2, but the line copied here is
				// the single mediumThickBorder, not the double one.
				firstRowStyle.TableCellProperties.Borders.BottomBorder.Width = 30;
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(gridTableStyle);
			}
			// Grid Table 7 Colorful combines the darkColor text of Grid Table 6 with the corner
			// rules and white, mostly borderless headers of Grid Table 3. The differences from
			// Grid Table 3 are the fore color and which border each header row clears.
			styleName = "Grid Table 7 Colorful" + styleNamePostfix;
			if (!existingTableStyles.Contains(styleName)) {
				TableStyle gridTableStyle = new TableStyle(documentModel, normalStyle, styleName);
				gridTableStyle.Primary = true;
				ColorHelper.SetForeColor(gridTableStyle.CharacterProperties, darkColor);
				gridTableStyle.TableProperties.Borders.TopBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.LeftBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.RightBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.BottomBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.InsideHorizontalBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.TableProperties.Borders.InsideVerticalBorder.CopyFrom(mediumThickBorder);
				TableConditionalStyle bottomRightCellStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.BottomRightCell);
				bottomRightCellStyle.TableCellProperties.Borders.TopBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(bottomRightCellStyle);
				TableConditionalStyle bottomLeftCellStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.BottomLeftCell);
				bottomLeftCellStyle.TableCellProperties.Borders.TopBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(bottomLeftCellStyle);
				TableConditionalStyle topRightCellStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.TopRightCell);
				topRightCellStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(topRightCellStyle);
				TableConditionalStyle topLeftCellStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.TopLeftCell);
				topLeftCellStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(mediumThickBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(topLeftCellStyle);
				TableConditionalStyle oddRowBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddRowBanding);
				ColorHelper.SetCellBackgroundColor(oddRowBandingStyle.TableCellProperties, mediumBackgroundColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddRowBandingStyle);
				TableConditionalStyle oddColumnBandingStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.OddColumnBanding);
				ColorHelper.SetCellBackgroundColor(oddColumnBandingStyle.TableCellProperties, mediumBackgroundColor);
				gridTableStyle.ConditionalStyleProperties.AddStyle(oddColumnBandingStyle);
				// The last column clears every border except the left; the first column clears
				// every border except the right. This matches Grid Table 3.
				TableConditionalStyle lastColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastColumn);
				lastColumnStyle.CharacterProperties.FontItalic = true;
				ColorHelper.SetCellBackgroundColor(lastColumnStyle.TableCellProperties, white);
				lastColumnStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(EmptyTableBorder);
				lastColumnStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				lastColumnStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				lastColumnStyle.TableCellProperties.Borders.RightBorder.CopyFrom(EmptyTableBorder);
				lastColumnStyle.TableCellProperties.Borders.TopBorder.CopyFrom(EmptyTableBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastColumnStyle);
				TableConditionalStyle firstColumnStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstColumn);
				firstColumnStyle.CharacterProperties.FontItalic = true;
				firstColumnStyle.ParagraphProperties.Alignment = ParagraphAlignment.Right;
				ColorHelper.SetCellBackgroundColor(firstColumnStyle.TableCellProperties, white);
				firstColumnStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(EmptyTableBorder);
				firstColumnStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				firstColumnStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				firstColumnStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(EmptyTableBorder);
				firstColumnStyle.TableCellProperties.Borders.TopBorder.CopyFrom(EmptyTableBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstColumnStyle);
				TableConditionalStyle lastRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.LastRow);
				lastRowStyle.CharacterProperties.FontBold = true;
				ColorHelper.SetCellBackgroundColor(lastRowStyle.TableCellProperties, white);
				lastRowStyle.TableCellProperties.Borders.BottomBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.RightBorder.CopyFrom(EmptyTableBorder);
				lastRowStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(EmptyTableBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(lastRowStyle);
				TableConditionalStyle firstRowStyle = new TableConditionalStyle(gridTableStyle, ConditionalTableStyleFormattingTypes.FirstRow);
				firstRowStyle.CharacterProperties.FontBold = true;
				ColorHelper.SetCellBackgroundColor(firstRowStyle.TableCellProperties, white);
				// The first row clears every border except the bottom, and the last row clears
				// every border except the top, so each header row keeps only the line facing the
				// body.
				firstRowStyle.TableCellProperties.Borders.InsideHorizontalBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.InsideVerticalBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.RightBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.LeftBorder.CopyFrom(EmptyTableBorder);
				firstRowStyle.TableCellProperties.Borders.TopBorder.CopyFrom(EmptyTableBorder);
				gridTableStyle.ConditionalStyleProperties.AddStyle(firstRowStyle);
				presetTableStyles.Add(gridTableStyle);
			}
		}
		/// <summary>
		/// Draws one paragraph style into a new bitmap of PresetStyleItemWidth by
		/// PresetStyleItemHeight pixels, then wraps the bitmap in an OfficeImage. It accepts any
		/// paragraph style, not only presets.
		/// </summary>
		public static OfficeImage GetParagraphStyleImage(ParagraphStyle paragraphStyle) {
			// The size is read from the shared static fields on each call, so images made before
			// and after a change to those fields differ in size.
			Bitmap bmp = new Bitmap(PresetStyleItemWidth, PresetStyleItemHeight);
			// The helper sets anti-aliased text and smoothing before drawing, which the table
			// preview does not.
			Graphics gr = GetGraphicsForStyleWithText(bmp);
			// The drawing rectangle starts at the origin and has the same size as the bitmap, so
			// the painter can use the whole image.
			RichEditStylePainter.DrawParagraphStyle(paragraphStyle, gr, new Rectangle(0, 0, PresetStyleItemWidth, PresetStyleItemHeight));
			return OfficeImage.CreateImage(bmp);
		}
		/// <summary>
		/// Same steps as the paragraph preview, with the character painter and the same bitmap
		/// size.
		/// </summary>
		public static OfficeImage GetCharacterStyleImage(CharacterStyle characterStyle) {
			Bitmap bmp = new Bitmap(PresetStyleItemWidth, PresetStyleItemHeight);
			Graphics gr = GetGraphicsForStyleWithText(bmp);
			RichEditStylePainter.DrawCharacterStyle(characterStyle, gr, new Rectangle(0, 0, PresetStyleItemWidth, PresetStyleItemHeight));
			return OfficeImage.CreateImage(bmp);
		}
		/// <summary>
		/// Table previews use the taller PresetTableStyleItemHeight for both the bitmap and the
		/// drawing rectangle.
		/// </summary>
		public static OfficeImage GetTableStyleImage(TableStyle tableStyle) {
			Bitmap bmp = new Bitmap(PresetStyleItemWidth, PresetTableStyleItemHeight);
			// Plain Graphics.FromImage with no anti-aliasing settings, unlike the text previews,
			// which go through GetGraphicsForStyleWithText.
			Graphics gr = Graphics.FromImage(bmp);
			RichEditStylePainter.DrawTableStyle(tableStyle, gr, new Rectangle(0, 0, PresetStyleItemWidth, PresetTableStyleItemHeight));
			return OfficeImage.CreateImage(bmp);
		}
		/// <summary>
		/// Creates a Graphics for the bitmap with anti-aliased text rendering and anti-aliased
		/// shape smoothing. It is used by the paragraph and character previews.
		/// </summary>
		static Graphics GetGraphicsForStyleWithText(Bitmap bmp) {
			Graphics gr = Graphics.FromImage(bmp);
			// TextRenderingHint affects text drawing and SmoothingMode affects lines and shapes,
			// so both are set.
			gr.TextRenderingHint = TextRenderingHint.AntiAlias;
			gr.SmoothingMode = SmoothingMode.AntiAlias;
			return gr;
		}
	}
	#endregion
}
