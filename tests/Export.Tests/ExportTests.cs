/*
 * Runs the Word, PowerPoint and SVG exports through their native entry points, called via
 * unmanaged stdcall function pointers in the order a report engine uses: open a job, create the
 * document, add page items and tables, save, close. Engine builds the arguments. The output goes
 * to a temp folder and is reopened with the Open XML SDK, or read as raw EMF bytes, to check
 * shapes, texts, sizes and images. Other tests call the unit converters and property serializers
 * directly, and the last ones check that calls on an unknown job or in the wrong order return 0.
 * xUnit makes a new instance per test, so each test has its own folder and Engine, both released
 * in Dispose.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using evrilix.ListLabel.Export;
using evrilix.ListLabel.Export.Interop;
using evrilix.ListLabel.Export.PowerPoint.Properties;
using evrilix.ListLabel.Export.Word.Properties;
using SkiaSharp;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using P = DocumentFormat.OpenXml.Presentation;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Wps = DocumentFormat.OpenXml.Office2010.Word.DrawingShape;

namespace Export.Tests
{
    public unsafe class ExportTests : IDisposable
    {
        private readonly string _folder = Directory.CreateTempSubdirectory("export-tests").FullName;
        private readonly Engine _engine = new Engine();

        public void Dispose()
        {
            _engine.Dispose();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Writes an 8×8 solid red PNG for the picture calls; each call overwrites the same file.
        /// </summary>
        private string Png()
        {
            string path = Path.Combine(_folder, "picture.png");
            using var bitmap = new SKBitmap(8, 8);
            bitmap.Erase(SKColors.Red);
            using (var stream = File.Create(path))
                bitmap.Encode(SKEncodedImageFormat.Png, 100).SaveTo(stream);
            return path;
        }

        private static int WordOpen()
        {
            int job;
            // JobOpen writes the new job id through the pointer and returns 1. Passing &job of a
            // local is sound because a stack local does not move.
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.JobOpen)(0, (IntPtr)(&job)));
            return job;
        }

        [Fact]
        public void WordJob_WritesPageShapesTextBoxPictureAndTable()
        {
            string path = Path.Combine(_folder, "report.docx"), picture = Png(), rtf = Path.Combine(_folder, "text.rtf");
            File.WriteAllText(rtf, @"{\rtf1\ansi RTF text\par}");
            var progress = new Progress();
            int job = WordOpen(), otherTable;

            ((delegate* unmanaged[Stdcall]<int, IntPtr, void>)&WordNativeExports.SetProgressManager)(job, Engine.ProgressManager(progress));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, IntPtr, IntPtr, int>)&WordNativeExports.SetOption)(job, _engine.Text("Verbosity"), _engine.Text("1")));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, double, double, int>)&WordNativeExports.SetScalingFactors)(job, 100, 100));
            // The document must exist before any page item: Word_PictureBeforeCreateDocument
            // expects AddImage and AddPageProperties to fail without it.
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.CreateDocument)(job, _engine.Text(path)));
            // 210000 thousandths of a mm become the page width checked at the end: 210 × 56.7 =
            // 11907 dxa.
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int, int, int, int, int, int, int, int, int>)&WordNativeExports.AddPageProperties)(job, 1, 297000, 210000, 10000, 10000, 10000, 10000, 1));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.AddRect)(job, _engine.Props(Engine.Rect(10000, 10000, 50000, 20000))));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.AddLine)(job, _engine.Props(new LineProperties { pageNo = 1, left = 10000, top = 40000, right = 60000, bottom = 35000, lineWeight = 0.5 })));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.AddOval)(job, _engine.Props(new OvalProperties { pageNo = 1, left = 70000, top = 10000, right = 90000, bottom = 30000, lineWeight = 0.3, fillPattern = 1 })));
            // AddTextArea returns the id that the paragraph and save calls take. The text is three
            // lines, the middle one a single space, which the text check below filters out.
            long area = ((delegate* unmanaged[Stdcall]<int, IntPtr, long>)&WordNativeExports.AddTextArea)(job, _engine.Props(Engine.Rect(10000, 50000, 80000, 20000)));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int, IntPtr, int>)&WordNativeExports.AddParagraphToTextArea)(job, (int)area, _engine.Props(Engine.Paragraph("First line\n \nSecond line"))));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int, int>)&WordNativeExports.SaveTextArea)(job, (int)area));
            // AddRtfText takes the path of the RTF file and its frame; the test expects it to
            // return the same value as the text-area id.
            Assert.Equal(area, ((delegate* unmanaged[Stdcall]<int, IntPtr, IntPtr, long>)&WordNativeExports.AddRtfText)(job, _engine.Text(rtf), _engine.Props(Engine.Rect(10000, 75000, 80000, 10000))));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.AddImage)(job, _engine.Props(Engine.Image(picture, 100000, 10000))));

            // A 90 × 20 mm frame at 10 mm, 90 mm with fillPattern 0. The id returned is the one
            // that SetGrid, AddRow, AddCell and SaveTable take.
            long table = ((delegate* unmanaged[Stdcall]<int, int, int, IntPtr, IntPtr, IntPtr, long>)&WordNativeExports.AddTable)(job, 0, 1, _engine.Text("table1"), _engine.Props(Engine.Rect(10000, 90000, 90000, 20000, 0)), (IntPtr)(&otherTable));
            // Four column borders at 10, 40, 70 and 100 mm give three 30 mm columns, one for each
            // cell added below.
            double* grid = stackalloc double[] { 10000, 40000, 70000, 100000 };
            ((delegate* unmanaged[Stdcall]<int, int, int, IntPtr, void>)&WordNativeExports.SetGrid)(job, (int)table, 4, (IntPtr)grid);
            // Row and cell calls return 0 on success, unlike the 1 of page-level calls.
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, int, int, IntPtr, long>)&WordNativeExports.AddRow)(job, (int)table, 0, _engine.Props(Engine.Rect(10000, 90000, 90000, 10000))));
            foreach (int left in new[] { 10000, 40000, 70000 })
            {
                // fillPattern 17 gives these cells the gray background checked on the first cell
                // at the end. The content calls that follow take no cell id, so they act on the
                // cell just added.
                Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, int, IntPtr, long>)&WordNativeExports.AddCell)(job, (int)table, _engine.Props(Engine.Rect(left, 90000, 30000, 10000, 17))));
                if (left == 10000)
                {
                    Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, IntPtr, long>)&WordNativeExports.AddTextToCell)(job, _engine.Props(Engine.Paragraph("Cell text"))));
                    // The text given to AddLineProperty reaches the document: "Scaled line" is
                    // among the texts checked at the end.
                    Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, IntPtr, double, long>)&WordNativeExports.AddLineProperty)(job, _engine.Text("Scaled line"), 0.5));
                    Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, IntPtr, long>)&WordNativeExports.WriteLineProperties)(job, _engine.Props(Engine.Paragraph(""))));
                }
                else if (left == 40000)
                {
                    Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, IntPtr, long>)&WordNativeExports.AddImageToCell)(job, _engine.Props(Engine.Image(picture, left, 90000))));
                }
                else
                {
                    Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, IntPtr, long>)&WordNativeExports.AddRtfTextToCell)(job, _engine.Text(rtf)));
                    Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, long>)&WordNativeExports.AddDummyToCell)(job));
                }
            }
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int, int>)&WordNativeExports.SaveTable)(job, (int)table));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, uint, int>)&WordNativeExports.SavePage)(job, 2));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int>)&WordNativeExports.SaveDocument)(job));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int>)&WordNativeExports.JobClose)(job));

            // One progress section of weight 10, then one report of 100 % against the id 3 that
            // Progress hands out.
            Assert.Equal(new[] { "section 10", "progress 3 100" }, progress.Calls);
            using var document = WordprocessingDocument.Open(path, false);
            W.Body body = document.MainDocumentPart.Document.Body;
            Assert.Equal(6, body.Descendants<Wps.WordprocessingShape>().Count()); // rect, line, oval, text box, RTF box, table box
            // Whitespace-only runs are dropped before comparing. The RTF content is absent from
            // these Text elements; the two RTF uses appear instead as the two alternative-format
            // import parts checked below.
            Assert.Equal(new[] { "First line", "Second line", "Cell text", "Scaled line" }, body.Descendants<W.Text>().Select(t => t.Text).Where(t => t.Trim().Length > 0));
            Assert.Equal(3, body.Descendants<W.TableCell>().Count());
            DW.Anchor frame = body.Descendants<DW.Anchor>().Single(a => a.Descendants<W.Table>().Any());
            // Offsets are in EMU, 36000 per mm: 10 mm = 360000 and 90 mm = 3240000.
            Assert.Equal(new[] { "360000", "3240000" }, new[] { frame.HorizontalPosition.PositionOffset.Text, frame.VerticalPosition.PositionOffset.Text }); // 10 mm, 90 mm
            // 90 mm = 3240000 EMU and 20 mm = 720000 EMU; adding 1 % gives 3272400 and 727200.
            Assert.Equal(new[] { 3272400L, 727200L }, new[] { frame.Extent.Cx.Value, frame.Extent.Cy.Value }); // 90 mm x 20 mm, plus 1 %
            Assert.Equal("C0C0C0", body.Descendants<W.TableCell>().First().TableCellProperties.GetFirstChild<W.Shading>().Fill.Value);
            // Two pictures, the one on the page and the one in the middle cell, each with its own
            // image part.
            Assert.Equal(2, document.MainDocumentPart.ImageParts.Count());
            Assert.Equal(2, body.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Count());
            Assert.Equal(2, document.MainDocumentPart.AlternativeFormatImportParts.Count());
            Assert.Equal(11907U, body.GetFirstChild<W.SectionProperties>().GetFirstChild<W.PageSize>().Width.Value);
        }

        // Word job with one table of one row; each action adds a cell (job, table) and its content.
        // Returns the properties of the cells written and their schema errors.
        private (string[] Errors, W.TableCellProperties[] Cells) WordTable(params Action<int, int>[] cells)
        {
            // Builds a 90 mm wide table with one row; the cell actions decide how many cells it
            // gets and what they contain.
            string path = Path.Combine(_folder, "table.docx");
            int job = WordOpen(), otherTable;
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.CreateDocument)(job, _engine.Text(path)));
            int table = (int)((delegate* unmanaged[Stdcall]<int, int, int, IntPtr, IntPtr, IntPtr, long>)&WordNativeExports.AddTable)(job, 0, 1, _engine.Text("table1"), _engine.Props(Engine.Rect(10000, 10000, 90000, 10000, 0)), (IntPtr)(&otherTable));
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, int, int, IntPtr, long>)&WordNativeExports.AddRow)(job, table, 0, _engine.Props(Engine.Rect(10000, 10000, 90000, 10000))));
            foreach (Action<int, int> cell in cells)
                cell(job, table);
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int, int>)&WordNativeExports.SaveTable)(job, table));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, uint, int>)&WordNativeExports.SavePage)(job, 2));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int>)&WordNativeExports.SaveDocument)(job));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int>)&WordNativeExports.JobClose)(job));

            using var document = WordprocessingDocument.Open(path, false);
            // The cell properties are cloned so they outlive the document closed when this method
            // returns, and so each one is validated as an element on its own.
            W.TableCellProperties[] written = document.MainDocumentPart.Document.Body.Descendants<W.TableCellProperties>().Select(p => (W.TableCellProperties)p.CloneNode(true)).ToArray();
            // The schema errors of all cells are flattened into one list of descriptions, which is
            // empty when every cell is valid.
            return (written.SelectMany(p => new OpenXmlValidator().Validate(p)).Select(e => e.Description).ToArray(), written);
        }

        private void WordCell(int job, int table, RectProperties cell)
        {
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, int, IntPtr, long>)&WordNativeExports.AddCell)(job, table, _engine.Props(cell)));
        }

        [Fact]
        public void WordTable_MergedAndRotatedCells_WriteValidCellProperties()
        {
            ParagraphProperties rotated = Engine.Paragraph("First line\nSecond line");
            // A rotation of 90 degrees, which the test expects to appear as a TextDirection on the
            // cell.
            rotated.rotation = 90;
            RectProperties start = Engine.Rect(10000, 10000, 30000, 10000), next = Engine.Rect(40000, 10000, 30000, 10000);
            // rowSpan 2 starts a vertical merge, and the next cell, marked verticalMerge,
            // continues it.
            start.rowSpan = 2;
            next.verticalMerge = true;

            var (errors, cells) = WordTable(
                (job, table) =>
                {
                    WordCell(job, table, start);
                    Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, IntPtr, long>)&WordNativeExports.AddTextToCell)(job, _engine.Props(rotated)));
                },
                (job, table) =>
                {
                    WordCell(job, table, next);
                    foreach (string line in new[] { "First line", "Second line" })
                        Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, IntPtr, double, long>)&WordNativeExports.AddLineProperty)(job, _engine.Text(line), 0));
                    Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, IntPtr, long>)&WordNativeExports.WriteLineProperties)(job, _engine.Props(rotated)));
                });

            Assert.Empty(errors);
            // Both the direct paragraph and the line-property path give exactly one TextDirection
            // per cell.
            Assert.Equal(new[] { 1, 1 }, cells.Select(c => c.Elements<W.TextDirection>().Count()));
            Assert.Equal(W.MergedCellValues.Restart, cells[0].VerticalMerge.Val.Value);
            // The continuing cell has a VerticalMerge element without a value, which Open XML
            // reads as continue.
            Assert.Null(cells[1].VerticalMerge.Val);
        }

        [Fact]
        public void WordTable_CellWidthLessLeftAndRightBorders()
        {
            RectProperties cell = Engine.Rect(10000, 10000, 30000, 10000);
            cell.borderWeightLeft = cell.borderWeightRight = 8; // eighths of a point: 1 pt = 0.3527 mm each

            var (_, cells) = WordTable((job, table) => WordCell(job, table, cell));

            Assert.Equal("1662", cells.Single().TableCellWidth.Width.Value); // (30 - 2 * 0.3527) mm in dxa, rounded to even
        }

        [Theory]
        [InlineData(1.3, 1.3)]
        [InlineData(1.25, 1.3)]
        [InlineData(4.0, 4.0)]
        public void RoundToCeiling_RoundsUpToTenths(double value, double expected)
        {
            // 1.25 goes up to 1.3, while values already on a tenth (1.3 and 4.0) stay unchanged.
            Assert.Equal(expected, UnitConverter.RoundToCeiling(value));
        }

        [Fact]
        public void CellAndTableWidths_AreWholeDxa()
        {
            var margin = new PropertyCellMargin();
            // 10 mm on each side; at 56.7 dxa per mm, 10 mm = 567 dxa.
            margin.Set(10, 10, 10, 10);
            var cellProperties = new W.TableCellProperties();
            margin.Serialize(cellProperties);
            new PropertyCellWidth { CellWidth = 10 }.Serialize(cellProperties);
            var tableProperties = new W.TableProperties();
            new PropertyTableWidth { TableWidth = 10 }.Serialize(tableProperties);
            // PropertyTableWidth writes into the parent it is given, while WordPropertyTableWidth
            // returns the element, which is appended here; both must give 567.
            tableProperties.Append(new WordPropertyTableWidth { TableWidth = 10 }.Serialize());

            Assert.Equal(new[] { "567", "567", "567", "567" }, cellProperties.TableCellMargin.Elements<W.TableWidthType>().Select(w => w.Width.Value));
            Assert.Equal("567", cellProperties.TableCellWidth.Width.Value); // 10 mm
            Assert.Equal(new[] { "567", "567" }, tableProperties.Elements<W.TableWidth>().Select(w => w.Width.Value));
        }

        [Fact]
        public void OpenXmlTable_WritesGridWidthAndMergedCells()
        {
            var table = new OpenXmlTable();
            // Grid positions 0, 1000 and 3000 become column widths as the differences of
            // neighbours: 1000 and 2000.
            table.SetGridList(new System.Collections.Generic.List<double> { 0, 1000, 3000 });
            table.TableWidth.TableWidth = 10;
            OpenXmlRow row = table.AddRow();
            row.AddCell().RowSpan = 2;
            // RowSpan 2 and VerticalMerge come out below as restart and continue.
            row.AddCell().VerticalMerge = true;
            var body = new W.Body();

            table.Serialize(body);

            W.Table written = body.GetFirstChild<W.Table>();
            Assert.Equal(new[] { "1000", "2000" }, written.GetFirstChild<W.TableGrid>().Elements<W.GridColumn>().Select(c => c.Width.Value));
            Assert.Equal("567", written.GetFirstChild<W.TableProperties>().TableWidth.Width.Value);
            Assert.Equal(new[] { "restart", "continue" }, written.Descendants<W.TableCellProperties>().Select(p => p.VerticalMerge?.Val?.InnerText));
            // The whole body, table included, must pass the schema validator.
            Assert.Empty(new OpenXmlValidator().Validate(body));
        }

        [Fact]
        public void WordImageProperties_SerializeThroughBase_WritesImageShape()
        {
            // Declared as the base type, so Serialize is called through it; the test expects the
            // image's own shape properties, without the rectangle's outline.
            WordPropertiesBase properties = new WordPropertiesImage();

            var shape = (Wps.ShapeProperties)properties.Serialize();

            Assert.Null(shape.GetFirstChild<A.Outline>()); // the rectangle's stroke
            Assert.Null(shape.BlackWhiteMode);
        }

        [Fact]
        public void PowerPointPosition_WritesRotation()
        {
            // A rotation of 90 degrees, which in 60000ths of a degree is 90 × 60000 = 5400000.
            var position = new PowerPointPropertyPosition(0, 0, 36000, 36000, 90);

            Assert.Equal(5400000, position.Serialize().Rotation.Value); // 60000ths of a degree
        }

        [Fact]
        public void PowerPointJob_WritesSlideWithShapesTextBoxPictureAndTable()
        {
            string path = Path.Combine(_folder, "report.pptx"), picture = Png();
            var progress = new Progress();
            // Unlike Word's JobOpen, JobOpenPP returns the job id itself.
            int job = (int)((delegate* unmanaged[Stdcall]<int, long>)&PowerPointNativeExports.JobOpenPP)(0);

            ((delegate* unmanaged[Stdcall]<int, nint, void>)&PowerPointNativeExports.PPSetProgressManager)(job, Engine.ProgressManager(progress));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.CreatePresentation)(job, _engine.Text(path)));
            // A 254 × 190.5 mm slide; its width becomes 254 × 36000 = 9144000 EMU, checked at the
            // end.
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int, int, int, int>)&PowerPointNativeExports.AddNewSlide)(job, 254000, 190500, 0));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.PPAddRect)(job, _engine.Props(Engine.Rect(10000, 10000, 50000, 20000))));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.PPAddOval)(job, _engine.Props(new OvalProperties { left = 70000, top = 10000, right = 90000, bottom = 30000, lineWeight = 300, fillPattern = 1 })));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.PPAddLine)(job, _engine.Props(new LineProperties { left = 10000, top = 40000, right = 60000, bottom = 35000, lineWeight = 12700 })));
            long area = ((delegate* unmanaged[Stdcall]<int, nint, long>)&PowerPointNativeExports.PPAddTextArea)(job, _engine.Props(Engine.Rect(10000, 50000, 80000, 20000)));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int, nint, int>)&PowerPointNativeExports.PPAddParagraphToTextArea)(job, (int)area, _engine.Props(Engine.Paragraph("First line\nSecond line"))));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int, int>)&PowerPointNativeExports.PPSaveTextArea)(job, (int)area));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.PPAddImage)(job, _engine.Props(Engine.Image(picture, 100000, 10000))));

            // The PowerPoint table takes only its frame; its grid has three borders, so two
            // columns.
            long table = ((delegate* unmanaged[Stdcall]<int, nint, long>)&PowerPointNativeExports.PPAddTable)(job, _engine.Props(Engine.Rect(10000, 90000, 60000, 10000)));
            double* grid = stackalloc double[] { 10000, 40000, 70000 };
            ((delegate* unmanaged[Stdcall]<int, int, int, nint, void>)&PowerPointNativeExports.PPSetGrid)(job, (int)table, 3, (nint)grid);
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, int, nint, long>)&PowerPointNativeExports.PPAddRow)(job, (int)table, _engine.Props(Engine.Rect(10000, 90000, 60000, 10000))));
            // The first cell gets text and fillPattern 17; the second gets a picture and then a
            // dummy.
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, int, nint, long>)&PowerPointNativeExports.PPAddCell)(job, (int)table, _engine.Props(Engine.Rect(10000, 90000, 30000, 10000, 17))));
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, nint, long>)&PowerPointNativeExports.PPAddTextToCell)(job, _engine.Props(Engine.Paragraph("Cell text"))));
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, int, nint, long>)&PowerPointNativeExports.PPAddCell)(job, (int)table, _engine.Props(Engine.Rect(40000, 90000, 30000, 10000))));
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, nint, long>)&PowerPointNativeExports.PPAddImageToCell)(job, _engine.Props(Engine.Image(picture, 40000, 90000))));
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, long>)&PowerPointNativeExports.PPAddDummyToCell)(job));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int, int>)&PowerPointNativeExports.PPSaveTable)(job, (int)table));
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, int>)&PowerPointNativeExports.SavePresentation)(job));
            ((delegate* unmanaged[Stdcall]<int, void>)&PowerPointNativeExports.JobClosePP)(job);

            Assert.Equal(new[] { "section 10", "progress 3 100" }, progress.Calls);
            using var presentation = PresentationDocument.Open(path, false);
            SlidePart slide = presentation.PresentationPart.SlideParts.Single();
            P.ShapeTree tree = slide.Slide.CommonSlideData.ShapeTree;
            Assert.Equal(3, tree.Elements<P.Shape>().Count()); // rect, oval, text box
            Assert.Single(tree.Elements<P.ConnectionShape>());
            Assert.Single(tree.Elements<P.Picture>());
            // The ids must run from 1 to 7 in document order, with no gaps or repeats.
            Assert.Equal(new uint[] { 1, 2, 3, 4, 5, 6, 7 }, tree.Descendants<P.NonVisualDrawingProperties>().Select(p => p.Id.Value));
            Assert.Equal(new[] { "First line", "Second line", "Cell text" }, tree.Descendants<A.Text>().Select(t => t.Text));
            Assert.Equal(2, tree.Descendants<A.TableCell>().Count());
            // The picture in the second cell is written as a blip fill.
            Assert.Single(tree.Descendants<A.TableCell>().Last().Descendants<A.BlipFill>());
            Assert.Equal(2, slide.ImageParts.Count());
            Assert.Equal(9144000, presentation.PresentationPart.Presentation.SlideSize.Cx.Value);
        }

        [Fact]
        public void SvgJob_WritesEmfWithHeaderAndPictureSize()
        {
            string svg = Path.Combine(_folder, "logo.svg"), emf = Path.Combine(_folder, "logo.emf");
            File.WriteAllText(svg, "<svg xmlns='http://www.w3.org/2000/svg' width='200' height='100'><rect x='10' y='10' width='180' height='80' fill='#0000ff'/><text x='20' y='70' font-family='DejaVu Sans' font-size='40' fill='#ffffff'>Ab</text></svg>");
            IntPtr error = IntPtr.Zero;

            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<IntPtr, IntPtr, IntPtr, int>)&SvgNativeExports.ConvertSVG2EMF)(_engine.Text(svg), _engine.Text(emf), (IntPtr)(&error)));
            // On success the error pointer comes back as an empty BSTR rather than null, and the
            // caller frees it.
            Assert.Equal("", Marshal.PtrToStringBSTR(error));
            Marshal.FreeBSTR(error);

            byte[] bytes = File.ReadAllBytes(emf);
            Assert.Equal(1, BitConverter.ToInt32(bytes, 0)); // EMR_HEADER
            Assert.Equal(0x464D4520, BitConverter.ToInt32(bytes, 40)); // " EMF"
            Assert.Equal(bytes.Length, BitConverter.ToInt32(bytes, 48));
            // The inclusive right and bottom of a 200 × 100 picture are 199 and 99.
            Assert.Equal(new[] { 199, 99 }, new[] { BitConverter.ToInt32(bytes, 16), BitConverter.ToInt32(bytes, 20) }); // bounds in pixels
            // At 96 dpi, 200 px is 52.92 mm, written as 5292 hundredths; 100 px gives 2646.
            Assert.Equal(new[] { 5292, 2646 }, new[] { BitConverter.ToInt32(bytes, 32), BitConverter.ToInt32(bytes, 36) }); // frame in 0.01 mm
            Assert.Equal(0x51, BitConverter.ToInt32(bytes, 108)); // EMR_STRETCHDIBITS, bitmap bottom-up, BGRA
            // The pixels start after the 108-byte header, the 80-byte fixed part of the
            // STRETCHDIBITS record and the 40-byte bitmap info header. center is pixel 100 of
            // stored row 50, at 4 bytes per pixel.
            int bits = 108 + 80 + 40, center = bits + (50 * 200 + 100) * 4;
            // The first stored pixel is the bottom-left corner, outside the rectangle, which
            // starts at 10 px.
            Assert.Equal(new byte[] { 255, 255, 255 }, bytes[bits..(bits + 3)]); // white background
            // The bytes are in B, G, R order, so 255, 0, 0 is blue.
            Assert.Equal(new byte[] { 255, 0, 0 }, bytes[center..(center + 3)]); // the blue rectangle
            // Counts the pixels with red above 128 in the text's box (x 20..79, y 30..69, with
            // rows flipped by 99 − y). The blue rectangle has no red, so only the white glyph
            // pixels count.
            int glyphPixels = Enumerable.Range(30, 40).Sum(y => Enumerable.Range(20, 60).Count(x => bytes[bits + ((99 - y) * 200 + x) * 4 + 2] > 128));
            Assert.InRange(glyphPixels, 200, 1800); // the white "Ab" on the blue rectangle
            // The file ends with the 20-byte EOF record, type 14.
            Assert.Equal(14, BitConverter.ToInt32(bytes, bytes.Length - 20)); // EMR_EOF
        }

        [Fact]
        public void Svg_MissingFile_ReturnsFalseAndErrorText()
        {
            string missing = Path.Combine(_folder, "missing.svg");
            IntPtr error = IntPtr.Zero;

            // A missing input returns 0 and an error text naming the file, and writes no output
            // file.
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<IntPtr, IntPtr, IntPtr, int>)&SvgNativeExports.ConvertSVG2EMF)(_engine.Text(missing), _engine.Text(Path.Combine(_folder, "out.emf")), (IntPtr)(&error)));
            Assert.Contains("missing.svg", Marshal.PtrToStringBSTR(error));
            Marshal.FreeBSTR(error);
            Assert.False(File.Exists(Path.Combine(_folder, "out.emf")));
        }

        [Theory]
        [InlineData("AddRect")]
        [InlineData("CreateDocument")]
        [InlineData("SaveDocument")]
        [InlineData("CreatePresentation")]
        [InlineData("PPAddRect")]
        [InlineData("SavePresentation")]
        public void UnknownJob_IsRefused(string call)
        {
            // JobOpen and JobOpenPP never opened 4711 in this test, so every call must be refused
            // and nothing may reach the folder.
            const int job = 4711;
            IntPtr rect = _engine.Props(Engine.Rect(0, 0, 1000, 1000)), path = _engine.Text(Path.Combine(_folder, "x"));
            int result = call switch
            {
                "AddRect" => ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.AddRect)(job, rect),
                "CreateDocument" => ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.CreateDocument)(job, path),
                "SaveDocument" => ((delegate* unmanaged[Stdcall]<int, int>)&WordNativeExports.SaveDocument)(job),
                "CreatePresentation" => ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.CreatePresentation)(job, path),
                "PPAddRect" => ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.PPAddRect)(job, rect),
                _ => ((delegate* unmanaged[Stdcall]<int, int>)&PowerPointNativeExports.SavePresentation)(job),
            };

            Assert.Equal(0, result);
            // The folder stays empty because this test writes no picture and no document, and the
            // refused call must not create one.
            Assert.Empty(Directory.GetFiles(_folder));
        }

        [Fact]
        public void Word_PictureBeforeCreateDocument_Fails()
        {
            int job = WordOpen();

            // Without CreateDocument, both a picture and page properties are refused with 0.
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.AddImage)(job, _engine.Props(Engine.Image(Png(), 0, 0))));
            Assert.Equal(0, ((delegate* unmanaged[Stdcall]<int, int, int, int, int, int, int, int, int, int>)&WordNativeExports.AddPageProperties)(job, 1, 297000, 210000, 0, 0, 0, 0, 1));
            ((delegate* unmanaged[Stdcall]<int, int>)&WordNativeExports.JobClose)(job);
        }

        [Theory]
        [InlineData("PPAddRect")]
        [InlineData("PPAddImage")]
        public void PowerPoint_ShapeBeforeAddNewSlide_Fails(string call)
        {
            int job = (int)((delegate* unmanaged[Stdcall]<int, long>)&PowerPointNativeExports.JobOpenPP)(0);
            // The presentation exists but has no slide yet.
            Assert.Equal(1, ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.CreatePresentation)(job, _engine.Text(Path.Combine(_folder, "empty.pptx"))));

            int result = call == "PPAddRect"
                ? ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.PPAddRect)(job, _engine.Props(Engine.Rect(0, 0, 1000, 1000)))
                : ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.PPAddImage)(job, _engine.Props(Engine.Image(Png(), 0, 0)));

            // Shapes need a current slide, so before AddNewSlide the test expects 0.
            Assert.Equal(0, result);
            ((delegate* unmanaged[Stdcall]<int, int>)&PowerPointNativeExports.SavePresentation)(job);
            ((delegate* unmanaged[Stdcall]<int, void>)&PowerPointNativeExports.JobClosePP)(job);
        }
    }
}
