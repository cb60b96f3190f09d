/*
 * Holds an element's page position and size in millimeters, plus a rotation, and renders them as a
 * VML style string with absolute, page-relative positioning. The lengths are converted to points
 * only when the string is built, using UnitConverter.MillimeterToPoint (division by 0.3527). The
 * rotation is written out without conversion.
 */
using System;

namespace evrilix.ListLabel.Export
{
    public sealed class PropertyPosition
    {
        #region Constructors

        public PropertyPosition() :
            this(0, 0, 0, 0, 0)
        {
        }

        public PropertyPosition(double left, double top, double width, double height)
            : this(left, top, width, height, 0)
        {
        }

        public PropertyPosition(double left, double top, double width, double height, double rotation)
        {
            _left = left;
            _top = top;
            _width = width;
            _height = height;
            _rotation = rotation;
        }

        #endregion Constructors

        #region Variables

        /// <summary>
        /// Stored in millimeters. The fields are internal, so other types in the assembly can read
        /// or change them directly, bypassing Set.
        /// </summary>
        internal double _left;
        internal double _top;
        internal double _width;
        internal double _height;
        internal double _rotation;

        #endregion Variables

        #region Methods

        public double GetWidth()
        {
            return _width;
        }

        public double GetHeight()
        {
            return _height;
        }

        public string GetPositionAsString()
        {
            return GetPositionAsString(_left, _top, _width, _height, _rotation);
        }

        public void Set(double left, double top, double width, double height)
        {
            // Replaces position and size but keeps the current rotation.
            Set(left, top, width, height, _rotation);
        }
        public void Set(double left, double top, double width, double height, double rotation)
        {
            this._left = left;
            this._top = top;
            this._width = width;
            this._height = height;
            this._rotation = rotation;
        }

        public static string GetPositionAsString(double left, double top, double width, double height, double rotation)
        {
            // double.ToString follows the current culture, so commas are replaced with dots. For
            // example, 10 mm becomes 10 / 0.3527 ≈ 28.35 pt, which a culture using a decimal comma
            // would otherwise print as 28,35.
            return String.Format("position:absolute;margin-left:{0} pt;margin-top:{1} pt;width:{2} pt;height:{3} pt;rotation:{4};mso-position-horizontal:absolute;mso-position-horizontal-relative:page;mso-position-vertical:absolute;mso-position-vertical-relative:page", UnitConverter.MillimeterToPoint(left).ToString().Replace(',', '.'), UnitConverter.MillimeterToPoint(top).ToString().Replace(',', '.'), UnitConverter.MillimeterToPoint(width).ToString().Replace(',', '.'), UnitConverter.MillimeterToPoint(height).ToString().Replace(',', '.'), rotation.ToString().Replace(',', '.'));
        }

        #endregion Methods
    }
}
