/*
 * Holds border colors and a border width and type for the four sides of a VML-wrapped object, and
 * builds the matching VML wordprocessing border elements. PropertyBorderColor keeps one HexColor
 * reference per side; VmlBorder keeps one width and type for all sides and hands out left, bottom,
 * right and top elements built from them. Each getter creates a new element on every call, so the
 * results can be attached to different parents, since an Open XML element has only one parent at a
 * time.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Vml.Wordprocessing;

namespace evrilix.ListLabel.Export
{
    public sealed class PropertyBorderColor
    {
        private HexColor _borderLeftColor;
        private HexColor _borderBottomColor;
        private HexColor _borderRightColor;
        private HexColor _borderTopColor;

        /// <summary>
        /// Stores the references as given; the colors are not copied.
        /// </summary>
        public PropertyBorderColor(HexColor leftBorderColor, HexColor bottomBorderColor, HexColor rightBorderColor, HexColor topBorderColor)
        {
            _borderLeftColor = leftBorderColor;
            _borderBottomColor = bottomBorderColor;
            _borderRightColor = rightBorderColor;
            _borderTopColor = topBorderColor;
        }

        /// <summary>
        /// All four sides share one HexColor instance, so changing it with HexColor.Set recolors
        /// every side at once.
        /// </summary>
        public PropertyBorderColor(HexColor borderColorAll)
            : this(borderColorAll, borderColorAll, borderColorAll, borderColorAll)
        { }

        public void Set(HexColor color)
        {
            // Afterwards the four sides again share the single instance passed in.
            _borderLeftColor = _borderBottomColor = _borderRightColor = _borderTopColor = color;
        }

        public HexColor BorderLeftColor
        {
            get { return _borderLeftColor; }
        }

        public HexColor BorderBottomColor
        {
            get { return _borderBottomColor; }
        }

        public HexColor BorderRightColor
        {
            get { return _borderRightColor; }
        }

        public HexColor BorderTopColor
        {
            get { return _borderTopColor; }
        }
    }

    /// <summary>
    /// Unlike PropertyBorderColor, its width and type apply equally to every side.
    /// </summary>
    public sealed class VmlBorder
    {
        private Int32 _borderWidth;
        private DocumentFormat.OpenXml.Vml.Wordprocessing.BorderValues _borderType;

        /// <summary>
        /// Defaults to width 1 and a single line.
        /// </summary>
        public VmlBorder()
            : this(1, DocumentFormat.OpenXml.Vml.Wordprocessing.BorderValues.Single)
        { }

        public VmlBorder(Int32 borderWidth)
            : this(borderWidth, DocumentFormat.OpenXml.Vml.Wordprocessing.BorderValues.Single)
        { }

        public VmlBorder(Int32 borderWidth, DocumentFormat.OpenXml.Vml.Wordprocessing.BorderValues borderType)
        {
            _borderWidth = borderWidth;
            _borderType = borderType;
        }

        public void Set(Int32 borderWidth)
        {
            // Resets the type to a single line as well as changing the width.
            Set(borderWidth, DocumentFormat.OpenXml.Vml.Wordprocessing.BorderValues.Single);
        }

        public void Set(Int32 borderWidth, DocumentFormat.OpenXml.Vml.Wordprocessing.BorderValues borderType)
        {
            _borderWidth = borderWidth;
            _borderType = borderType;
        }

        public DocumentFormat.OpenXml.Vml.Wordprocessing.LeftBorder GetLeftBorder()
        {
            // Reads the current width and type at call time, so a later Set affects only elements
            // built after it.
            return GetLeftBorder(_borderWidth, _borderType);
        }

        /// <summary>
        /// The static form builds a border without a VmlBorder; each instance getter delegates to
        /// its static counterpart.
        /// </summary>
        public static DocumentFormat.OpenXml.Vml.Wordprocessing.LeftBorder GetLeftBorder(Int32 borderWidth, DocumentFormat.OpenXml.Vml.Wordprocessing.BorderValues borderType)
        {
            // The width is cast to IntegerValue and written as given, with no unit conversion.
            DocumentFormat.OpenXml.Vml.Wordprocessing.LeftBorder leftBorder = new DocumentFormat.OpenXml.Vml.Wordprocessing.LeftBorder() { Type = borderType, Width = (DocumentFormat.OpenXml.IntegerValue)borderWidth };
            return leftBorder;
        }

        public DocumentFormat.OpenXml.Vml.Wordprocessing.BottomBorder GetBottomBorder()
        {
            return GetBottomBorder(_borderWidth, _borderType);
        }

        public static DocumentFormat.OpenXml.Vml.Wordprocessing.BottomBorder GetBottomBorder(Int32 borderWidth, DocumentFormat.OpenXml.Vml.Wordprocessing.BorderValues borderType)
        {
            DocumentFormat.OpenXml.Vml.Wordprocessing.BottomBorder bottomBorder = new DocumentFormat.OpenXml.Vml.Wordprocessing.BottomBorder() { Type = borderType, Width = (DocumentFormat.OpenXml.IntegerValue)borderWidth };
            return bottomBorder;
        }

        public DocumentFormat.OpenXml.Vml.Wordprocessing.RightBorder GetRightBorder()
        {
            return GetRightBorder(_borderWidth, _borderType);
        }

        public static DocumentFormat.OpenXml.Vml.Wordprocessing.RightBorder GetRightBorder(Int32 borderWidth, DocumentFormat.OpenXml.Vml.Wordprocessing.BorderValues borderType)
        {
            DocumentFormat.OpenXml.Vml.Wordprocessing.RightBorder rightBorder = new DocumentFormat.OpenXml.Vml.Wordprocessing.RightBorder() { Type = borderType, Width = (DocumentFormat.OpenXml.IntegerValue)borderWidth };
            return rightBorder;
        }

        public DocumentFormat.OpenXml.Vml.Wordprocessing.TopBorder GetTopBorder()
        {
            return GetTopBorder(_borderWidth, _borderType);
        }

        public static DocumentFormat.OpenXml.Vml.Wordprocessing.TopBorder GetTopBorder(Int32 borderWidth, DocumentFormat.OpenXml.Vml.Wordprocessing.BorderValues borderType)
        {
            DocumentFormat.OpenXml.Vml.Wordprocessing.TopBorder topBorder = new DocumentFormat.OpenXml.Vml.Wordprocessing.TopBorder() { Type = borderType, Width = (DocumentFormat.OpenXml.IntegerValue)borderWidth };
            return topBorder;
        }
    }
}
