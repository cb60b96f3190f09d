using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;

namespace evrilix.ListLabel.Export.Word
{
    public class WordTable : WordObject
    {
        /// <summary>
        /// Collection of WordTableRow objects
        /// </summary>
        private Collection<WordTableRow> _rows;
        /// <summary>
        /// Underlaying Table structure
        /// </summary>
        private Table _table;
        /// <summary>
        /// Table Properties
        /// </summary>
        private TableProperties _properties;
        /// <summary>
        /// Counter for rows
        /// </summary>
        private long _rowCount;
        /// <summary>
        /// TableWidth Class
        /// </summary>
        private PropertyTableWidth _tableWidth;
        /// <summary>
        /// TableGrid
        /// </summary>
        private TableGrid _tableGrid;
        /// <summary>
        /// Old TableGrid entry
        /// </summary>
        private TableGrid _oldTableGrid;
        /// <summary>
        /// TextBox parent
        /// </summary>
        private WordTextArea _parentTextArea;
        /// <summary>
        /// TextBoxContent
        /// </summary>
        private TextBoxContent _parentTextAreaContent;
        /// <summary>
        /// Parent Shape for textbox content
        /// </summary>
        private WordprocessingShape _parentShape;
        /// <summary>
        /// List containing cell width
        /// </summary>
        List<double> _lastGridList;

        /// <summary>
        /// Rows property, get collection of WordTableObjects
        /// </summary>
        public Collection<WordTableRow> Rows { get { return this._rows; } }
        /// <summary>
        /// Current Row property
        /// </summary>
        public long CurrentRow { get { return this._rowCount; } }
        /// <summary>
        /// TableProperties
        /// </summary>
        public TableProperties Properties { get { return this._properties; } }
        /// <summary>
        /// ReportContainerID
        /// </summary>
        public String ReportContainerId { get; set;}
        /// <summary>
        /// Accessing TableWidth element
        /// </summary>
        public PropertyTableWidth TableWidth { get { return this._tableWidth; } set { this._tableWidth = value;} }
        /// <summary>
        /// Parent of table if in textbox
        /// </summary>
        public WordTextArea ParentTextArea
        {
            get { return this._parentTextArea; }
            set { this._parentTextArea = value; }
        }
        /// <summary>
        /// The Grid has been set or is null?
        /// </summary>
        public bool GridSet { get; set;}
        public int GridListCount { get; set;}

        /// <summary>
        /// New WordTable object
        /// </summary>
        public WordTable()
        {
            this._table = new Table();
            this._rows = new Collection<WordTableRow>();
            this._properties = new TableProperties();
            this._tableWidth = new PropertyTableWidth();
            GridSet = false;
        }

        /// <summary>
        /// Adds a row to the table and gets its object
        /// </summary>
        public WordTableRow AddRow()
        {
            WordTableRow row = new WordTableRow();
            this._rows.Add(row);
            _rowCount = System.Threading.Interlocked.Increment(ref this._rowCount);
            return row;
        }

        /// <summary>
        /// Clears the Grid
        /// </summary>
        public void ClearGridList()
        {
            if(this._tableGrid != null)
            {
                this._oldTableGrid  = this._tableGrid;
            }
            this._tableGrid = new DocumentFormat.OpenXml.Wordprocessing.TableGrid();
            _lastGridList = null;
        }

        public bool IsSameGridList(List<double> gridList)
        {
            if(this._lastGridList == null)
            {
                return false;
            }
            return this._lastGridList == gridList;
        }

        /// <summary>
        /// Sets the whole Grid List
        /// </summary>
        public void SetGridList(List<double> gridList)
        {
            List<double>.Enumerator en = gridList.GetEnumerator();

            en.MoveNext();
            this.GridListCount = gridList.Count;
            for (int i = 0; i < this.GridListCount; i++)
            {
                double prevCell = en.Current;
                if (!en.MoveNext())
                {
                    break;
                }
                double curCell = en.Current;
                double width = curCell - prevCell;

                if (width <= 100) // Word has a little header on the left and right hand side of approx 100 points
                {
                    width = 100;
                }

                if (curCell > prevCell)
                {
                    var newCell = new GridColumn()
                    {
                        Width =  System.Convert.ToInt64(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(width)).ToString()
                    };

                    this._tableGrid.Append(newCell);
                }
            }
            this._lastGridList = gridList;
            GridSet = true;
        }

        /// <summary>
        /// Serializes a whole table
        /// </summary>
        public void Serialize()
        {
            if(this._parentTextAreaContent != null)
            { 
                if(_oldTableGrid != null)
                {
                    this._table = new Table();
                    this._properties = new TableProperties();
                }

                if (this._properties != null)
                {
                    if (this._properties.ChildElements.Count == 0)
                    {
                        this._properties.Append(new TableLayout() { Type = TableLayoutValues.Fixed });
                        this._properties.Append(new TableIndentation() { Width = 0, Type = TableWidthUnitValues.Dxa });
                        TableCellMarginDefault margins = new TableCellMarginDefault();
                        TableCellLeftMargin leftMargin = new TableCellLeftMargin() { Width = 0, Type = TableWidthValues.Dxa };
                        TableCellRightMargin rightMargin = new TableCellRightMargin() { Width = 0, Type = TableWidthValues.Dxa };
                        margins.Append(leftMargin);
                        margins.Append(rightMargin);
                        this._properties.Append(margins);
                        if(this._table.Contains(this._properties) ==false)
                        {
                            this._table.Append(this._properties);
                        }
                    }
                }
                if (this._table.Contains(this._tableGrid) == false)
                {
                    this._table.Append(this._tableGrid);
                }                
                double totalRowHeight = 0;
                foreach (WordTableRow tr in this._rows)
                {
                    totalRowHeight += tr.RowHeight;
                    OpenXmlElement obj = tr.Serialize();
                    if (obj != null && this._table.Contains(obj) == false)
                    {
                        this._table.Append(obj);
                    }                    
                }
                if (this._parentTextAreaContent.Contains(this._table) == false)
                {
                    this._parentTextAreaContent.Append(this._table);
                }
            }
        }

        /// <summary>
        /// Generates the shape that holds the table content
        /// </summary>
        public override OpenXmlElement GenerateObject()
        {
            Tuple<WordprocessingShape, TextBoxContent> tblShape = this._parentTextArea.GenerateTableContent();
            this._parentTextAreaContent = tblShape.Item2;
            this._parentShape = tblShape.Item1;
            return tblShape.Item1;
        }

        /// <summary>
        /// Serializes a shape without a tablecontent into an empty dummy.
        /// This is used for embedded table frames to shift all following objects down below the frame.
        /// </summary>
        public OpenXmlElement SerializeTextBox()
        {
            return this.GenerateObject();
        }
    }
}
