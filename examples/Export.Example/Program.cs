/*
 * Drives native export entry points the way the report engine would. It writes a Word or
 * PowerPoint file holding a filled box, a two-line text area, an image and a one-row, two-cell
 * table, or it converts an SVG file to EMF. Main dispatches to Word, PowerPoint or Svg, which cast
 * each export's address to a stdcall function pointer and pass raw pointers. Props and WideString
 * copy structures and strings into unmanaged memory that the using blocks free after each call.
 * Rect, Image and Paragraph fill those structures, Print echoes results, and EngineProgress goes
 * over as a COM pointer for progress callbacks.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using evrilix.ListLabel.Export;
using evrilix.ListLabel.Export.Interop;

namespace Export.Example
{
    /// <summary>
    /// Spielt die Report-Engine: ruft die nativen Einsprungpunkte des Exports über Funktionszeiger auf
    /// (wie die Engine die DLL aufruft) und übergibt die Property-Strukturen als Zeiger.
    /// Positionen in 1/1000 mm, Farben als COLORREF (0x00BBGGRR).
    /// </summary>
    internal static unsafe class Program
    {
        private static int Main(string[] args)
        {
            // svg needs 3 arguments (job, input, output), while word and pptx need at least 5
            // (job, output, picture, two texts); width and height are optional. An unknown job
            // given fewer than 5 arguments, e.g. "foo a b", gets the usage text rather than the
            // unknown-job message.
            if (args.Length < 3 || (args[0] != "svg" && args.Length < 5))
            {
                Console.WriteLine("usage: Export.Example JOB ARGS...\n" +
                    "  word OUT.docx PICTURE.png TEXT1 TEXT2 [WIDTH_MM HEIGHT_MM]\n" +
                    "  pptx OUT.pptx PICTURE.png TEXT1 TEXT2 [WIDTH_MM HEIGHT_MM]\n" +
                    "  svg IN.svg OUT.emf");
                return 1;
            }

            switch (args[0])
            {
                // Without size arguments the boxes are 80 × 30 mm, passed on as 80000 × 30000. Job
                // names match case-sensitively, so "Word" ends at the unknown-job message.
                case "word": return Word(args[1], args[2], args[3], args[4], Size(args, 5, 80), Size(args, 6, 30));
                case "pptx": return PowerPoint(args[1], args[2], args[3], args[4], Size(args, 5, 80), Size(args, 6, 30));
                case "svg": return Svg(args[1], args[2]);
            }
            Console.WriteLine("unknown job " + args[0]);
            return 1;
        }

        // Größe in mm von der Kommandozeile, in 1/1000 mm
        private static int Size(string[] args, int index, int defaultMm)
        {
            // E.g. "120" gives 120000. A missing argument takes the default, and a non-numeric one
            // makes int.Parse throw FormatException.
            return (args.Length > index ? int.Parse(args[index]) : defaultMm) * 1000;
        }

        /// <summary>
        /// Calls run in a fixed order: open the job, attach progress, set the option and scaling,
        /// create the document, set the page, add the shapes and table, then save the page and
        /// document and close. The job id written by JobOpen is the first argument of each later
        /// call. Results are only printed: the method returns 0 whatever they were, and
        /// FileInfo.Length throws FileNotFoundException if nothing exists at path.
        /// </summary>
        private static int Word(string path, string picture, string text1, string text2, int width, int height)
        {
            int job;
            // job is a stack local and does not move, so its address stays valid for the export to
            // write the new id into.
            Print("JobOpen", ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.JobOpen)(0, (IntPtr)(&job)));
            Console.WriteLine("  job = " + job);
            ((delegate* unmanaged[Stdcall]<int, IntPtr, void>)&WordNativeExports.SetProgressManager)(job, ProgressManager());
            using (var name = new WideString("Verbosity")) using (var value = new WideString("1"))
                Print("SetOption", ((delegate* unmanaged[Stdcall]<int, IntPtr, IntPtr, int>)&WordNativeExports.SetOption)(job, name, value));
            Print("SetScalingFactors", ((delegate* unmanaged[Stdcall]<int, double, double, int>)&WordNativeExports.SetScalingFactors)(job, 100.0, 100.0));
            using (var file = new WideString(path))
                Print("CreateDocument", ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.CreateDocument)(job, file));
            Print("AddPageProperties", ((delegate* unmanaged[Stdcall]<int, int, int, int, int, int, int, int, int, int>)&WordNativeExports.AddPageProperties)(job, 1, 297000, 210000, 15000, 15000, 15000, 15000, 1));

            // The first box sits 20 mm from the top and left. Read as a COLORREF, its fill
            // 0x00F0C080 is red 0x80, green 0xC0 and blue 0xF0.
            using (var rect = new Props<RectProperties>(Rect(20000, 20000, width, height, 0x00F0C080)))
                Print("AddRect", ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.AddRect)(job, rect));
            // The text area lies under the first box with a 10 mm gap: top = 20000 + height +
            // 10000, which is 60000 at the default height. White is non-zero, so Rect still sets a
            // fill pattern.
            using (var rect = new Props<RectProperties>(Rect(20000, 20000 + height + 10000, width, height, 0x00FFFFFF)))
            {
                long textArea = ((delegate* unmanaged[Stdcall]<int, IntPtr, long>)&WordNativeExports.AddTextArea)(job, rect);
                Print("AddTextArea", textArea);
                using (var paragraph = new Props<ParagraphProperties>(Paragraph(text1 + "\n" + text2)))
                    Print("AddParagraphToTextArea", ((delegate* unmanaged[Stdcall]<int, int, IntPtr, int>)&WordNativeExports.AddParagraphToTextArea)(job, (int)textArea, paragraph));
                Print("SaveTextArea", ((delegate* unmanaged[Stdcall]<int, int, int>)&WordNativeExports.SaveTextArea)(job, (int)textArea));
            }
            using (var image = new Props<ImageProperties>(Image(picture, 20000 + width + 10000, 20000, height, height)))
                Print("AddImage", ((delegate* unmanaged[Stdcall]<int, IntPtr, int>)&WordNativeExports.AddImage)(job, image));

            // Table top = the text area's bottom plus 10 mm. With height 30000 the text area ends
            // at 20000 + 30000 + 10000 + 30000 = 90000, so top is 100000.
            int top = 20000 + 2 * height + 20000;
            int otherTable;
            // The cells split the width in half: with width 80000, the left cell spans 20000–60000
            // and the right spans 60000–100000. The cell image is 15 × 15 mm at the right cell's
            // left edge.
            using (var container = new WideString("table1"))
            using (var tableRect = new Props<RectProperties>(Rect(20000, top, width, 20000, 0)))
            using (var rowRect = new Props<RectProperties>(Rect(20000, top, width, 20000, 0)))
            using (var leftCell = new Props<RectProperties>(Rect(20000, top, width / 2, 20000, 0)))
            using (var rightCell = new Props<RectProperties>(Rect(20000 + width / 2, top, width / 2, 20000, 0)))
            using (var cellText = new Props<ParagraphProperties>(Paragraph(text1)))
            using (var cellImage = new Props<ImageProperties>(Image(picture, 20000 + width / 2, top, 15000, 15000)))
            {
                long table = ((delegate* unmanaged[Stdcall]<int, int, int, IntPtr, IntPtr, IntPtr, long>)&WordNativeExports.AddTable)(job, 0, 1, container, tableRect, (IntPtr)(&otherTable));
                Print("AddTable", table);
                // These are three column edges for two columns: 20000, 60000 and 100000 at the
                // default width. stackalloc memory lasts until the method returns, so the pointer
                // stays valid through SetGrid, whose count 3 is this array's length.
                double* grid = stackalloc double[] { 20000, 20000 + width / 2, 20000 + width };
                ((delegate* unmanaged[Stdcall]<int, int, int, IntPtr, void>)&WordNativeExports.SetGrid)(job, (int)table, 3, (IntPtr)grid);
                // AddTextToCell and AddImageToCell take no table or cell id, so the cell that
                // receives each item is set only by this call order: the text follows the left
                // cell, the image the right.
                Print("AddRow", ((delegate* unmanaged[Stdcall]<int, int, int, IntPtr, long>)&WordNativeExports.AddRow)(job, (int)table, 0, rowRect));
                Print("AddCell", ((delegate* unmanaged[Stdcall]<int, int, IntPtr, long>)&WordNativeExports.AddCell)(job, (int)table, leftCell));
                Print("AddTextToCell", ((delegate* unmanaged[Stdcall]<int, IntPtr, long>)&WordNativeExports.AddTextToCell)(job, cellText));
                Print("AddCell", ((delegate* unmanaged[Stdcall]<int, int, IntPtr, long>)&WordNativeExports.AddCell)(job, (int)table, rightCell));
                Print("AddImageToCell", ((delegate* unmanaged[Stdcall]<int, IntPtr, long>)&WordNativeExports.AddImageToCell)(job, cellImage));
                Print("SaveTable", ((delegate* unmanaged[Stdcall]<int, int, int>)&WordNativeExports.SaveTable)(job, (int)table));
            }

            Print("SavePage", ((delegate* unmanaged[Stdcall]<int, uint, int>)&WordNativeExports.SavePage)(job, 2));
            Print("SaveDocument", ((delegate* unmanaged[Stdcall]<int, int>)&WordNativeExports.SaveDocument)(job));
            Print("JobClose", ((delegate* unmanaged[Stdcall]<int, int>)&WordNativeExports.JobClose)(job));
            Console.WriteLine("written: " + path + " (" + new FileInfo(path).Length + " bytes)");
            return 0;
        }

        /// <summary>
        /// Builds the same layout through the PowerPoint exports, with these differences. JobOpenPP
        /// returns the id rather than writing it through a pointer. There is no option, scaling or
        /// page setup; a slide is added instead. The table has no container, PPAddDummyToCell
        /// follows the last image, and JobClosePP returns nothing to print. Like Word, the method
        /// returns 0 regardless.
        /// </summary>
        private static int PowerPoint(string path, string picture, string text1, string text2, int width, int height)
        {
            int job = (int)((delegate* unmanaged[Stdcall]<int, long>)&PowerPointNativeExports.JobOpenPP)(0);
            Print("JobOpenPP", job);
            ((delegate* unmanaged[Stdcall]<int, nint, void>)&PowerPointNativeExports.PPSetProgressManager)(job, ProgressManager());
            using (var file = new WideString(path))
                Print("CreatePresentation", ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.CreatePresentation)(job, file));
            Print("AddNewSlide", ((delegate* unmanaged[Stdcall]<int, int, int, int, int>)&PowerPointNativeExports.AddNewSlide)(job, 254000, 190500, 0));

            using (var rect = new Props<RectProperties>(Rect(20000, 20000, width, height, 0x00F0C080)))
                Print("PPAddRect", ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.PPAddRect)(job, rect));
            using (var rect = new Props<RectProperties>(Rect(20000, 20000 + height + 10000, width, height, 0x00FFFFFF)))
            {
                long textArea = ((delegate* unmanaged[Stdcall]<int, nint, long>)&PowerPointNativeExports.PPAddTextArea)(job, rect);
                Print("PPAddTextArea", textArea);
                using (var paragraph = new Props<ParagraphProperties>(Paragraph(text1 + "\n" + text2)))
                    Print("PPAddParagraphToTextArea", ((delegate* unmanaged[Stdcall]<int, int, nint, int>)&PowerPointNativeExports.PPAddParagraphToTextArea)(job, (int)textArea, paragraph));
                Print("PPSaveTextArea", ((delegate* unmanaged[Stdcall]<int, int, int>)&PowerPointNativeExports.PPSaveTextArea)(job, (int)textArea));
            }
            using (var image = new Props<ImageProperties>(Image(picture, 20000 + width + 10000, 20000, height, height)))
                Print("PPAddImage", ((delegate* unmanaged[Stdcall]<int, nint, int>)&PowerPointNativeExports.PPAddImage)(job, image));

            int top = 20000 + 2 * height + 20000;
            using (var tableRect = new Props<RectProperties>(Rect(20000, top, width, 20000, 0)))
            using (var leftCell = new Props<RectProperties>(Rect(20000, top, width / 2, 20000, 0)))
            using (var rightCell = new Props<RectProperties>(Rect(20000 + width / 2, top, width / 2, 20000, 0)))
            using (var cellText = new Props<ParagraphProperties>(Paragraph(text1)))
            using (var cellImage = new Props<ImageProperties>(Image(picture, 20000 + width / 2, top, 15000, 15000)))
            {
                long table = ((delegate* unmanaged[Stdcall]<int, nint, long>)&PowerPointNativeExports.PPAddTable)(job, tableRect);
                Print("PPAddTable", table);
                double* grid = stackalloc double[] { 20000, 20000 + width / 2, 20000 + width };
                ((delegate* unmanaged[Stdcall]<int, int, int, nint, void>)&PowerPointNativeExports.PPSetGrid)(job, (int)table, 3, (nint)grid);
                // The row rectangle is tableRect itself, whose geometry equals the separate
                // rowRect that Word uses.
                Print("PPAddRow", ((delegate* unmanaged[Stdcall]<int, int, nint, long>)&PowerPointNativeExports.PPAddRow)(job, (int)table, tableRect));
                Print("PPAddCell", ((delegate* unmanaged[Stdcall]<int, int, nint, long>)&PowerPointNativeExports.PPAddCell)(job, (int)table, leftCell));
                Print("PPAddTextToCell", ((delegate* unmanaged[Stdcall]<int, nint, long>)&PowerPointNativeExports.PPAddTextToCell)(job, cellText));
                Print("PPAddCell", ((delegate* unmanaged[Stdcall]<int, int, nint, long>)&PowerPointNativeExports.PPAddCell)(job, (int)table, rightCell));
                Print("PPAddImageToCell", ((delegate* unmanaged[Stdcall]<int, nint, long>)&PowerPointNativeExports.PPAddImageToCell)(job, cellImage));
                Print("PPAddDummyToCell", ((delegate* unmanaged[Stdcall]<int, long>)&PowerPointNativeExports.PPAddDummyToCell)(job));
                Print("PPSaveTable", ((delegate* unmanaged[Stdcall]<int, int, int>)&PowerPointNativeExports.PPSaveTable)(job, (int)table));
            }

            Print("SavePresentation", ((delegate* unmanaged[Stdcall]<int, int>)&PowerPointNativeExports.SavePresentation)(job));
            ((delegate* unmanaged[Stdcall]<int, void>)&PowerPointNativeExports.JobClosePP)(job);
            Console.WriteLine("written: " + path + " (" + new FileInfo(path).Length + " bytes)");
            return 0;
        }

        /// <summary>
        /// error starts at zero and is passed by address so the export can hand back a BSTR
        /// message. That message is printed and then released with FreeBSTR, the matching free for
        /// BSTRs.
        /// </summary>
        private static int Svg(string input, string output)
        {
            IntPtr error = IntPtr.Zero;
            int ok;
            using (var inFile = new WideString(input)) using (var outFile = new WideString(output))
                ok = ((delegate* unmanaged[Stdcall]<IntPtr, IntPtr, IntPtr, int>)&SvgNativeExports.ConvertSVG2EMF)(inFile, outFile, (IntPtr)(&error));
            Print("ConvertSVG2EMF", ok);
            Console.WriteLine("  error = \"" + Marshal.PtrToStringBSTR(error) + "\"");
            Marshal.FreeBSTR(error);
            // A result of 0 means the conversion failed, and the method leaves with code 2 before
            // reading the output.
            if (ok == 0)
                return 2;

            byte[] emf = File.ReadAllBytes(output);
            // Reads the EMF header record. Bytes 16 and 20 are rclBounds right and bottom,
            // inclusive pixels, hence + 1. Bytes 32 and 36 are rclFrame right and bottom in 0.01
            // mm, hence / 100. Left and top are not subtracted, so these are sizes only when both
            // are 0. A file under 40 bytes makes BitConverter throw.
            Console.WriteLine($"written: {output} ({emf.Length} bytes), bounds {BitConverter.ToInt32(emf, 16) + 1} x {BitConverter.ToInt32(emf, 20) + 1} px, frame {BitConverter.ToInt32(emf, 32) / 100.0} x {BitConverter.ToInt32(emf, 36) / 100.0} mm");
            return 0;
        }

        /// <summary>
        /// Converts position and size to edges: e.g. (20000, 20000, 80000, 30000) gives right
        /// 100000 and bottom 50000. A fill color of 0 sets pattern 0 (no fill), so black cannot be
        /// used as a fill; any other color sets pattern 1.
        /// </summary>
        private static RectProperties Rect(int left, int top, int width, int height, uint fillColor)
        {
            return new RectProperties
            {
                pageNo = 1, left = left, top = top, right = left + width, bottom = top + height,
                fillPattern = fillColor == 0 ? 0 : 1, backgroundFillPatternColor = fillColor,
                borderWeightLeft = 0.3, borderWeightTop = 0.3, borderWeightRight = 0.3, borderWeightBottom = 0.3,
                borderTypeLeft = 2, borderTypeTop = 2, borderTypeRight = 2, borderTypeBottom = 2, gridSpan = 1
            };
        }

        /// <summary>
        /// GetFullPath resolves a relative picture path against the current directory, so the
        /// structure carries an absolute file name.
        /// </summary>
        private static ImageProperties Image(string fileName, int left, int top, int width, int height)
        {
            return new ImageProperties { pageNo = 1, left = left, top = top, right = left + width, bottom = top + height, fileName = Path.GetFullPath(fileName) };
        }

        private static ParagraphProperties Paragraph(string content)
        {
            return new ParagraphProperties { content = content, fontName = "DejaVu Sans", fontSize = 12, fontColor = 0x00400000, horizontalAlignment = 1, verticalAlignment = -1, lineSpacingInPtFromFontSize = 14 };
        }

        private static IntPtr ProgressManager()
        {
            // Each call makes a new EngineProgress and a new StrategyBasedComWrappers and returns
            // the IUnknown pointer of the generated COM wrapper, so Word and PowerPoint each get
            // their own object.
            return new StrategyBasedComWrappers().GetOrCreateComInterfaceForObject(new EngineProgress(), CreateComInterfaceFlags.None);
        }

        private static void Print(string call, long result)
        {
            Console.WriteLine($"{call} -> {result}");
        }

        // Eine Property-Struktur im nativen Speicher, so wie die Engine sie übergibt
        private sealed class Props<T> : IDisposable where T : struct
        {
            /// <summary>
            /// The size comes from Marshal.SizeOf, the marshalled layout, which can differ from the
            /// managed one.
            /// </summary>
            private readonly IntPtr _pointer = Marshal.AllocHGlobal(Marshal.SizeOf<T>());

            /// <summary>
            /// fDeleteOld is false because the block is fresh. Fields marshalled as pointers get
            /// their own unmanaged copies here.
            /// </summary>
            public Props(T value) { Marshal.StructureToPtr(value, _pointer, false); }

            public static implicit operator IntPtr(Props<T> props) => props._pointer;

            public void Dispose()
            {
                // DestroyStructure frees what marshalled fields point to, and it must run before
                // FreeHGlobal because those pointers live inside the block.
                Marshal.DestroyStructure<T>(_pointer);
                Marshal.FreeHGlobal(_pointer);
            }
        }

        private sealed class WideString : IDisposable
        {
            private readonly IntPtr _pointer;

            public WideString(string value) { _pointer = Marshal.StringToHGlobalUni(value); }

            public static implicit operator IntPtr(WideString value) => value._pointer;

            public void Dispose() { Marshal.FreeHGlobal(_pointer); }
        }
    }

    /// <summary>
    /// Der Fortschrittsmanager der Engine, als COM-Objekt übergeben.
    /// </summary>
    [GeneratedComClass]
    internal sealed partial class EngineProgress : ILlProgressManager
    {
        /// <summary>
        /// Every request gets section id 1 whatever its weight, so all sections report under the
        /// same id.
        /// </summary>
        public void AddProgressSection(int weight, ref int sectionId)
        {
            sectionId = 1;
            Console.WriteLine($"  engine: AddProgressSection({weight}) -> section {sectionId}");
        }

        public void SetProgress(int sectionId, int percent, string text)
        {
            Console.WriteLine($"  engine: SetProgress(section {sectionId}, {percent}%)");
        }
    }
}
