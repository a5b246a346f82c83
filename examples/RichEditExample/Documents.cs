/*
 * Converts between text files, the DocumentModel and the client's JSON model. ExportTextFile feeds
 * the file's lines through BuildDocument and then ExportDocument. ImportJsonFile parses JSON into
 * a new DocumentModel and exports it again, and ExportDocument also prints the document after
 * ExecuteRequestFile's command run. BuildDocument appends every piece at the current end of the
 * main piece table, so content lands in line order. PrintOptions serialises a settings object the
 * way the control does for its client.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DevExpress.Office.NumberConverters;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;

namespace RichEditExample
{
    public static partial class Program
    {
        /// <summary>
        /// Builds a document from the text file and prints its JSON. Each line is a paragraph; the first is the
        /// title (bold, 14 pt, centred, bookmark "Title"); a line starting with "- " is an item of a numbered
        /// list; consecutive lines holding tabs make a table (a row a line, a cell per tab-separated part); a
        /// line "---" ends a section.
        /// </summary>
        static int ExportTextFile(string path)
        {
            Console.WriteLine(ExportDocument(BuildDocument(File.ReadAllLines(path))));
            return 0;
        }

        /// <summary>
        /// Reads the client's JSON model of a document into a new document and prints that document's JSON.
        /// </summary>
        static int ImportJsonFile(string path)
        {
            var document = new DocumentModel();
            var fontInfoCache = new WebFontInfoCache();
            JSONImportHelper.ImportModelFromJSON(document, File.ReadAllText(path), new WebCaches(new HashSet<int>(), fontInfoCache, document));
            Console.WriteLine(ExportDocument(document));
            return 0;
        }

        static string ExportDocument(DocumentModel document)
        {
            var fontInfoCache = new WebFontInfoCache();
            // Each export makes its own font cache and passes the same one both directly and
            // inside WebCaches.
            return ExportHelper.ExportModelToJSON(document, fontInfoCache, new WebCaches(new HashSet<int>(), fontInfoCache, document));
        }

        static DocumentModel BuildDocument(string[] lines)
        {
            var document = new DocumentModel();
            var pieceTable = document.MainPieceTable;
            // One numbering list with every level set to decimal; the list items below attach to
            // it by NumberingListIndex(0).
            var list = new AbstractNumberingList(document);
            foreach (var level in list.Levels)
                level.ListLevelProperties.Format = NumberingFormat.Decimal;
            document.AbstractNumberingLists.Add(list);
            document.NumberingLists.Add(new NumberingList(document, new AbstractNumberingListIndex(0)));
            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                if (line == "---")
                {
                    // The line itself adds no text; it only ends the section at the current end of
                    // the document.
                    document.InsertSection(pieceTable.DocumentEndLogPosition);
                }
                else if (line.Contains("\t"))
                {
                    // Takes this line and every following line with a tab. The column count is the
                    // widest row, so the lines a-tab-b and c-tab-d-tab-e give 2 rows and 3
                    // columns, and the first row's third cell stays empty.
                    var rows = lines.Skip(i).TakeWhile(l => l.Contains("\t")).Select(l => l.Split('\t')).ToList();
                    var table = pieceTable.InsertTable(pieceTable.DocumentEndLogPosition, rows.Count, rows.Max(r => r.Length));
                    table.TableLook = TableLookTypes.ApplyFirstRow;
                    // Each part is inserted at the start of its cell's first paragraph.
                    for (int r = 0; r < rows.Count; r++)
                        for (int c = 0; c < rows[r].Length; c++)
                            pieceTable.InsertText(pieceTable.Paragraphs[table.Rows[r].Cells[c].StartParagraphIndex].LogPosition, rows[r][c]);
                    // Skips the table lines already used, minus one because the loop adds one.
                    // Three rows starting at i = 4 leave i at 6, and the next line read is 7.
                    i += rows.Count - 1;
                }
                else
                {
                    // The "- " prefix is cut off before the text is inserted.
                    bool listItem = line.StartsWith("- ");
                    var start = pieceTable.DocumentEndLogPosition;
                    pieceTable.InsertText(start, listItem ? line.Substring(2) : line);
                    // The paragraph returned here is the one whose runs, properties, bookmark and
                    // list membership are set below.
                    var paragraph = pieceTable.InsertParagraph(pieceTable.DocumentEndLogPosition);
                    // Only a plain first line becomes the title. A first line of "---" or one with
                    // tabs takes the other branches, and a first line starting with "- " is both
                    // title and list item.
                    if (i == 0)
                    {
                        for (var run = paragraph.FirstRunIndex; run <= paragraph.LastRunIndex; run++)
                        {
                            pieceTable.Runs[run].CharacterProperties.FontBold = true;
                            // DoubleFontSize counts half points, so 28 gives 14 pt.
                            pieceTable.Runs[run].CharacterProperties.DoubleFontSize = 28;
                        }
                        paragraph.ParagraphProperties.Alignment = ParagraphAlignment.Center;
                        paragraph.ParagraphProperties.SpacingAfter = document.UnitConverter.PointsToModelUnits(12);
                        // The bookmark starts at the line's text and is one position shorter than
                        // the paragraph, leaving out its final position.
                        pieceTable.CreateBookmarkCore(start, paragraph.Length - 1, "Title");
                    }
                    if (listItem)
                    {
                        pieceTable.AddNumberingListToParagraph(paragraph, new NumberingListIndex(0), 0);
                        paragraph.ParagraphProperties.LeftIndent = 720;
                    }
                }
            }
            return document;
        }

        /// <summary>
        /// The control's option settings as it sends them to its client.
        /// </summary>
        static void PrintOptions(ASPxRichEditSpellCheckerSettings spelling)
        {
            var settings = new ASPxRichEditSettings();
            settings.Behavior.Printing = DocumentCapability.Hidden;
            settings.Behavior.MaxZoomFactor = 4f;
            settings.Behavior.AcceptsTab = false;
            settings.DocumentCapabilities.Tables = DocumentCapability.Disabled;
            settings.DocumentCapabilities.Numbering.Bulleted = DocumentCapability.Enabled;
            var options = new JSONOptions(true, false, false);
            Console.WriteLine("Options sent to the client (JSON):");
            Console.WriteLine("  control options = " + HtmlConvertor.ToJSON(ControlOptionsExporter.ToHashtable(settings), options));
            Console.WriteLine("  behavior = " + HtmlConvertor.ToJSON(RichEditBehaviorOptionsExporter.ToHashtable(settings.Behavior), options));
            Console.WriteLine("  document capabilities = " + HtmlConvertor.ToJSON(DocumentCapabilitiesOptionsExporter.ToHashtable(settings.DocumentCapabilities), options));
            // spelling is the object built and printed in Run, so both printouts show the same
            // values.
            Console.WriteLine("  spell checker = " + HtmlConvertor.ToJSON(SpellCheckerOptionsExporter.ToHashtable(spelling), options));
        }
    }
}
