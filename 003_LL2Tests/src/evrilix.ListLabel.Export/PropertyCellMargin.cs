/*
 * Holds a cell's four inner margins in millimeters and writes them as a WordprocessingML
 * cell-margin element in dxa through UnitConverter.MillimeterToDxa. Margins start at 0, so a cell
 * whose margins are never set still gets all four margin elements with width 0.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export
{
    public sealed class PropertyCellMargin : IOpenXmlObject
    {
        private Double _marginLeft;
        private Double _marginBottom;
        private Double _marginRight;
        private Double _marginTop;

        public UInt32 PageNumber { get; set; }

        public PropertyCellMargin()
        { }

        /// <summary>
        /// Takes the margins in the order left, bottom, right, top, not the top-first order used
        /// when writing; left and right can only be set here.
        /// </summary>
        public void Set(Double marginLeft, Double marginBottom, Double marginRight, Double marginTop)
        {
            _marginLeft = marginLeft;
            _marginBottom = marginBottom;
            _marginRight = marginRight;
            _marginTop = marginTop;
        }

        public void Serialize(DocumentFormat.OpenXml.OpenXmlElement element)
        {
            TableCellMargin tableCellMargin = new TableCellMargin();
            // Each width is rounded with Math.Round, which rounds ties to even (56.5 gives 56),
            // then printed; the comma replacement covers cultures whose decimal separator is a
            // comma.
            TopMargin topMargin = new TopMargin() { Width = ((StringValue)(Math.Round(UnitConverter.MillimeterToDxa(_marginTop)).ToString().Replace(',', '.'))), Type = TableWidthUnitValues.Dxa };
            LeftMargin leftMargin = new LeftMargin() { Width = ((StringValue)(Math.Round(UnitConverter.MillimeterToDxa(_marginLeft)).ToString().Replace(',', '.'))), Type = TableWidthUnitValues.Dxa };
            BottomMargin bottomMargin = new BottomMargin() { Width = ((StringValue)(Math.Round(UnitConverter.MillimeterToDxa(_marginBottom)).ToString().Replace(',', '.'))), Type = TableWidthUnitValues.Dxa };
            RightMargin rightMargin = new RightMargin() { Width = ((StringValue)(Math.Round(UnitConverter.MillimeterToDxa(_marginRight)).ToString().Replace(',', '.'))), Type = TableWidthUnitValues.Dxa };

            // Top, left, bottom, right is the order the schema requires inside the cell-margin
            // element.
            tableCellMargin.Append(topMargin);
            tableCellMargin.Append(leftMargin);
            tableCellMargin.Append(bottomMargin);
            tableCellMargin.Append(rightMargin);

            element.Append(tableCellMargin);
        }

        public Double MarginTop
        {
            get { return _marginTop; }
            set { _marginTop = value; }
        }

        public Double MarginBottom
        {
            get { return _marginBottom; }
            set { _marginBottom = value; }
        }
    }
}
