/*
 * Holds the style of one table-cell edge and turns four of them into a WordprocessingML
 * cell-borders element. OpenXmlTableCellBorders starts all four sides as separate Border objects
 * with the same color, type and size, so each side can later be changed alone through its
 * property. Serialize reads the four sides when it is called, builds a new TableCellBorders and
 * appends it to the element passed in, which OpenXmlCell passes as its cell properties.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export
{
    public class Border
    {
        private HexColor _borderColor;
        private BorderValues _borderType = BorderValues.None;
        /// <summary>
        /// Written to the border's Size attribute without conversion, so it must already be in
        /// eighths of a point as WordprocessingML border sizes are; OpenXmlCell uses 1.
        /// </summary>
        private UInt32 _size;

        public HexColor Color
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        public BorderValues Type
        {
            get { return _borderType; }
            set { _borderType = value; }
        }

        public UInt32 Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public Border(HexColor borderColor, BorderValues borderType, UInt32 size)
        {
            _borderColor = borderColor;
            _borderType = borderType;
            _size = size;
        }
    }

    public sealed class OpenXmlTableCellBorders : IOpenXmlObject
    {
        private TableCellBorders _tableCellBorders;
        private Border _borderLeft;
        private Border _borderBottom;
        private Border _borderRight;
        private Border _borderTop;

        public Border BorderLeft
        {
            get { return _borderLeft; }
            set { _borderLeft = value; }
        }

        public Border BorderRight
        {
            get { return _borderRight; }
            set { _borderRight = value; }
        }

        public Border BorderTop
        {
            get { return _borderTop; }
            set { _borderTop = value; }
        }

        public Border BorderBottom
        {
            get { return _borderBottom; }
            set { _borderBottom = value; }
        }

        public UInt32 PageNumber { get; set; }

        /// <summary>
        /// Four separate Border objects are created, but they share the one HexColor passed in, so
        /// calling Set on that color recolors every side at once.
        /// </summary>
        public OpenXmlTableCellBorders(HexColor borderColor, BorderValues borderType, UInt32 size)
        {
            // 4 default borders
            _borderLeft = new Border(borderColor, borderType, size);
            _borderBottom = new Border(borderColor, borderType, size);
            _borderRight = new Border(borderColor, borderType, size);
            _borderTop = new Border(borderColor, borderType, size);
        }

        /// <summary>
        /// Colors are written through ToString(false), as six hex digits without a leading hash;
        /// black gives 000000.
        /// </summary>
        public void Serialize(DocumentFormat.OpenXml.OpenXmlElement element)
        {
            // For the default cell borders (black, single, size 1) each side becomes val single,
            // color 000000, size 1; Convert.ToUInt32 returns the UInt32 size unchanged.
            _tableCellBorders = new TableCellBorders()
            {
                // left
                LeftBorder = new DocumentFormat.OpenXml.Wordprocessing.LeftBorder()
                {
                    Val = _borderLeft.Type,
                    Color = _borderLeft.Color.ToString(false),
                    Size = Convert.ToUInt32(_borderLeft.Size)
                },
                // right
                RightBorder = new DocumentFormat.OpenXml.Wordprocessing.RightBorder()
                {
                    Val = _borderRight.Type,
                    Color = _borderRight.Color.ToString(false),
                    Size = Convert.ToUInt32(_borderRight.Size)
                },
                // top
                TopBorder = new DocumentFormat.OpenXml.Wordprocessing.TopBorder()
                {
                    Val = _borderTop.Type,
                    Color = _borderTop.Color.ToString(false),
                    Size = Convert.ToUInt32(_borderTop.Size)
                },
                // bottom
                BottomBorder = new DocumentFormat.OpenXml.Wordprocessing.BottomBorder()
                {
                    Val = _borderBottom.Type,
                    Color = _borderBottom.Color.ToString(false),
                    Size = Convert.ToUInt32(_borderBottom.Size)
                },
            };

            // The borders become the last child of the target; in OpenXmlCell.Serialize this falls
            // after width and vertical merge and before shading and margins.
            element.Append(_tableCellBorders);
        }
    }
}
