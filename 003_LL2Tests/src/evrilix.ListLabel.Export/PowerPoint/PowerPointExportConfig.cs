using System.Collections.Generic;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// The state of one PowerPoint job.
    /// </summary>
    public sealed class PowerPointExportConfig
    {
        public bool Debug;
        public ExportTraceListener ExportTraceListener;
        public ILlProgressManager ProgressManager;
        public int ProgressManagerId;
        public PowerPointPresentation Presentation;
        public int TextAreaCount;
        public Dictionary<int, PowerPointTextBox> TextAreas = new Dictionary<int, PowerPointTextBox>();
        public int TableCount;
        public Dictionary<int, PowerPointTable> Tables = new Dictionary<int, PowerPointTable>();
        public int ColNum;
        public PowerPointCell LastTableCell;
        public Dictionary<long, Dictionary<PowerPointCell, KeyValuePair<double, double>>> Cells = new Dictionary<long, Dictionary<PowerPointCell, KeyValuePair<double, double>>>();
        public List<double> CellCoordinates = new List<double>();

        public PowerPointExportConfig(bool debug)
        {
            Debug = debug;
            ExportTraceListener = new ExportTraceListener(debug);
        }
    }
}
