using System;
using System.Collections.Generic;
using evrilix.ListLabel.Export.PowerPoint.Properties;
using DocumentFormat.OpenXml;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Represents a helper class for rendering a cell.
    /// </summary>
    public class PowerPointCell : IPowerPointObject
    {
        private Drawing.TableCell _cell;
        private Drawing.TableCellProperties _cellProperties;
        private PowerPointPropertyBorder _border;
        private Boolean _addedImage;
        private Drawing.BlipFill _image;
        private List<OpenXmlElement> _elementsToAdd;
        private PowerPointPropertyFill _fill;

        /// <summary>
        /// Gets the border.
        /// </summary>
        /// <value>
        /// The border.
        /// </value>
        public PowerPointPropertyBorder Border
        {
            get { return _border; }
        }

        /// <summary>
        /// Gets or sets the grid span.
        /// </summary>
        /// <value>
        /// The grid span.
        /// </value>
        public Int32 GridSpan { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [horizontal merge].
        /// </summary>
        /// <value>
        /// <c>true</c> if [horizontal merge]; otherwise, <c>false</c>.
        /// </value>
        public Boolean HorizontalMerge { get; set; }

        /// <summary>
        /// Gets or sets the row span.
        /// </summary>
        /// <value>
        /// The row span.
        /// </value>
        public Int32 RowSpan { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [vertical merge].
        /// </summary>
        /// <value>
        /// <c>true</c> if [vertical merge]; otherwise, <c>false</c>.
        /// </value>
        public Boolean VerticalMerge { get; set; }

        /// <summary>
        /// Gets the table cell properties.
        /// </summary>
        /// <value>
        /// The cell properties.
        /// </value>
        public Drawing.TableCellProperties Properties
        {
            get { return _cellProperties; }
        }

        /// <summary>
        /// Gets the fill.
        /// </summary>
        /// <value>
        /// The fill.
        /// </value>
        public PowerPointPropertyFill Fill
        {
            get { return _fill; }
        }

        /// <summary>
        /// Gets or sets the left margin.
        /// </summary>
        /// <value>
        /// The left margin.
        /// </value>
        public Int32 LeftMargin { get; set; }

        /// <summary>
        /// Gets or sets the right margin.
        /// </summary>
        /// <value>
        /// The right margin.
        /// </value>
        public Int32 RightMargin { get; set; }

        /// <summary>
        /// Gets or sets the top margin.
        /// </summary>
        /// <value>
        /// The top margin.
        /// </value>
        public Int32 TopMargin { get; set; }

        /// <summary>
        /// Gets or sets the bottom margin.
        /// </summary>
        /// <value>
        /// The bottom margin.
        /// </value>
        public Int32 BottomMargin { get; set; }

        /// <summary>
        /// Gets or sets the width of the cell.
        /// </summary>
        /// <value>
        /// The width of the cell.
        /// </value>
        public double Width { get; set; }

        /// <summary>
        /// Gets or sets the height of the cell.
        /// </summary>
        /// <value>
        /// The height of the cell.
        /// </value>
        public double Height { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointCell"/> class.
        /// </summary>
        public PowerPointCell()
        {
            _cell = new Drawing.TableCell();
            _cellProperties = new Drawing.TableCellProperties() { LeftMargin = 0, RightMargin = 0, TopMargin = 0, BottomMargin = 0 };
            _border = new PowerPointPropertyBorder(HexColor.Black, 0);
            GridSpan = 0;
            HorizontalMerge = false;
            _elementsToAdd = new List<OpenXmlElement>();
            _fill = new PowerPointPropertyFill();
            LeftMargin = 0;
            RightMargin = 0;
            TopMargin = 0;
            BottomMargin = 0;
        }

        /// <summary>
        /// Serialize the cell to a OpenXml structure.
        /// </summary>
        /// <returns>The serialized cell.</returns>
        public DocumentFormat.OpenXml.OpenXmlElement Serialize()
        {
            _border.Serialize(_cellProperties);
            if (!_addedImage)
            {
                if (_fill.Initialized)
                {
                    _cellProperties.Append(_fill.CreateFill(FillTypeValues.Solid));
                }
            }
            else
            {
                _cellProperties.Append(_image);
            }

            if (this.GridSpan > 0)
            {
                _cell.GridSpan = this.GridSpan;
            }

            if (this.HorizontalMerge)
            {
                _cell.HorizontalMerge = true;
            }

            if (this.RowSpan > 0)
            {
                _cell.RowSpan = this.RowSpan;
            }

            if (this.VerticalMerge)
            {
                _cell.VerticalMerge = true;
            }

            if (this.LeftMargin > 0)
            {
                _cellProperties.LeftMargin = this.LeftMargin;
            }
            if (this.RightMargin > 0)
            {
                _cellProperties.RightMargin = this.RightMargin;
            }
            if (this.TopMargin > 0)
            {
                _cellProperties.TopMargin = this.TopMargin;
            }
            if (this.BottomMargin > 0)
            {
                _cellProperties.BottomMargin = this.BottomMargin;
            }

            foreach (OpenXmlElement element in _elementsToAdd)
            {
                _cell.Append(element);
            }

            _cell.Append(_cellProperties);
            return _cell;
        }

        /// <summary>
        /// Adds a custom object to the cell.
        /// </summary>
        /// <param name="element">The element.</param>
        public void AddObjectToCell(OpenXmlElement element)
        {
            _elementsToAdd.Add(element);
        }

        /// <summary>
        /// Adds a image to the cell.
        /// </summary>
        /// <param name="element">The element.</param>
        public void AddImageToCell(Drawing.BlipFill element)
        {
            _addedImage = true;
            _image = element;
        }
    }
}
