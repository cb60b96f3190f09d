/*
 * Wraps a WordprocessingML table cell together with its width, borders, shading and margin
 * settings, and writes them into the cell's properties when serialized. OpenXmlRow.AddCell creates
 * these objects; callers add content through AddObject and adjust the property objects, and the
 * row's Serialize then calls Serialize here to append the finished cell to the row. The
 * constructor gives each cell thin single black borders, a width of 0 written as automatic, zero
 * margins and no shading.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export
{
    public sealed class OpenXmlCell : IOpenXmlObject
    {
        private TableCell _cell;
        private OpenXmlTableCellBorders _cellBorders;
        private TableCellProperties _cellProperties;
        private PropertyCellWidth _cellWidth;
        private PropertyCellColor _cellColor;
        private PropertyCellMargin _cellMargin;

        /// <summary>
        /// Set only inside Serialize, from RowSpan and VerticalMerge.
        /// </summary>
        private VerticalMerge _verticalMerge;

        public UInt32 PageNumber { get; set; }

        public OpenXmlTableCellBorders CellBorders
        {
            get { return _cellBorders; }
            set { _cellBorders = value; }
        }

        public PropertyCellColor CellColor
        {
            get { return _cellColor; }
            set { _cellColor = value; }
        }

        public PropertyCellWidth CellWidth
        {
            get { return _cellWidth; }
        }

        public PropertyCellMargin CellMargin
        {
            get { return _cellMargin; }
        }

        public TableCell TableCell
        {
            get { return _cell; }
            set { _cell = value; }
        }

        public TableCellProperties TableCellProperties
        {
            get { return _cellProperties; }
            set { _cellProperties = value; }
        }

        public Int32 GridSpan { get; set; }

        public Boolean HorizontalMerge { get; set; }

        public Int32 RowSpan { get; set; }

        public Boolean VerticalMerge { get; set; }

        public OpenXmlCell()
        {
            _cell = new TableCell();
            _cellProperties = new TableCellProperties();
            _cellBorders = new OpenXmlTableCellBorders(HexColor.Black, BorderValues.Single, 1U);
            _cellWidth = new PropertyCellWidth();
            _cellColor = new PropertyCellColor();
            _cellMargin = new PropertyCellMargin();
        }

        public void Serialize(DocumentFormat.OpenXml.OpenXmlElement element)
        {
            // RowSpan above zero marks the first cell of a vertical merge (Restart); VerticalMerge
            // alone marks a cell below it (Continue); if both are set, RowSpan wins and the cell
            // restarts the merge.
            if (RowSpan > 0 || VerticalMerge)
            {
                _verticalMerge = new VerticalMerge() { Val = RowSpan > 0 ? MergedCellValues.Restart : MergedCellValues.Continue };
            }

            // Properties are appended in the order the WordprocessingML cell-properties schema
            // lists them: width, vertical merge, borders, shading, margins, vertical alignment;
            // reordering these calls can give a file that does not validate.
            if (_cellWidth != null)
            {
                _cellWidth.Serialize(_cellProperties);
            }

            if (_verticalMerge != null)
            {
                _cellProperties.Append(_verticalMerge);
            }

            if (_cellBorders != null)
            {
                _cellBorders.Serialize(_cellProperties);
            }

            if (_cellColor != null)
            {
                _cellColor.Serialize(_cellProperties);
            }

            if (_cellMargin != null)
            {
                _cellMargin.Serialize(_cellProperties);
            }

            if (_verticalMerge != null)
            {
                // Merged cells are centered vertically; unmerged cells get no alignment element.
                TableCellVerticalAlignment verticalAlignment = new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center };

                _cellProperties.Append(verticalAlignment);
            }

            if (_cellProperties != null)
            {
                _cell.TableCellProperties = _cellProperties;
            }

            // The target is normally the TableRow of the owning OpenXmlRow.
            element.Append(_cell);
        }

        /// <summary>
        /// A WordprocessingML cell must contain at least one block element such as a paragraph, so
        /// callers add one through here.
        /// </summary>
        public void AddObject(DocumentFormat.OpenXml.OpenXmlElement element)
        {
            _cell.Append(element);
        }
    }
}
