/*
 * Drives CommandEditor through one xUnit test per command family: each test builds a document from
 * text, sends client-style JSON commands, and asserts on the resulting model, its text or files on
 * disk. Edits go through Edit or Run, so each carries the next edit id; picture loading, save, new
 * and open go through Command and carry none. The last tests check that a repeated edit id is
 * applied once and that protected ranges and disabled capabilities make edits throw. They also
 * check that a refused edit leaves LastExecutedEditCommandId where it was.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Web.ASPxRichEdit.Export;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Model;
using Xunit;
using static Enterprise.Tests.RichEditTests.CommandEditor;

namespace Enterprise.Tests.RichEditTests
{
    /// <summary>
    /// The browser's editing requests applied to the document: CommandFactory.ExecuteCommands → CommandManager →
    /// the commands → the document model; one test a command family, then the edit-id and permission rules.
    /// </summary>
    public class CommandTests
    {
        /// <summary>
        /// Picture source passed as SourceUrl in the picture test, which expects the loaded image's
        /// original width to be 2.
        /// </summary>
        private const string RedDot = "data:image/png;base64,iVBORw0KGgoAAAANSUhEUgAAAAIAAAABCAIAAAB7QOjdAAAADUlEQVR4nGP4z8AARAAI/gH/xp559wAAAABJRU5ErkJggg==";

        [Fact]
        public void TextIsInsertedDeletedAndRecased()
        {
            var editor = new CommandEditor("one two");
            // The three edits go in one request and run in order, each on the text the previous
            // one left: "one two" becomes "Say: one two", deleting 4 characters at 5 removes "one
            // " to give "Say: two", and ChangeTextBuffer overwrites the three characters at 5 with
            // "TWO".
            editor.Send(
                editor.Edit(CommandType.InsertSimpleRun, P(JSONInsertTextCommandProperty.Position, 0, JSONInsertTextCommandProperty.Text, "Say: ")),
                editor.Edit(CommandType.DeleteRuns, P(JSONDeleteRunsCommandProperty.Position, 5, JSONDeleteRunsCommandProperty.Length, 4)),
                editor.Edit(CommandType.ChangeTextBuffer, P(JSONInsertTextCommandProperty.Position, 5, JSONInsertTextCommandProperty.Text, "TWO")));
            Assert.Equal("Say: TWO", editor.Text);
        }

        [Fact]
        public void ParagraphsAreSplitFormattedAndMergedWithTheNextOnesProperties()
        {
            var editor = new CommandEditor("first second");
            // Position 6 is just after "first ", so the paragraph mark lands there and "second"
            // starts at 7.
            editor.Run(CommandType.InsertParagraph, P(JSONInsertParagraphCommandProperty.Position, 6));
            Assert.Equal("first \r\nsecond", editor.Text);
            // State {7, 1, Center} covers one character at position 7, which lies only in the
            // second paragraph, so the first keeps Left.
            editor.Run(CommandType.ChangeParagraphProperty, States(JSONParagraphFormattingProperty.Alignment, new object[] { 7, 1, (int)ParagraphAlignment.Center }));
            Assert.Equal(ParagraphAlignment.Left, editor.Main.Paragraphs[0].ParagraphProperties.Alignment);
            Assert.Equal(ParagraphAlignment.Center, editor.Main.Paragraphs[1].ParagraphProperties.Alignment);

            // Merging at the mark at 6 with GetPropertiesFromNext set to 1 gives the joined
            // paragraph the second one's Center alignment.
            editor.Run(CommandType.MergeParagraphs, P(JSONMergeParagraphsCommandProperty.Position, 6, JSONMergeParagraphsCommandProperty.GetPropertiesFromNext, 1));
            Assert.Equal("first second", editor.Text);
            Assert.Equal(ParagraphAlignment.Center, editor.Main.Paragraphs[0].ParagraphProperties.Alignment);
        }

        [Fact]
        public void CharacterPropertiesChangeOnlyTheInterval()
        {
            var editor = new CommandEditor("bold text");
            // Bold covers positions 0 to 4 and the size covers 5 to 9, so the text splits into the
            // runs "bold", " " and "text", which is why the second formatted run is Runs[2].
            editor.Send(
                editor.Edit(CommandType.ChangeCharacterProperty, States(JSONCharacterFormattingProperty.FontBold, new object[] { 0, 4, true })),
                editor.Edit(CommandType.ChangeCharacterProperty, States(JSONCharacterFormattingProperty.FontSize, new object[] { 5, 4, 14 })));
            TextRunBase bold = editor.Main.Runs[0], text = editor.Main.Runs[2];
            Assert.Equal("bold", editor.Main.TextBuffer.ToString(bold.StartIndex, bold.Length));
            Assert.True(bold.CharacterProperties.FontBold);
            // DoubleFontSize holds twice the point size: the bold run keeps the default 22, and
            // the 14 sent for the other run is stored as 28.
            Assert.Equal(22, bold.CharacterProperties.DoubleFontSize);
            Assert.False(text.CharacterProperties.FontBold);
            Assert.Equal(28, text.CharacterProperties.DoubleFontSize);
        }

        [Fact]
        public void StylesAreAppliedAndLinked()
        {
            var editor = new CommandEditor("quoted");
            // The style is added straight to the model, so ApplyParagraphStyle can find it by
            // name.
            var quote = new ParagraphStyle(editor.Model, editor.Model.ParagraphStyles.DefaultItem, "Quote");
            int quoteIndex = editor.Model.ParagraphStyles.Add(quote);
            // Style commands carry no property, so States gets null and the state holds start 0,
            // length 6 and the style name.
            editor.Run(CommandType.ApplyParagraphStyle, States(null, new object[] { 0, 6, "Quote" }));
            Assert.Equal(quoteIndex, editor.Main.Paragraphs[0].ParagraphStyleIndex);

            // CreateStyleLink appends a character style linked back to Quote, so the last
            // character style is checked; DeleteStyleLink then removes it, leaving one character
            // style.
            editor.Run(CommandType.CreateStyleLink, P(JSONStyleLinkCommandBaseProperty.StyleName, "Quote"));
            Assert.True(quote.HasLinkedStyle);
            Assert.Same(quote, editor.Model.CharacterStyles[editor.Model.CharacterStyles.Count - 1].LinkedStyle);
            editor.Run(CommandType.DeleteStyleLink, P(JSONStyleLinkCommandBaseProperty.StyleName, "Quote"));
            Assert.False(quote.HasLinkedStyle);
            Assert.Equal(1, editor.Model.CharacterStyles.Count);
        }

        [Fact]
        public void BookmarksAreCreatedAndDeleted()
        {
            var editor = new CommandEditor("a marked word");
            // In "a marked word" the word spans positions 2 to 8, and the asserts show the second
            // number taken as the end, giving a length of 8 − 2 = 6.
            editor.Run(CommandType.CreateBookmark, States(null, new object[] { 2, 8, "Marked" }));
            var bookmark = editor.Main.Bookmarks.Single();
            Assert.Equal("Marked", bookmark.Name);
            Assert.Equal(2, bookmark.Start.ToInt());
            Assert.Equal(6, bookmark.Length);
            // Deletion names the bookmark only, with no position.
            editor.Run(CommandType.DeleteBookmark, States(null, new object[] { "Marked" }));
            Assert.Empty(editor.Main.Bookmarks);
        }

        [Fact]
        public void SectionsAndTheirHeadersAreAddedAndMerged()
        {
            // The newline becomes a paragraph mark, so "page one" takes 0 to 7, the mark 8, and
            // "page two" starts at 9, where the section is inserted.
            var editor = new CommandEditor("page one\npage two");
            editor.Run(CommandType.InsertSection, P(JSONInsertSectionCommandProperty.Position, 9));
            Assert.Equal(2, editor.Model.Sections.Count);
            // Position 10 lies inside the new second section, so only that section turns
            // landscape.
            editor.Run(CommandType.ChangeSectionProperties, States(JSONSectionProperty.Landscape, new object[] { 10, 1, 1 }));
            Assert.False(editor.Model.Sections[0].Page.Landscape);
            Assert.True(editor.Model.Sections[1].Page.Landscape);

            // CreateHeader adds header object 0; ChangeHeaderIndex then points only section 1's
            // odd header at it, so section 0 still reports -1.
            editor.Run(CommandType.CreateHeader, P(JSONCreateHeaderFooterCommandBaseProperty.Type, (int)HeaderFooterType.Odd));
            editor.Run(CommandType.ChangeHeaderIndex, P(JSONChangeHeaderFooterIndexCommandBase.SectionIndex, 1,
                JSONChangeHeaderFooterIndexCommandBase.Type, (int)HeaderFooterType.Odd, JSONChangeHeaderFooterIndexCommandBase.NewObjectIndex, 0));
            Assert.Single(editor.Model.Headers);
            Assert.Equal(0, editor.Model.Sections[1].Headers.GetObjectIndex(HeaderFooterType.Odd).ToInt());
            Assert.Equal(-1, editor.Model.Sections[0].Headers.GetObjectIndex(HeaderFooterType.Odd).ToInt());

            // GetPropertiesFromNext of 0 keeps section 0's portrait page, and the text keeps both
            // lines joined by a paragraph mark.
            editor.Run(CommandType.MergeSections, P(JSONMergeSectionsCommandProperty.SectionIndex, 0, JSONMergeSectionsCommandProperty.GetPropertiesFromNext, 0));
            Assert.Single(editor.Model.Sections);
            Assert.False(editor.Model.Sections[0].Page.Landscape);
            Assert.Equal("page one\r\npage two", editor.Text);
        }

        [Fact]
        public void NumberingListLevelsRestartAndListsAreDeleted()
        {
            var editor = new CommandEditor("item");
            // The lists are built on the model directly; numbering list 0 refers to abstract list
            // 0 through the index.
            editor.Model.AbstractNumberingLists.Add(new AbstractNumberingList(editor.Model));
            editor.Model.NumberingLists.Add(new NumberingList(editor.Model, new AbstractNumberingListIndex(0)));
            var start = P(JSONIOverrideListLevelProperty.NewStart, 5, JSONIOverrideListLevelProperty.OverrideStart, 1);
            // The state names numbering list 0 and level 2 with the start override; the level 1
            // assert checks that neighbouring levels stay untouched.
            editor.Run(CommandType.ChangeIOverrideListLevel, States(null, new object[] { 0, false, 2, start }));
            var level = editor.Model.NumberingLists[0].Levels[2];
            Assert.Equal(5, level.NewStart);
            Assert.True(level.OverrideStart);
            Assert.False(editor.Model.NumberingLists[0].Levels[1].OverrideStart);

            // Deleting an abstract list marks it Deleted but leaves it readable at index 0.
            editor.Run(CommandType.DeleteAbstractNumberingList, P(JSONDeleteAbstractNumberingListCommandProperty.Index, 0));
            Assert.True(editor.Model.AbstractNumberingLists[0].Deleted);
        }

        [Fact]
        public void FieldsBecomeHyperlinksAndAreRemoved()
        {
            var editor = new CommandEditor("A");
            // Appends the parts after "A" to give "A{HYPERLINK}site}B": the opening brace sits at
            // 1, the separating brace at 11 and the closing one at 16.
            foreach (var part in new[] { "{", "HYPERLINK", "}", "site", "}", "B" })
                editor.Main.InsertText(editor.Main.DocumentEndLogPosition, part);
            // EndPos 17 is the position just past the closing brace at 16.
            editor.Run(CommandType.InsertField, P(JSONFieldProperty.StartPos, 1, JSONFieldProperty.SeparatorPos, 11, JSONFieldProperty.EndPos, 17));
            var field = editor.Main.Fields.Single();
            Assert.Equal(1, field.Code.Start.ToInt());
            Assert.Equal(5, field.Result.End.ToInt());

            // HyperlinkInfos is indexed by the field's Index, which the NavigateUri read below
            // relies on.
            editor.Run(CommandType.HyperlinkInfoChanged, P(JSONFieldProperty.StartPos, 1, JSONFieldProperty.EndPos, 17, JSONFieldProperty.Uri, "http://localhost/", JSONFieldProperty.Tip, "local", JSONFieldProperty.Visited, 0));
            Assert.Equal("http://localhost/", editor.Main.HyperlinkInfos[field.Index].NavigateUri);

            // The end position alone picks the field; removing it also drops its hyperlink entry,
            // as IsHyperlink(0) shows.
            editor.Run(CommandType.DeleteField, P(JSONFieldProperty.EndPos, 17));
            Assert.Empty(editor.Main.Fields);
            Assert.False(editor.Main.HyperlinkInfos.IsHyperlink(0));
        }

        [Fact]
        public void AFieldTypedAsRunsOfTheirTypesShowsItsResult()
        {
            var editor = new CommandEditor();
            // Five runs make the field: start brace, code, separator, result and end brace, each
            // typed as the client marks it; null leaves the code as a plain text run.
            string[] texts = { "{", "DATE", "|", "12/14/2026", "}" };
            WebRunType?[] types = { WebRunType.FieldCodeStartRun, null, WebRunType.FieldCodeEndRun, WebRunType.TextRun, WebRunType.FieldResultEndRun };
            var commands = new List<Hashtable>();
            // The increment step adds the current text's length before advancing i, so positions
            // run 0, 1, 5, 6 and 16, each text landing right after the previous one.
            for (int i = 0, position = 0; i < texts.Length; position += texts[i++].Length)
            {
                var serverParams = P(JSONInsertTextCommandProperty.Position, position, JSONInsertTextCommandProperty.Text, texts[i]);
                if (types[i].HasValue)
                    serverParams[JSONImportHelper.StringKey(JSONInsertTextCommandProperty.RunType)] = (int)types[i].Value;
                commands.Add(editor.Edit(CommandType.InsertSimpleRun, serverParams));
            }
            // Lengths 1 + 4 + 1 + 10 + 1 add up to 17, the field's end; the separator is the "|"
            // at 5.
            commands.Add(editor.Edit(CommandType.InsertField, P(JSONFieldProperty.StartPos, 0, JSONFieldProperty.SeparatorPos, 5, JSONFieldProperty.EndPos, 17)));
            editor.Send(commands.ToArray());
            // Text shows only the field result; the code part does not appear.
            Assert.Equal("12/14/2026", editor.Text);
            Assert.Equal(new[] { typeof(FieldCodeStartRun), typeof(TextRun), typeof(FieldCodeEndRun), typeof(TextRun), typeof(FieldResultEndRun) }, editor.Main.Runs.Take(5).Select(r => r.GetType()));
        }

        [Fact]
        public void TableCellsAreFormattedStyledAndTheTableRemoved()
        {
            var editor = new CommandEditor("after");
            // InsertTable builds a 2 by 2 table before "after" directly in the model, so only the
            // edits below go through commands.
            var table = editor.Main.InsertTable(new DocumentLogPosition(0), 2, 2);
            int gridIndex = editor.Model.TableStyles.Add(new TableStyle(editor.Model, null, "Grid"));
            // Only cell (1, 1) gets NoWrap, and the third assert checks that its UseNoWrap bit is
            // set, so the value is stored on the cell rather than inherited.
            editor.Run(CommandType.ChangeTableCellProperty, States(JSONEnumTableCellProperty.NoWrap, new object[] { 0, 0, 1, 1, 1, true }));
            Assert.True(table.Rows[1].Cells[1].Properties.NoWrap);
            Assert.False(table.Rows[0].Cells[0].Properties.NoWrap);
            Assert.True((table.Rows[1].Cells[1].Properties.UseValue & TableCellPropertiesOptions.Mask.UseNoWrap) != 0);

            // The style is given by name; Grid was added to the model above with no parent style.
            editor.Run(CommandType.ApplyTableStyle, States(null, new object[] { 0, 0, "Grid" }));
            Assert.Equal(gridIndex, table.StyleIndex);

            // The table is located by the paragraph position where it starts and its nesting
            // level, 0 here.
            editor.Run(CommandType.RemoveTable, P(JSONEnumClientTableInfo.TablePosition, P(JSONEnumClientTablePosition.ParagraphStartPosition, 0, JSONEnumClientTablePosition.NestedLevel, 0)));
            Assert.Empty(editor.Main.Tables);
        }

        [Fact]
        public void TablesAreCreatedOverTheClientsParagraphsWithTheirFormattingInDocumentOrder()
        {
            // Each line is one character plus a paragraph mark, so paragraphs start at 0, 2, 4, 6,
            // 8, 10 and 12.
            var editor = new CommandEditor("x\ny\na\nb\nc\nd\nafter");
            var properties = new TableCellProperties(editor.Main);
            var cellInfo = P(JSONEnumClientTableCellFormatting.ColumnSpan, 1, JSONEnumClientTableCellFormatting.VerticalMerging, 0,
                JSONEnumClientTableCellFormatting.CellProperties, new TableCellPropertiesExporter(properties).ToHashtable(),
                JSONEnumClientTableCellFormatting.PreferredWidth, WidthUnitExporter.ToHashtable(new WidthUnit()));
            var rowInfo = P(JSONEnumClientTableRowFormatting.GridBefore, 0, JSONEnumClientTableRowFormatting.GridAfter, 0,
                JSONEnumClientTableRowFormatting.Height, HeightUnitExporter.ToHashtable(new HeightUnit()),
                JSONEnumClientTableRowFormatting.WidthBefore, WidthUnitExporter.ToHashtable(new WidthUnit()), JSONEnumClientTableRowFormatting.WidthAfter, WidthUnitExporter.ToHashtable(new WidthUnit()),
                JSONEnumClientTableRowFormatting.TableRowProperties, new TableRowPropertiesExporter(new TableRowProperties(editor.Main)).ToHashtable(),
                JSONEnumClientTableRowFormatting.TablePropertiesException, TablePropertiesExporter.ToHashtable(new TableProperties(editor.Main)));
            var tableProperties = new TableProperties(editor.Main);
            tableProperties.GeneralSettings.TableStyleColumnBandSize = 2;
            // These keys are names rather than enum values; P leaves string keys as they are and
            // only turns enum keys into number strings.
            var tableInfo = P("TableProperties", TablePropertiesExporter.ToHashtable(tableProperties), "StyleName", "Normal Table",
                "PreferredWidth", WidthUnitExporter.ToHashtable(new WidthUnit()), "LookTypes", (int)TableLookTypes.ApplyFirstRow);
            // Builds a table with two cells a row, cell (r, c) covering the two characters from
            // position + (2r + c) × 2, one paragraph each; createTable(4, 2) thus covers the
            // paragraphs at 4, 6, 8 and 10.
            Func<int, int, Hashtable> createTable = (position, rowCount) =>
            {
                var rows = new ArrayList();
                for (int r = 0; r < rowCount; r++)
                {
                    var cells = new ArrayList();
                    for (int c = 0; c < 2; c++)
                        cells.Add(P(JSONEnumClientTableCellInfo.StartCellPosition, position + (2 * r + c) * 2, JSONEnumClientTableCellInfo.EndCellPosition, position + (2 * r + c) * 2 + 2, JSONEnumClientTableCellInfo.CellInfo, cellInfo));
                    rows.Add(P(JSONEnumClientTableRowInfo.Cells, cells, JSONEnumClientTableRowInfo.RowInfo, rowInfo));
                }
                return editor.Edit(CommandType.CreateTable, P(JSONEnumClientTableInfo.Position, position, JSONEnumClientTableInfo.Rows, rows, JSONEnumClientTableInfo.TableInfo, tableInfo));
            };
            // The later table is sent first and the one over "x" and "y" second, so the asserts
            // check that table indexes still follow document order.
            editor.Send(createTable(4, 2), createTable(0, 1));
            Assert.Equal(new[] { 0, 1 }, editor.Main.Tables.Select(t => t.Index));
            Assert.Equal(new[] { 0, 2 }, editor.Main.Tables.Select(t => t.Rows[0].Cells[0].StartParagraphIndex.ToInt()));
            var table = editor.Main.Tables[1];
            // Row 1, cell 1 of the two-row table starts at 4 + (2 + 1) × 2 = 10, which is
            // paragraph 5.
            Assert.Equal(5, table.Rows[1].Cells[1].StartParagraphIndex.ToInt());
            // The look types and the column band size of 2 set above reach the created table
            // through TableInfo.
            Assert.Equal(TableLookTypes.ApplyFirstRow, table.TableLook);
            Assert.Equal(2, table.TableProperties.TableStyleColBandSize);
        }

        [Fact]
        public void PicturesLoadFromDataUrisAndAreInserted()
        {
            var editor = new CommandEditor("picture: ");
            var image = P(JSONInlinePictureCommandsImageInfo.SourceUrl, RedDot, JSONInlinePictureCommandsImageInfo.Position, 9, JSONInlinePictureCommandsImageInfo.Guid, "dot");
            // Loading is not an edit, so it goes through Command without an edit id; its server
            // params hold the image under key "0".
            var result = editor.Send(editor.Command(CommandType.LoadInlinePictures, P("0", image)));
            // Loaded images are keyed by the Guid sent with the image, here "dot", and the cache
            // id for the insert below is read from that entry.
            var loaded = (Hashtable)JSONImportHelper.HtValue<Hashtable>(JSONImportHelper.HtValue<Hashtable>((Hashtable)result[0], JSONCommandParametersProperty.ServerParams), JSONLoadInlinePictureCommand.LoadedImagesInfo)["dot"];
            int cacheId = (int)loaded["3"];
            Assert.Equal(30, (int)loaded["4"]);

            // ScaleWidth 200 turns into ScaleX 2, as the asserts show; the picture comes from the
            // cache id, not from the data URI.
            editor.Run(CommandType.InsertInlinePicture, P(JSONInlinePictureCommandsImageInfo.Position, 9, JSONInlinePictureCommandsImageInfo.ImageCacheId, cacheId,
                JSONInlinePictureCommandsImageInfo.ScaleWidth, 200, JSONInlinePictureCommandsImageInfo.ScaleHeight, 100));
            var picture = editor.Main.Runs.OfType<InlinePictureRun>().Single();
            Assert.Equal(2, picture.OriginalSize.Width);
            Assert.Equal(2f, picture.ScaleX);
        }

        [Fact]
        public void FloatingTextBoxesAreAnchoredAndChanged()
        {
            var editor = new CommandEditor("anchor");
            // The anchor info is exported from model properties with ZOrder 3 and converted to the
            // client's form, so the command must bring 3 back into the model.
            var anchorInfo = ClientPropertyHelper.ToClientHashtable(AnchorInfoExporter.ToHashtable(new FloatingObjectProperties { ZOrder = 3 }));
            editor.Run(CommandType.InsertAnchoredTextBox, P(JSONInsertFloatingObjectCommandInfo.Position, 0, JSONInsertFloatingObjectCommandInfo.AnchorInfo, anchorInfo,
                JSONInsertFloatingObjectCommandInfo.SubDocId, -1));
            // The text box is anchored at 0, so its anchor is the first run.
            var anchor = (FloatingObjectAnchorRun)editor.Main.Runs[0];
            Assert.IsType<TextBoxFloatingObjectContent>(anchor.Content);
            Assert.Equal(3, anchor.FloatingObjectProperties.ZOrder);
            Assert.Equal(15, anchor.Shape.OutlineWidth);

            // Both changes address the anchor at position 0; -65536 read as ARGB is 0xFFFF0000.
            editor.Send(
                editor.Edit(CommandType.ChangeAnchorInfoProperty, States(JSONAnchorInfoProperty.ZOrder, new object[] { 0, 7 })),
                editor.Edit(CommandType.ChangeAnchoredObjectShapeProperty, States(JSONShapeProperty.FillColor, new object[] { 0, 1, -65536 })));
            Assert.Equal(7, anchor.FloatingObjectProperties.ZOrder);
            Assert.Equal(-65536, anchor.Shape.FillColor.ToArgb());
        }

        [Fact]
        public void PageColorAndDefaultTabWidthChange()
        {
            var editor = new CommandEditor();
            editor.Send(
                editor.Edit(CommandType.ChangePageColor, P(JSONModelPropertyProperty.PageColor, unchecked((int)0xFFFFFF00))),
                editor.Edit(CommandType.ChangeDefaultTabWidth, P(JSONModelPropertyProperty.DefaultTabWidth, 360)));
            Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), editor.Model.DocumentSettings.PageBackColor.ToArgb());
            // Setting a page color also turns on DisplayBackgroundShape.
            Assert.True(editor.Model.DocumentSettings.DisplayBackgroundShape);
            Assert.Equal(360, editor.Model.DocumentSettings.DefaultTabWidth);
        }

        [Fact]
        public void PlainTextDocumentsAreSavedAndOpened()
        {
            // A unique temp folder keeps runs apart, and finally deletes it even when an assert
            // fails.
            string folder = Path.Combine(Path.GetTempPath(), "richedit-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                var editor = new CommandEditor("saved line\nsecond line");
                editor.Control.WorkDirectory = folder;
                // Save, new and open are sent through Command with no edit id; the saved file
                // holds the plain text with its newline written as "\r\n".
                editor.Send(editor.Command(CommandType.SaveAsDocument, P(JSONInitSessionProperty.FileName, "letter.txt")));
                Assert.Equal("saved line\r\nsecond line", File.ReadAllText(Path.Combine(folder, "letter.txt")));

                editor.Send(editor.Command(CommandType.NewDocument, new Hashtable()));
                Assert.Equal("", editor.Text);
                // Opening restores the saved text, returns the document in the result's server
                // params and lists the full path among WorkSessions.OpenedFiles.
                var opened = editor.Send(editor.Command(CommandType.OpenDocument, P(JSONInitSessionProperty.FileName, "letter.txt")));
                Assert.Equal("saved line\r\nsecond line", editor.Text);
                var document = JSONImportHelper.HtValue<Hashtable>(JSONImportHelper.HtValue<Hashtable>((Hashtable)opened[0], JSONCommandParametersProperty.ServerParams), JSONInitSessionProperty.Document);
                Assert.NotNull(document);
                Assert.Contains(Path.Combine(folder, "letter.txt"), DevExpress.Web.Office.Internal.WorkSessions.OpenedFiles);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AnEditIsAppliedOnceAndAStaleEditIsSkipped()
        {
            var editor = new CommandEditor("text");
            // Edit gives this table edit id 1, and the same table is sent twice, so both copies
            // carry that id.
            var insert = editor.Edit(CommandType.InsertSimpleRun, P(JSONInsertTextCommandProperty.Position, 0, JSONInsertTextCommandProperty.Text, "new "));
            // Neither the second copy nor the command without an edit id is applied, yet the
            // response still has a result for each of the three commands.
            var results = editor.Send(insert, insert, editor.Command(CommandType.InsertSimpleRun, P(JSONInsertTextCommandProperty.Position, 0, JSONInsertTextCommandProperty.Text, "no edit id ")));
            Assert.Equal("new text", editor.Text);
            Assert.Equal(1, editor.Model.LastExecutedEditCommandId);
            Assert.Equal(3, results.Count);
            // The skipped copy's result still reports its command type.
            Assert.Equal((int)CommandType.InsertSimpleRun, JSONImportHelper.HtValue<int>((Hashtable)results[1], JSONCommandParametersProperty.CommandType));
        }

        [Fact]
        public void AnEditOutsideTheEditableRangesOfAProtectedDocumentIsRefused()
        {
            var editor = new CommandEditor("free part, locked part");
            // Only positions 0 to 10, "free part,", stay editable once protection is enforced.
            editor.Main.RangePermissions.Add(new RangePermission(editor.Main, new DocumentLogPosition(0), new DocumentLogPosition(10)));
            editor.Model.ProtectionProperties.EnforceProtection = true;
            // Inserting at 5 lies inside that range and succeeds.
            editor.Run(CommandType.InsertSimpleRun, P(JSONInsertTextCommandProperty.Position, 5, JSONInsertTextCommandProperty.Text, "x"));
            Assert.Equal("free xpart, locked part", editor.Text);

            // Deleting at 12 lies outside the range, and a page color change affects the whole
            // document; both throw AuthenticationException, and text and LastExecutedEditCommandId
            // stay unchanged although these edits took ids 2 and 3.
            Assert.Throws<AuthenticationException>(() => editor.Run(CommandType.DeleteRuns, P(JSONDeleteRunsCommandProperty.Position, 12, JSONDeleteRunsCommandProperty.Length, 7)));
            Assert.Throws<AuthenticationException>(() => editor.Run(CommandType.ChangePageColor, P(JSONModelPropertyProperty.PageColor, -1)));
            Assert.Equal("free xpart, locked part", editor.Text);
            Assert.Equal(1, editor.Model.LastExecutedEditCommandId);

            var tableEditor = new CommandEditor("after");
            var table = tableEditor.Main.InsertTable(new DocumentLogPosition(0), 1, 2);
            // An empty range at 0 leaves no cell editable, so merging the first cell rightward is
            // refused and the row keeps both cells.
            tableEditor.Main.RangePermissions.Add(new RangePermission(tableEditor.Main, new DocumentLogPosition(0), new DocumentLogPosition(0)));
            tableEditor.Model.ProtectionProperties.EnforceProtection = true;
            var cellInfo = P(JSONEnumClientTableCellInfo.CellIndex, 0, JSONEnumClientTableCellInfo.RightDirection, 1);
            Assert.Throws<AuthenticationException>(() => tableEditor.Run(CommandType.MergeTableCellHorizontally, P(
                JSONEnumClientTableInfo.TablePosition, P(JSONEnumClientTablePosition.ParagraphStartPosition, 0, JSONEnumClientTablePosition.NestedLevel, 0),
                JSONEnumClientTableInfo.Rows, P(JSONEnumClientTableRowInfo.RowIndex, 0, JSONEnumClientTableRowInfo.Cells, cellInfo))));
            Assert.Equal(2, table.Rows[0].Cells.Count);
        }

        [Fact]
        public void AnOperationTheServerDisablesIsRefused()
        {
            var editor = new CommandEditor("text");
            // With bookmarks disabled in the control's settings, CreateBookmark throws
            // AccessViolationException and no bookmark is added.
            editor.Control.Settings.DocumentCapabilities.Bookmarks = DocumentCapability.Disabled;
            Assert.Throws<AccessViolationException>(() => editor.Run(CommandType.CreateBookmark, States(null, new object[] { 0, 4, "B" })));
            Assert.Empty(editor.Main.Bookmarks);
        }
    }
}
