/*
 * Exercises the conversion between the document model and the client's JSON. Most tests build a
 * document, export it, import the JSON into a fresh model, and compare the results. Export and
 * Import each create their own caches over an empty set, so only the JSON string passes from one
 * side to the other. AddParagraph appends runs and a closing paragraph mark at the end of the main
 * piece table, which lets each test build its content in reading order. The remaining tests check
 * applying client table formatting and what the partial-load export sends.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Office.NumberConverters;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit.Model;
using Xunit;

namespace Enterprise.Tests.RichEditTests
{
    /// <summary>
    /// A document to the client's JSON model and back (ExportModelToJSON / ImportModelFromJSON).
    /// </summary>
    public class DocumentJsonTests
    {
        private static string Export(DocumentModel document)
        {
            // One font cache goes to both the exporter and the WebCaches, so the fonts recorded
            // while exporting are shared between them.
            var fonts = new WebFontInfoCache();
            return ExportHelper.ExportModelToJSON(document, fonts, new WebCaches(new HashSet<int>(), fonts, document));
        }

        private static DocumentModel Import(string json)
        {
            // The JSON fills a new, empty model, so every value asserted afterward came through
            // the import.
            var document = new DocumentModel();
            JSONImportHelper.ImportModelFromJSON(document, json, new WebCaches(new HashSet<int>(), new WebFontInfoCache(), document));
            return document;
        }

        /// <summary>Adds a paragraph of text at the end of the main text; gives the paragraph.</summary>
        private static Paragraph AddParagraph(DocumentModel document, params string[] runs)
        {
            var pieceTable = document.MainPieceTable;
            foreach (var run in runs)
                pieceTable.InsertText(pieceTable.DocumentEndLogPosition, run);
            // Each string is inserted at the current end, so the strings stay in the given order.
            // The Fields test addresses them as run indexes 0 to 3.
            return pieceTable.InsertParagraph(pieceTable.DocumentEndLogPosition);
        }

        [Fact]
        public void Document_RoundTripsThroughJson_ToTheSameJson()
        {
            var document = new DocumentModel();
            var pieceTable = document.MainPieceTable;
            var title = AddParagraph(document, "Report");
            pieceTable.Runs[title.FirstRunIndex].CharacterProperties.FontBold = true;
            pieceTable.Runs[title.FirstRunIndex].CharacterProperties.FontName = "Arial";
            title.ParagraphProperties.Alignment = ParagraphAlignment.Center;
            // The length 6 is that of "Report", so the bookmark spans exactly the title text.
            pieceTable.CreateBookmarkCore(title.LogPosition, 6, "Title");
            // Builds the numbering chain: abstract list 0 with a lower-roman first level,
            // numbering list 0 pointing at it, and a style "Outline" over list 0.
            document.AbstractNumberingLists.Add(new AbstractNumberingList(document));
            document.AbstractNumberingLists[0].Levels[0].ListLevelProperties.Format = NumberingFormat.LowerRoman;
            document.NumberingLists.Add(new NumberingList(document, new AbstractNumberingListIndex(0)));
            document.NumberingListStyles.Add(new NumberingListStyle(document, new NumberingListIndex(0), "Outline"));
            var item = AddParagraph(document, "first item");
            pieceTable.AddNumberingListToParagraph(item, new NumberingListIndex(0), 0);
            // The section break at the end gives the two sections asserted after import.
            document.InsertSection(pieceTable.DocumentEndLogPosition);
            var table = pieceTable.InsertTable(pieceTable.DocumentEndLogPosition, 2, 2);
            table.Rows[1].Cells[1].Properties.BackgroundColor = System.Drawing.Color.Yellow;
            // The text goes to the start of the first paragraph of cell (1, 1), which is read back
            // below through the same paragraph index.
            pieceTable.InsertText(pieceTable.Paragraphs[table.Rows[1].Cells[1].StartParagraphIndex].LogPosition, "cell");

            var json = Export(document);
            var imported = Import(json);

            // Exporting the imported model must reproduce the JSON exactly, so nothing is dropped
            // or reordered. The asserts that follow check that the values themselves came back.
            Assert.Equal(json, Export(imported));
            var main = imported.MainPieceTable;
            Assert.Equal("Title", main.Bookmarks.Single().Name);
            Assert.True(main.Runs[main.Paragraphs[0].FirstRunIndex].CharacterProperties.FontBold);
            Assert.Equal("Arial", main.Runs[main.Paragraphs[0].FirstRunIndex].CharacterProperties.FontName);
            Assert.Equal(ParagraphAlignment.Center, main.Paragraphs[0].ParagraphProperties.Alignment);
            Assert.Equal(0, main.Paragraphs[1].NumberingListIndex.ToInt());
            Assert.Equal(NumberingFormat.LowerRoman, imported.AbstractNumberingLists[0].Levels[0].ListLevelProperties.Format);
            Assert.Equal("Outline", imported.NumberingListStyles.Single().StyleName);
            Assert.Equal(2, imported.Sections.Count);
            var cell = main.Tables.Single().Rows[1].Cells[1];
            // Compares ARGB values, because Color equality also compares the color's name and
            // Color.Yellow would not equal an unnamed color with the same channels.
            Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), cell.Properties.BackgroundColor.ToArgb());
            // Reads four characters of the text buffer from the start of the first run of the
            // cell's paragraph.
            Assert.Equal(new[] { 'c', 'e', 'l', 'l' }, Enumerable.Range(0, 4).Select(i => main.TextBuffer[main.Runs[main.Paragraphs[cell.StartParagraphIndex].FirstRunIndex].StartIndex + i]));
        }

        [Fact]
        public void LineSpacing_SurvivesTheRoundTrip()
        {
            var document = new DocumentModel();
            var paragraph = AddParagraph(document, "spaced");
            paragraph.ParagraphProperties.LineSpacingType = ParagraphLineSpacing.Multiple;
            paragraph.ParagraphProperties.LineSpacing = 1.5f;

            var imported = Import(Export(document));

            Assert.Equal(ParagraphLineSpacing.Multiple, imported.MainPieceTable.Paragraphs[0].ParagraphProperties.LineSpacingType);
            Assert.Equal(1.5f, imported.MainPieceTable.Paragraphs[0].ParagraphProperties.LineSpacing);
        }

        [Fact]
        public void Fields_KeepWhetherTheyAreHyperlinks()
        {
            var document = new DocumentModel();
            var pieceTable = document.MainPieceTable;
            AddParagraph(document, "PAGE", "1", "HYPERLINK", "site");
            for (int i = 0; i < 2; i++)
            {
                var field = new Field(pieceTable) { Index = i };
                // Field i has run 2i as its code and run 2i+1 as its result. For example, field 1
                // has code "HYPERLINK" in run 2 and result "site" in run 3.
                field.Code.SetInterval(new RunIndex(2 * i), new RunIndex(2 * i));
                field.Result.SetInterval(new RunIndex(2 * i + 1), new RunIndex(2 * i + 1));
                pieceTable.Fields.Add(field);
            }
            // Only field 1 gets hyperlink info, keyed by its index. Field 0 must come back without
            // any.
            pieceTable.HyperlinkInfos.Add(1, new HyperlinkInfo { NavigateUri = "http://localhost/", ToolTip = "tip", Anchor = "", Visited = true });

            var imported = Import(Export(document)).MainPieceTable;

            Assert.Equal(2, imported.Fields.Count);
            Assert.False(imported.HyperlinkInfos.IsHyperlink(0));
            Assert.True(imported.HyperlinkInfos.IsHyperlink(1));
            Assert.Equal("http://localhost/", imported.HyperlinkInfos[1].NavigateUri);
            Assert.True(imported.HyperlinkInfos[1].Visited);
        }

        [Fact]
        public void TableRows_GetBackTheirOwnProperties_WithMoreThanTenInTheCache()
        {
            var document = new DocumentModel();
            var pieceTable = document.MainPieceTable;
            var table = pieceTable.InsertTable(pieceTable.DocumentEndLogPosition, 12, 1);
            // DivId values 1 to 12 make each of the twelve rows' properties unlike every other
            // row's. The import must give each row its own value, in order.
            for (int i = 0; i < 12; i++)
                table.Rows[i].Properties.DivId = i + 1;

            var imported = Import(Export(document)).MainPieceTable.Tables.Single();

            Assert.Equal(Enumerable.Range(1, 12), imported.Rows.Select(row => row.Properties.DivId));
        }

        [Fact]
        public void ClientTableFormatting_SetsTheTableLook()
        {
            var document = new DocumentModel();
            var table = document.MainPieceTable.InsertTable(document.MainPieceTable.DocumentEndLogPosition, 1, 1);
            // Shaped like the table formatting a client sends. It passes through ToJSON and
            // FromJSON below so its values arrive in the types parsed JSON gives. A width of 5000
            // fiftieths of a percent is 100 %.
            var clientTable = new Hashtable {
                { "TableProperties", TablePropertiesExporter.ToHashtable(new TableProperties(document.MainPieceTable)) },
                { "StyleName", "Normal Table" },
                { "PreferredWidth", WidthUnitExporter.ToHashtable(new WidthUnit { Type = WidthUnitType.FiftiethsOfPercent, Value = 5000 }) },
                { "LookTypes", (int)(TableLookTypes.ApplyFirstRow | TableLookTypes.ApplyFirstColumn) }
            };

            TableExporter.ApplyTableFormatting(table, HtmlConvertor.FromJSON<Hashtable>(HtmlConvertor.ToJSON(clientTable)), document);

            Assert.Equal(TableLookTypes.ApplyFirstRow | TableLookTypes.ApplyFirstColumn, table.TableLook);
            Assert.Equal(5000, table.PreferredWidth.Value);
        }

        [Fact]
        public void PartialLoad_SendsTheSessionsListTemplates()
        {
            var document = new DocumentModel();
            var session = new RichEditWorkSession();
            session.NumberingListTemplates.Add(new AbstractNumberingList(document));
            var caches = new WebCaches(new HashSet<int>(), new WebFontInfoCache(), document);

            // The resulting table holds one list template, taken from the session. The call also
            // records the main piece table in the caches as an additional piece table.
            var result = DocumentModelExporter.ToHashtable(false, new CommandManager(session), document, caches);

            Assert.Single((ArrayList)result[(int)JSONDocumentModelProperty.AbstractNumberingListTemplates]);
            Assert.Equal(document.MainPieceTable, caches.AdditionalPieceTables.Single().PieceTable);
        }
    }
}
