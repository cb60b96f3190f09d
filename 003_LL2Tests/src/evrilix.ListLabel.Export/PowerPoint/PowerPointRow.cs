using System;
using System.Collections.ObjectModel;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Represents a helper class for rendering a row.
    /// </summary>
    public class PowerPointRow : IPowerPointObject
    {
        private Drawing.TableRow _row;
        private Collection<PowerPointCell> _cells;

        /// <summary>
        /// Gets or sets the height of the row.
        /// </summary>
        /// <value>
        /// The height of the row.
        /// </value>
        public Double RowHeight { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointRow"/> class.
        /// </summary>
        public PowerPointRow()
        {
            _row = new Drawing.TableRow();
            _cells = new Collection<PowerPointCell>();
            RowHeight = 0;
        }

        /// <summary>
        /// Serialize the row to the OpenXml structure.
        /// </summary>
        /// <returns>The serialized structure.</returns>
        public DocumentFormat.OpenXml.OpenXmlElement Serialize()
        {
            foreach (PowerPointCell cell in _cells)
            {
                _row.Append(cell.Serialize());
            }
            _row.Height = Convert.ToInt64(RowHeight);
            return _row;
        }

        /// <summary>
        /// Adds a cell to the row.
        /// </summary>
        /// <returns>Returns the created cell.</returns>
        public PowerPointCell AddCell()
        {
            PowerPointCell cell = new PowerPointCell();
            _cells.Add(cell);
            return cell;
        }
    }
}
