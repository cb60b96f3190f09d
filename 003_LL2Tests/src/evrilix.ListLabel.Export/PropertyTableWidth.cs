using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export
{
    public sealed class PropertyTableWidth : IOpenXmlObject
    {
        private Double _tableWidth;

        public Double TableWidth
        {
            get { return _tableWidth; }
            set { _tableWidth = value; }
        }

        public UInt32 PageNumber { get; set; }

        public PropertyTableWidth()
        { }

        /// <summary>
        /// Rounds to whole dxa, e.g. 100 mm → 5670.
        /// </summary>
        public void Serialize(DocumentFormat.OpenXml.OpenXmlElement element)
        {
            // At this point, an explicit width of 0 is assumed to mean automatic width (and the other way round, of course)
            // For further possiblities just set the respectiv TableWidthUnitValue (e.g. TableWidthUnitValues.Percentage for percentage width)
            // This is also valid for width parameters in PropertyCellWidth
            TableWidth tableWidth = new TableWidth()
            {
                Type = (_tableWidth == 0 ? TableWidthUnitValues.Auto : TableWidthUnitValues.Dxa),
                Width = ((StringValue)(Math.Round(UnitConverter.MillimeterToDxa(_tableWidth)).ToString().Replace(',', '.')))
            };

            element.Append(tableWidth);
        }
    }
}
