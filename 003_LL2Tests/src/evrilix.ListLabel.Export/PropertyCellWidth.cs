/*
 * Writes a cell's width, held in millimeters, as a WordprocessingML cell-width element converted
 * to dxa through UnitConverter.MillimeterToDxa.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export
{
    public sealed class PropertyCellWidth : IOpenXmlObject
    {
        private Double _cellWidth;

        public Double CellWidth
        {
            get { return _cellWidth; }
            set { _cellWidth = value; }
        }

        public UInt32 PageNumber { get; set; }

        public PropertyCellWidth()
        { }

        public void Serialize(DocumentFormat.OpenXml.OpenXmlElement element)
        {
            // A width of 0 is written as type auto with width 0; any other value is rounded to
            // whole dxa, ties to even, and typed dxa.
            TableCellWidth cellWidth = new TableCellWidth()
            {
                Type = (_cellWidth == 0 ? TableWidthUnitValues.Auto : TableWidthUnitValues.Dxa),
                Width = ((StringValue)(Math.Round(UnitConverter.MillimeterToDxa(_cellWidth)).ToString().Replace(',', '.')))
            };

            element.Append(cellWidth);
        }
    }
}
