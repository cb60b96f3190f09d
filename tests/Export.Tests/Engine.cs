/*
 * Gives the tests the raw arguments that the export's native entry points take: structs copied
 * into unmanaged memory, strings as null-terminated UTF-16, and a COM interface pointer for
 * progress reports. Every block that Props and Text allocate is kept in _memory and freed only in
 * Dispose, so each pointer stays valid for the whole test, whatever call reads it. The static
 * factories fill the props with fixed defaults; coordinates are in thousandths of a millimetre, so
 * 10000 is 10 mm.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using evrilix.ListLabel.Export;

namespace Export.Tests
{
    // Plays the report engine: props structs in native memory, strings as wide chars, the progress manager as COM object
    internal sealed class Engine : IDisposable
    {
        private readonly List<IntPtr> _memory = new List<IntPtr>();

        public IntPtr Props<T>(T value) where T : struct
        {
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
            Marshal.StructureToPtr(value, pointer, false);
            _memory.Add(pointer);
            return pointer;
        }

        public IntPtr Text(string value)
        {
            IntPtr pointer = Marshal.StringToHGlobalUni(value);
            _memory.Add(pointer);
            return pointer;
        }

        public static RectProperties Rect(int left, int top, int width, int height, int fillPattern = 1)
        {
            // Right and bottom are derived from the size. For example, Rect(10000, 90000, 90000,
            // 20000) spans 10..100 mm across and 90..110 mm down.
            return new RectProperties { pageNo = 1, left = left, top = top, right = left + width, bottom = top + height, fillPattern = fillPattern, backgroundFillPatternColor = 0x00C0C0C0, borderWeightLeft = 0.3, borderWeightTop = 0.3, borderWeightRight = 0.3, borderWeightBottom = 0.3, borderTypeLeft = 2, borderTypeTop = 2, borderTypeRight = 2, borderTypeBottom = 2, gridSpan = 1 };
        }

        public static ImageProperties Image(string fileName, int left, int top)
        {
            return new ImageProperties { pageNo = 1, left = left, top = top, right = left + 10000, bottom = top + 10000, fileName = fileName };
        }

        public static ParagraphProperties Paragraph(string content)
        {
            return new ParagraphProperties { content = content, fontName = "DejaVu Sans", fontSize = 10, horizontalAlignment = 1, verticalAlignment = 1, lineSpacingInPtFromFontSize = 12 };
        }

        public static IntPtr ProgressManager(Progress progress)
        {
            // Source-generated ComWrappers expose the Progress object as the COM interface through
            // which the exports report progress.
            return new StrategyBasedComWrappers().GetOrCreateComInterfaceForObject(progress, CreateComInterfaceFlags.None);
        }

        public void Dispose()
        {
            _memory.ForEach(Marshal.FreeHGlobal);
        }
    }

    [GeneratedComClass]
    internal sealed partial class Progress : ILlProgressManager
    {
        public readonly List<string> Calls = new List<string>();

        public void AddProgressSection(int weight, ref int sectionId)
        {
            // A fixed id lets the tests check that SetProgress reports against the section id
            // handed back here, as in "progress 3 100".
            sectionId = 3;
            Calls.Add($"section {weight}");
        }

        public void SetProgress(int sectionId, int percent, string text)
        {
            Calls.Add($"progress {sectionId} {percent}");
        }
    }
}
