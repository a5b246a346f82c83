/*
 * Draws small preview images of paragraph, character and table styles onto a Graphics. Paragraph
 * and character styles share one path: the paragraph back color fills the top three quarters of
 * the bounds. The sample string is then drawn with the style's merged font and colors, its
 * baseline on the bottom of that area and clipped to the image bounds. Table styles are copied
 * into a throwaway document holding a 4×4 table and applied to it. The table is drawn as a grid of
 * 12×8 pixel cells centered in the bounds, backgrounds first and borders over them. A null style
 * draws nothing.
 */
using System.Linq;
using System.Web;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Model;
using DevExpress.Office.Model;
using DevExpress.Office.Utils;
namespace DevExpress.Web.ASPxRichEdit.Internal {
	public static class RichEditStylePainter {
		const string text = @"AaBbCcDdEe";
		/// <summary>
		/// Together with cellWidth and cellHeight, these counts give a 48×32 pixel table preview.
		/// </summary>
		const int rowCount = 4;
		const int cellCount = 4;
		const int cellWidth = 12;
		const int cellHeight = 8;
		public static void DrawParagraphStyle(ParagraphStyle paragraphStyle, Graphics g, Rectangle styleImageBounds) {
			if(paragraphStyle == null)
				return;
			DrawParagraphStyleCore(paragraphStyle.GetMergedWithDefaultCharacterProperties().Info, g, styleImageBounds, paragraphStyle.ParagraphProperties.BackColor, paragraphStyle.DocumentModel);
		}
		public static void DrawCharacterStyle(CharacterStyle characterStyle, Graphics g, Rectangle styleImageBounds) {
			if(characterStyle == null)
				return;
			// Character styles have no paragraph background, so Color.Empty is passed and
			// DrawBackground skips the fill.
			DrawParagraphStyleCore(characterStyle.GetMergedWithDefaultCharacterProperties().Info, g, styleImageBounds, Color.Empty, characterStyle.DocumentModel);
		}
		public static void DrawTableStyle(TableStyle tableStyle, Graphics g, Rectangle styleImageBounds) {
			if(tableStyle == null)
				return;
			DrawTableStyleCore(tableStyle, g, styleImageBounds);
		}
		static void DrawParagraphStyleCore(CharacterFormattingInfo charInfo, Graphics g, Rectangle styleImageBounds, Color paragraphBackColor, IColorProvider colorProvider) {
			// Only the top 75% is used as the text area; bounds 40 pixels high give 30. Descenders
			// may run into the remaining quarter.
			int height = (int)(styleImageBounds.Height * 0.75f);
			int width = styleImageBounds.Width;
			RectangleF rect = new RectangleF(styleImageBounds.Left, styleImageBounds.Top, width, height);
			DrawBackground(paragraphBackColor, g, rect);
			DrawStyle(charInfo, g, rect, styleImageBounds, colorProvider);
		}
		static void DrawStyle(CharacterFormattingInfo charInfo, Graphics g, RectangleF rect, Rectangle imageBounds, IColorProvider colorProvider) {
			FontStyle fontStyle = CalculateFontStyle(charInfo);
			// DoubleFontSize is halved, so 22 gives an 11-point font, points being Font's default
			// unit.
			Font font = new Font(charInfo.FontName, charInfo.DoubleFontSize / 2.0f, fontStyle);
			FontFamily ff = font.FontFamily;
			// Scales font design units to points (metric × size ÷ em height); the lines below then
			// turn these into pixels at the vertical DPI.
			float lineSpacingK = font.Size / ff.GetEmHeight(fontStyle);
			float lineWithoutBorderSpace = font.GetHeight(g.DpiY);
			float fontDpi = g.DpiY;
			float cellAscent = Units.PointsToPixelsF(ff.GetCellAscent(fontStyle) * lineSpacingK, fontDpi);
			float cellDescent = Units.PointsToPixelsF(ff.GetCellDescent(fontStyle) * lineSpacingK, fontDpi);
			float lineSpacing = Units.PointsToPixelsF(ff.GetLineSpacing(fontStyle) * lineSpacingK, fontDpi);
			// The part of the line spacing left over after ascent and descent.
			float emptyLineSpace = lineSpacing - cellAscent - cellDescent;
			RectangleF graphicsClipBounds = g.ClipBounds;
			RectangleF drawStringClipBounds = new RectangleF(imageBounds.X, imageBounds.Y, imageBounds.Width, imageBounds.Height);
			// Intersecting the image bounds with the existing clip keeps the text inside the image
			// without widening the caller's clip. The original clip is restored after drawing.
			drawStringClipBounds.Intersect(graphicsClipBounds);
			g.SetClip(drawStringClipBounds);
			// The line height is close to ascent plus descent plus leading, so the line top
			// becomes Bottom minus ascent and the baseline lands on the bottom of the text area.
			rect.Y = rect.Bottom - lineWithoutBorderSpace + cellDescent + emptyLineSpace;
			rect.Height = lineWithoutBorderSpace;
			// The character background fills only the band of the text line, over any paragraph
			// background.
			DrawBackground(ColorHelper.GetBackColor(colorProvider, charInfo), g, rect);
			g.DrawString(text, font, CalculateBrush(ColorHelper.GetForeColor(colorProvider, charInfo)), rect, CreateFormat());
			g.SetClip(graphicsClipBounds);
		}
		static void DrawBackground(Color backgroundColor, Graphics g, RectangleF rect) {
			if(!DXColor.IsTransparentOrEmpty(backgroundColor))
				g.FillRectangle(new SolidBrush(backgroundColor), rect);
		}
		static void DrawTableStyleCore(TableStyle tableStyle, Graphics g, Rectangle imageBounds) {
			// A new model with the same format dependencies lets the style be applied without
			// touching the source document.
			DocumentModel documentModel = new DocumentModel(tableStyle.DocumentModel.DocumentFormatsDependencies);
			documentModel.ActivePieceTable.InsertTable(documentModel.ActivePieceTable.DocumentStartLogPosition, rowCount, cellCount);
			// All styles of the new model are removed before the copy, so the lookup by name below
			// finds the copied style.
			while(documentModel.TableStyles.Count > 0)
				documentModel.TableStyles.RemoveLastStyle();
			documentModel.BeginUpdate();
			try {
				tableStyle.Copy(documentModel);
			}
			finally {
				documentModel.EndUpdate();
			}
			int styleIndex = documentModel.TableStyles.GetStyleIndexByName(tableStyle.StyleName);
			// Conditional style properties are copied separately onto the copied style.
			documentModel.TableStyles[styleIndex].ConditionalStyleProperties.CopyFrom(tableStyle.ConditionalStyleProperties);
			// Tables[0] is the table inserted above, the only one in this model.
			Table table = documentModel.ActivePieceTable.Tables[0];
			table.StyleIndex = styleIndex;
			// Centers the grid: width 64 gives (64 − 48) × 0.5 = 8. An image narrower than 48
			// gives a negative offset, and the grid is cut at the edges.
			int leftImageLocation = (int)((imageBounds.Width - cellCount * cellWidth) * 0.5f);
			int topImageLocation = (int)((imageBounds.Height - rowCount * cellHeight) * 0.5f);
			// Backgrounds are drawn first so the borders go over them.
			DrawTableBackground(g, table, leftImageLocation, topImageLocation);
			DrawTableBorders(g, table, leftImageLocation, topImageLocation);
		}
		static void DrawTableBackground(Graphics g, Table table, int leftImageLocation, int topImageLocation) {
			TableCellProcessorDelegate processor = delegate(TableCell cell) { DrawTableCellStyleBackground(cell, g, leftImageLocation, topImageLocation); };
			table.ForEachCell(processor);
		}
		static void DrawTableCellStyleBackground(TableCell cell, Graphics g, int leftImageLocation, int topImageLocation) {
			// The cell origin comes from column and row. Row 2, column 1 sits 12 pixels right of
			// and 16 pixels below the grid corner.
			int horizontalCellLocation = leftImageLocation + cellWidth * cell.IndexInRow;
			int verticalCellLocation = topImageLocation + cellHeight * cell.RowIndex;
			using(Brush brush = new SolidBrush(ColorHelper.GetBackgroundColor(cell)))
				g.FillRectangle(brush, horizontalCellLocation, verticalCellLocation, cellWidth, cellHeight);
		}
		static void DrawTableBorders(Graphics g, Table table, int leftImageLocation, int topImageLocation) {
			TableCellProcessorDelegate processor = delegate(TableCell cell) { DrawTableCellBorders(cell, g, leftImageLocation, topImageLocation); };
			table.ForEachCell(processor);
		}
		static void DrawTableCellBorders(TableCell cell, Graphics g, int leftImageLocation, int topImageLocation) {
			int horizontalCellLocation = leftImageLocation + cellWidth * cell.IndexInRow;
			int verticalCellLocation = topImageLocation + cellHeight * cell.RowIndex;
			int horizontalCellFinish = horizontalCellLocation + cellWidth;
			int verticalCellFinish = verticalCellLocation + cellHeight;
			Point topLeft = new Point(horizontalCellLocation, verticalCellLocation);
			Point bottomLeft = new Point(horizontalCellLocation, verticalCellFinish);
			Point topRight = new Point(horizontalCellFinish, verticalCellLocation);
			Point bottomRight = new Point(horizontalCellFinish, verticalCellFinish);
			// The bold points are the same corners shifted one pixel right and down; they are used
			// for the second stroke of wide borders.
			Point topLeftBold = new Point(horizontalCellLocation + 1, verticalCellLocation + 1);
			Point bottomLeftBold = new Point(horizontalCellLocation + 1, verticalCellFinish + 1);
			Point topRightBold = new Point(horizontalCellFinish + 1, verticalCellLocation + 1);
			Point bottomRightBold = new Point(horizontalCellFinish + 1, verticalCellFinish + 1);
			BorderBase[] cellActualBorders = new BorderBase[] { cell.GetActualLeftCellBorder(), cell.GetActualRightCellBorder(), cell.GetActualTopCellBorder(), cell.GetActualBottomCellBorder() };
			// For each side, properties the table returns for that border mask take precedence
			// over the cell's actual border. The sides are ordered left, right, top, bottom.
			TableCellProperties[] tableBorders = new TableCellProperties[] { cell.Table.GetTableCellProperties(TableCellPropertiesOptions.Mask.UseLeftBorder, cell), cell.Table.GetTableCellProperties(TableCellPropertiesOptions.Mask.UseRightBorder, cell), cell.Table.GetTableCellProperties(TableCellPropertiesOptions.Mask.UseTopBorder, cell), cell.Table.GetTableCellProperties(TableCellPropertiesOptions.Mask.UseBottomBorder, cell) };
			DrawBorder(tableBorders[0] != null ? tableBorders[0].Borders.LeftBorder : cellActualBorders[0], topLeft, bottomLeft, topLeftBold, bottomLeftBold, g);
			DrawBorder(tableBorders[1] != null ? tableBorders[1].Borders.RightBorder : cellActualBorders[1], topRight, bottomRight, topRightBold, bottomRightBold, g);
			DrawBorder(tableBorders[2] != null ? tableBorders[2].Borders.TopBorder : cellActualBorders[2], topLeft, topRight, topLeftBold, topRightBold, g);
			DrawBorder(tableBorders[3] != null ? tableBorders[3].Borders.BottomBorder : cellActualBorders[3], bottomLeft, bottomRight, bottomLeftBold, bottomRightBold, g);
			DrawCharacterLine(cell, horizontalCellLocation, verticalCellLocation, g);
		}
		static void DrawBorder(BorderBase border, Point start, Point finish, Point startBold, Point finishBold, Graphics g) {
			Color color = ColorHelper.GetBorderColor(border);
			// An empty border color is drawn black.
			if(color == Color.Empty)
				color = Color.Black;
			if(border.Width != 0)
				g.DrawLine(new Pen(color), start, finish);
			// A width above 20 adds a parallel line one pixel right and down. It also adds two
			// one-pixel strokes that join the two lines at the start corner.
			if(border.Width > 20) {
				g.DrawLine(new Pen(color), startBold, finishBold);
				g.DrawLine(new Pen(color), new Point(startBold.X - 1, startBold.Y), startBold);
				g.DrawLine(new Pen(color), new Point(startBold.X, startBold.Y - 1), startBold);
			}
		}
		static void DrawCharacterLine(TableCell cell, int horizontalCellLocation, int verticalCellLocation, Graphics g) {
			// Draws the same short black stroke from x+4 to x+9 at y+5 in every cell, whatever the
			// style.
			g.DrawLine(new Pen(Color.Black), horizontalCellLocation + 4, verticalCellLocation + 5, horizontalCellLocation + 9, verticalCellLocation + 5);
		}
		static Brush CalculateBrush(Color charForeColor) {
			// Transparent or empty text colors fall back to black.
			Color color = DXColor.IsTransparentOrEmpty(charForeColor) ? Color.Black : charForeColor;
			return new SolidBrush(color);
		}
		static FontStyle CalculateFontStyle(CharacterFormattingInfo charInfo) {
			// Only bold and italic are carried into the preview font.
			FontStyle fontStyle = FontStyle.Regular;
			if(charInfo.FontBold)
				fontStyle |= FontStyle.Bold;
			if(charInfo.FontItalic)
				fontStyle |= FontStyle.Italic;
			return fontStyle;
		}
		static StringFormat CreateFormat() {
			// GenericTypographic is a shared instance, so it is cloned before its flags are
			// changed. NoWrap keeps the sample on one line.
			StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
			format.FormatFlags |= StringFormatFlags.NoWrap;
			return format;
		}
	}
}
