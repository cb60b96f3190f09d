/*
 * Holds everything one Word export job shares between calls: the output document, the page being
 * built, counters and lookups for text areas and tables, cell geometry, and width and height
 * scaling in percent. Collections start empty, counters start at zero, and LastPageNo starts at 1.
 */
using System;
using System.Collections.Generic;

namespace evrilix.ListLabel.Export.Word
{
    /// <summary>
    /// The state of one Word job.
    /// </summary>
    public sealed class WordExportConfig : IDisposable
    {
        public bool Debug;
        public ExportTraceListener ExportTraceListener;
        public ILlProgressManager ProgressManager;
        public int ProgressManagerId;
        public Dictionary<string, string> Options = new Dictionary<string, string>();
        public WordDocument Document;
        public WordPage CurrentWordPage = new WordPage();
        public uint LastPageNo = 1;
        public double ScalingPercentageWidth = 100;
        public double ScalingPercentageHeight = 100;
        public int TextAreaCount;
        public Dictionary<int, WordTextArea> TextAreas = new Dictionary<int, WordTextArea>();
        public int TableCount;
        public Dictionary<int, WordTable> Tables = new Dictionary<int, WordTable>();
        public Dictionary<string, int> LastTableIds = new Dictionary<string, int>();
        public Dictionary<int, int> LastSequenceID = new Dictionary<int, int>();
        public WordTableCell LastTableCell;
        public Dictionary<long, Dictionary<WordTableCell, KeyValuePair<double, double>>> Cells = new Dictionary<long, Dictionary<WordTableCell, KeyValuePair<double, double>>>();
        public List<double> CellCoordinates = new List<double>();
        public List<KeyValuePair<string, double>> CellLineProperties = new List<KeyValuePair<string, double>>();
        public bool MarginSubtracted;
        public bool BorderSubtracted;

        public WordExportConfig(bool debug)
        {
            Debug = debug;
            ExportTraceListener = new ExportTraceListener(debug);
        }

        /// <summary>
        /// Disposes the document if one was set, and the trace listener, then drops the progress
        /// manager; the collections are left as they are.
        /// </summary>
        public void Dispose()
        {
            Document?.Dispose();
            ExportTraceListener.Dispose();
            ProgressManager = null;
        }
    }
}
