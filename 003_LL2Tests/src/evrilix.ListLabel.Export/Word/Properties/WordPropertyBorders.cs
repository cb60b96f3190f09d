using System;
using evrilix.ListLabel.Export.Word.Properties;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word.Properties
{
    /// <summary>
    /// Defines borders for a single cell
    /// </summary>
    public sealed class WordPropertyBorders
    {
        /// <summary>
        /// All four sides are set in the constructor. AddCell then overwrites the colour, type and
        /// size of each side through the properties.
        /// </summary>
        private Border _borderLeft;
        private Border _borderBottom;
        private Border _borderRight;
        private Border _borderTop;
        /// <summary>
        /// Borders for left position
        /// </summary>
        public Border BorderLeft { get { return this._borderLeft; } set { this._borderLeft = value; } }
        /// <summary>
        /// Borders for right position
        /// </summary>
        public Border BorderRight { get { return this._borderRight; } set { this._borderRight = value; } }
        /// <summary>
        /// Borders for top position
        /// </summary>
        public Border BorderTop { get { return this._borderTop; } set { this._borderTop = value; } }
        /// <summary>
        /// Borders for bottom position
        /// </summary>
        public Border BorderBottom { get { return this._borderBottom; } set { this._borderBottom = value; } }
        /// <summary>
        /// PageNumber
        /// </summary>
        public UInt32 PageNumber { get; set; }

        private TableCellBorders _tableCellBorders;

        /// <summary>
        /// Do we have non zero borders in the y direction
        /// </summary>
        public bool AnyYBorderSet()
        {
            // Size is unsigned, so "> 0" and "!= 0" both mean nonzero. Only the top and bottom
            // sides count here.
            return this._borderTop.Size > 0 || this._borderBottom.Size != 0;
        }

        /// <summary>
        /// Gets the thickest border in the Y direction
        /// </summary>
        public UInt32 GetHighestYBorder()
        {
            // On a tie the bottom size is returned, which equals the top one. The result is the
            // larger size in eighths of a point.
            if (this._borderTop.Size > this._borderBottom.Size)
            {
                return this._borderTop.Size;
            }
            return this._borderBottom.Size;
        }

        /// <summary>
        /// Do we have non zero borders in the x direction
        /// </summary>
        public bool AnyXBorderSet()
        {
            // Only the left and right sides count. AddCell uses this to decide whether to shrink
            // the cell width.
            return this._borderLeft.Size > 0 || this._borderRight.Size != 0;
        }

        /// <summary>
        /// Gets the thickest border in the X direction
        /// </summary>
        public uint GetHighestXBorder()
        {
            if (this._borderLeft.Size > this._borderRight.Size)
            {
                return this._borderLeft.Size;
            }
            return this._borderRight.Size;
        }

        /// <summary>
        /// Contructor to create a default border set
        /// </summary>
        public WordPropertyBorders(HexColor borderColor, BorderValues borderType, UInt32 size)
        {
            // Each side gets its own Border, so changing one side leaves the others alone.
            this._borderLeft = new Border(borderColor, borderType, size);
            this._borderBottom = new Border(borderColor, borderType, size);
            this._borderRight = new Border(borderColor, borderType, size);
            this._borderTop = new Border(borderColor, borderType, size);
        }

        /// <summary>
        /// Serialization of borders
        /// </summary>
        public OpenXmlElement Serialize()
        {
            // Builds a fresh TableCellBorders on every call and keeps the latest one in
            // _tableCellBorders. Size goes out unchanged as w:sz, in eighths of a point, so 8 is a
            // 1 pt line.
            this._tableCellBorders = new TableCellBorders()
            {
                LeftBorder = new LeftBorder() { Val = this._borderLeft.Type, Color = this._borderLeft.Color.ToString(false), Size = this._borderLeft.Size },
                RightBorder = new RightBorder() { Val = this._borderRight.Type, Color = this._borderRight.Color.ToString(false), Size = this._borderRight.Size },
                TopBorder = new TopBorder() { Val = this._borderTop.Type, Color = this._borderTop.Color.ToString(false), Size = this._borderTop.Size },
                BottomBorder = new BottomBorder() { Val = this._borderBottom.Type, Color = this._borderBottom.Color.ToString(false), Size = this._borderBottom.Size }
            };

            return this._tableCellBorders;
        }
    }
}
