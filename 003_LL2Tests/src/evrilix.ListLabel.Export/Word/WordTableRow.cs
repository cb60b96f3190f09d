using System;
using evrilix.ListLabel.Export.Word.Properties;
using System.Collections.ObjectModel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word
{
    /// <summary>
    /// Builds one Open XML table row from its cells. The row element is created once and filled
    /// only on the first Serialize call.
    /// </summary>
    public class WordTableRow : IWordProperty
    {
        /// <summary>
        /// TableRow object
        /// </summary>
        private TableRow _row;
        /// <summary>
        /// Collection of WordTableCell objects
        /// </summary>
        private Collection<WordTableCell> _cells;
        /// <summary>
        /// Correct the double Row error
        /// </summary>
        private bool _rowWritten;

        /// <summary>
        /// Row height
        /// </summary>
        public double RowHeight { get; set; }
        /// <summary>
        /// Setting row height from
        /// </summary>
        public HeightRuleValues HeightRuleValues { get; set; }
        /// <summary>
        /// New WordTableRow object and initializes its collection of cells
        /// </summary>
        public WordTableRow()
        {
            this.RowHeight = 0;
            this._row = new TableRow();
            this._cells = new Collection<WordTableCell>();
            // AtLeast lets the row grow taller than RowHeight when its content needs more room.
            HeightRuleValues = HeightRuleValues.AtLeast;
            this._rowWritten = false;
        }

        /// <summary>
        /// Adds a cell object to the row and gets this object
        /// </summary>
        public WordTableCell AddCell()
        {
            WordTableCell cell = new WordTableCell(this);
            this._cells.Add(cell);
            return cell;
        }

        /// <summary>
        /// Serializes a row and all its objects
        /// </summary>
        public OpenXmlElement Serialize()
        {
            // A second call returns null, because appending the height and cells again would
            // duplicate them inside the same TableRow.
            if (!this._rowWritten)
            {
                // A height of zero or less writes no TableRowProperties, so the row keeps its
                // default height.
                if(this.RowHeight > 0)
                { 
                    TableRowProperties rowProps = new TableRowProperties();
                    // TableRowHeight takes twips (1/20 point). Convert.ToUInt32 rounds to a whole
                    // twip and throws OverflowException beyond the uint range.
                    TableRowHeight rowHeight = new TableRowHeight() { Val = UInt32Value.FromUInt32(System.Convert.ToUInt32(UnitConverter.PointToTWIPS(UnitConverter.MillimeterToPoint(this.RowHeight)))), HeightType = this.HeightRuleValues };
                    rowProps.Append(rowHeight);
                    this._row.Append(rowProps);
                }
                foreach (WordTableCell cell in this._cells)
                {
                    OpenXmlElement obj = cell.Serialize();
                    // Cells whose Serialize returns null are skipped, so the row can hold fewer
                    // cells than were added.
                    if (obj != null)
                    { 
                        this._row.Append(obj);
                    }
                }
                this._rowWritten = true;
                return this._row;
            }
            else
            {
                return null;
            }
        }
    }
}
