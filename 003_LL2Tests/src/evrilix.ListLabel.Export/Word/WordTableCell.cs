using System;
using System.Collections.Generic;
using System.Linq;
using evrilix.ListLabel.Export.Word.Properties;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word
{
    public class WordTableCell : IWordProperty
    {
        #region Enums
        public enum MergeState
        { 
            None,
            Start,
            Continue
        }
        #endregion
        /// <summary>
        /// Property Borders of a cell
        /// </summary>
        private WordPropertyBorders _cellBorders;
        /// <summary>
        /// TableCellProperties
        /// </summary>
        private TableCellProperties _cellProperties;
        /// <summary>
        /// Property Cell Width
        /// </summary>
        private WordPropertyCellWidth _cellWidth;
        /// <summary>
        /// Property Cell Color
        /// </summary>
        private WordPropertyCellColor _cellColor;
        /// <summary>
        /// Property Cell Margin
        /// </summary>
        private WordPropertyCellMargin _cellMargin;
        /// <summary>
        /// Property Cell Vertical Alignment
        /// </summary>
        private WordPropertyCellVerticalAlignment _cellVerticalAlignment;
        /// <summary>
        /// TableCell object
        /// </summary>
        private TableCell _cell;
        /// <summary>
        /// Container for the element of this cell
        /// </summary>
        private List<OpenXmlElement> _elements;
        /// <summary>
        /// Cell has been written?
        /// </summary>
        private bool _cellWritten;
        /// <summary>
        /// Parent Row of this specific cell
        /// </summary>
        private WordTableRow _parentRow;
        /// <summary>
        /// Page Number of this specific cell
        /// </summary>
        public UInt32 PageNumber { get; set; }

        public WordPropertyBorders CellBorders
        {
            get { return this._cellBorders; }
            set { this._cellBorders = value; }
        }
        /// <summary>
        /// Cell Color
        /// </summary>
        public WordPropertyCellColor CellColor
        {
            get { return this._cellColor; }
            set { this._cellColor = value; }
        }
        /// <summary>
        /// Cell Width
        /// </summary>
        public WordPropertyCellWidth CellWidth { get { return this._cellWidth; } }
        /// <summary>
        /// Cell Margin
        /// </summary>
        public WordPropertyCellMargin CellMargin { get { return this._cellMargin; } }
        /// <summary>
        /// Cell Vertical Alignment
        /// </summary>
        public WordPropertyCellVerticalAlignment VerticalAlignment
        {
            get { return this._cellVerticalAlignment; }
            set { this._cellVerticalAlignment = value; }
        }
        /// <summary>
        /// TableCell member
        /// </summary>
        public TableCell TableCell { get { return this._cell; } set { _cell = value; } }
        /// <summary>
        /// Accessing TableCellPorperties object
        /// </summary>
        public TableCellProperties TableCellProperties { get {return this._cellProperties; } set { _cellProperties = value; } }
        /// <summary>
        /// GridSpan Value
        /// </summary>
        public int GridSpan { get; set; }
        /// <summary>
        /// RowSpan Value
        /// </summary>
        public int RowSpan { get; set; }
        /// <summary>
        /// Set Merge State
        /// </summary>
        public MergeState VerticalMerge { get; set; }
        /// <summary>
        /// Parent Row
        /// </summary>
        public WordTableRow ParentRow { get => _parentRow; private set => _parentRow = value; }

        /// <summary>
        /// Generates the cell and handles all properties
        /// </summary>
        public WordTableCell(WordTableRow parentRow)
        {
            this._cell = new TableCell();
            this._cellProperties = new TableCellProperties();
            this._cellBorders = new WordPropertyBorders(HexColor.Black, DocumentFormat.OpenXml.Wordprocessing.BorderValues.Single, 1);
            this._cellWidth = new WordPropertyCellWidth();
            this._cellColor = new WordPropertyCellColor();
            this._cellMargin = new WordPropertyCellMargin();
            this._cellVerticalAlignment = new WordPropertyCellVerticalAlignment();
            this._elements = new List<OpenXmlElement>();
            this._cellWritten = false;
            this.VerticalMerge = MergeState.None;
            this.ParentRow = parentRow;
            GridSpan = 1;
        }

        public void AddObjectToCell(OpenXmlElement element)
        {
            this._elements.Add(element);
        }
        /// <summary>
        /// Serializes the cell and its objects
        /// </summary>
        public OpenXmlElement Serialize()
        {
            if (this.GridSpan > 0 )
            {
                if(!this._cellWritten)
                { 
                    if (this._cellWidth != null)
                    {
                        this._cellProperties.Append(this._cellWidth.Serialize());
                    }

                    if (this.GridSpan > 1)
                    {
                        GridSpan gridSpan = new GridSpan() { Val = this.GridSpan };
                        this._cellProperties.Append(gridSpan);
                    }

                    if(this.VerticalMerge != MergeState.None)
                    {
                        VerticalMerge verticalMerge = new VerticalMerge();
                        if (this.VerticalMerge == MergeState.Start)
                        {
                            verticalMerge.Val = MergedCellValues.Restart;
                        }
                        this._cellProperties.Append(verticalMerge);
                    }

                    if (this._cellBorders != null)
                    {
                        this._cellProperties.Append(this._cellBorders.Serialize());
                    }

                    if (this._cellColor != null)
                    {
                        this._cellProperties.Append(this._cellColor.Serialize());
                    }
                    if (this._cellMargin != null)
                    {
                        this._cellProperties.Append(this._cellMargin.Serialize());
                    }
                    // The text direction of rotated text is set before; it belongs after the margins
                    TextDirection textDirection = this._cellProperties.TextDirection;
                    if (textDirection != null)
                    {
                        textDirection.Remove();
                        this._cellProperties.Append(textDirection);
                    }
                    if (this._cellVerticalAlignment.AlignmentValue != WordPropertyCellVerticalAlignment.AlignmentValues.Top)
                    {
                        this._cellProperties.Append(this._cellVerticalAlignment.Serialize());
                    }
                    
                    foreach (OpenXmlElement element in this._elements)
                    {
                        this._cell.Append(element);
                    }

                    if (this._cellProperties != null)
                    {
                        this._cell.TableCellProperties = this._cellProperties;
                    }
                    this._cellWritten = true;
                    return this._cell;
                }
                else
                {
                    // Dont serialize anything that has been already serialized.
                    // There is some code which calls this method multiple times
                    return null;
                }
            }
            return null;
        }
    }
}
