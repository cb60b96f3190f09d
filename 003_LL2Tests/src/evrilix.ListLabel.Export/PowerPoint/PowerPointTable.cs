/*
 * Assembles a DrawingML table wrapped in a PresentationML graphic frame. Callers add rows with
 * AddRow and cells with PowerPointRow.AddCell, and set column widths with SetGridList. Serialize
 * then emits the table properties with a fixed style id, followed by the grid and each row's own
 * serialized output in insertion order. The frame's location comes from Position. Serialize
 * appends into table, grid and properties elements held in fields, so calling it twice adds their
 * children a second time.
 */
using System;
using evrilix.ListLabel.Export.PowerPoint.Properties;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.PowerPoint
{
    /// <summary>
    /// Represents a helper class for rendering a table.
    /// </summary>
    public class PowerPointTable : IPowerPointObject
    {
        private Drawing.Table _table;
        private Collection<PowerPointRow> _rows;
        /// <summary>
        /// Counts AddRow calls and backs CurrentRow.
        /// </summary>
        private long _rowCount;
        private Drawing.TableProperties _tableProperties;
        private PowerPointPropertyPosition _position;

        private Dictionary<int, double> _columnWidth;
        /// <summary>
        /// Filled only by SetGridList. It keeps its contents across calls, so calling SetGridList
        /// twice appends more columns.
        /// </summary>
        private Drawing.TableGrid _tableGrid;

        /// <summary>
        /// Gets the rows.
        /// </summary>
        public Collection<PowerPointRow> Rows
        {
            get { return _rows; }
        }

        /// <summary>
        /// Gets the current row.
        /// </summary>
        public long CurrentRow
        {
            get
            {
                // Equals the number of rows added so far, for example 3 after three AddRow calls.
                return _rowCount;
            }
        }

        /// <summary>
        /// Gets the position.
        /// </summary>
        /// <value>
        /// The position.
        /// </value>
        public PowerPointPropertyPosition Position
        {
            get { return _position; }
        }

        /// <summary>
        /// Gets the column width.
        /// </summary>
        public Dictionary<int, double> ColumnWidth
        {
            get { return _columnWidth; }
        }
       
        /// <summary>
        /// Initializes a new instance of the <see cref="PowerPointTable"/> class.
        /// </summary>
        public PowerPointTable()
        {
            _table = new Drawing.Table();
            _rows = new Collection<PowerPointRow>();


            _tableProperties = new Drawing.TableProperties();
            _position = new PowerPointPropertyPosition();
            _columnWidth = new Dictionary<int, double>();
            _tableGrid = new Drawing.TableGrid();
        }
        
        /// <summary>
        /// Serialize the table to the OpenXml structure of PowerPoint
        /// </summary>
        /// <returns></returns>
        public OpenXmlElement Serialize()
        {
            GraphicFrame graphicFrame = null;

            graphicFrame = new GraphicFrame();
            graphicFrame.Append(GenerateNonVisualGraphicFrameProperties());
            // The position comes right after the non-visual properties, matching the graphic
            // frame's child order.
            graphicFrame.Append(_position.PresentationSerialize());
         
            Drawing.Graphic graphic = new Drawing.Graphic();
            // This is the standard DrawingML table URI, which marks the graphic data as holding a
            // table element.
            Drawing.GraphicData graphicData = new Drawing.GraphicData() { Uri = "http://schemas.openxmlformats.org/drawingml/2006/table" };
            
            if(_tableProperties!=null)
            {
                Drawing.TableStyleId tableStyleId = new Drawing.TableStyleId
                {
                    Text = "{2D5ABB26-0587-4C30-8999-92F81FD0307C}"
                };
                _tableProperties.Append(tableStyleId);
                // Properties come first, then the grid, then the rows, because the table schema
                // requires this order.
                _table.Append(_tableProperties);
            }
            _table.Append(_tableGrid);
            
            foreach (PowerPointRow row in _rows)
            {
                // Each row serializes its own cells and height, and rows appear in the order
                // AddRow created them.
                _table.Append(row.Serialize());
            }

            graphicData.Append(_table);
            graphic.Append(graphicData);
            graphicFrame.Append(graphic);
              
            return graphicFrame;
        }

        /// <summary>
        /// Sets the grid list.
        /// </summary>
        /// <param name="gridList">The grid list.</param>
        public void SetGridList(List<double> gridList)
        {
            // The values are treated as ascending column boundary positions, and each column width
            // is the gap between two neighbouring values.
            var enumerator = gridList.GetEnumerator();
            // The enumerator advances to the first value before the loop, so Current already holds
            // a previous boundary.
            enumerator.MoveNext();
            int gridCount = gridList.Count;
            for (int i = 0; i < gridCount; i++)
            {
                double previousValue = enumerator.Current;
                // The loop stops when there is no next value, so n positions yield at most n-1
                // columns.
                bool success = enumerator.MoveNext();
                if (!success)
                {
                    break;
                }
                double nextValue = enumerator.Current;
               
                // Pairs that do not increase add no column. Example: [0, 100, 100, 250] gives
                // widths 100 and 150, and the zero gap between the two 100s is skipped.
                if (nextValue > previousValue)
                {
                    Drawing.GridColumn columnDef = new Drawing.GridColumn() { Width = Convert.ToInt64(nextValue - previousValue)};
                    _tableGrid.Append(columnDef);   
                }
            }
        }

        /// <summary>
        /// Generates the non visual graphic frame properties.
        /// </summary>
        /// <returns>Returns a OpenXml structure.</returns>
        private NonVisualGraphicFrameProperties GenerateNonVisualGraphicFrameProperties()
        {
            NonVisualGraphicFrameProperties nonVisualGraphicFrameProperties = new NonVisualGraphicFrameProperties();
            NonVisualDrawingProperties nonVisualDrawingProperties = new NonVisualDrawingProperties() { Id = 3U, Name = "Table 2" };

            NonVisualGraphicFrameDrawingProperties nonVisualGraphicFrameDrawingProperties = new NonVisualGraphicFrameDrawingProperties();
            // NoGrouping stops the frame from being grouped with other shapes in an editor.
            Drawing.GraphicFrameLocks graphicFrameLocks = new Drawing.GraphicFrameLocks() { NoGrouping = true };

            nonVisualGraphicFrameDrawingProperties.Append(graphicFrameLocks);

            ApplicationNonVisualDrawingProperties applicationNonVisualDrawingProperties = new ApplicationNonVisualDrawingProperties();

            ApplicationNonVisualDrawingPropertiesExtensionList applicationNonVisualDrawingPropertiesExtensionList = new ApplicationNonVisualDrawingPropertiesExtensionList();
            ApplicationNonVisualDrawingPropertiesExtension applicationNonVisualDrawingPropertiesExtension = new ApplicationNonVisualDrawingPropertiesExtension() { Uri = "{D42A27DB-BD31-4B8C-83A1-F6EECF244321}" };
            DocumentFormat.OpenXml.Office2010.PowerPoint.ModificationId modificationId = new DocumentFormat.OpenXml.Office2010.PowerPoint.ModificationId() { Val = 850871827U };

            applicationNonVisualDrawingPropertiesExtension.Append(modificationId);
            applicationNonVisualDrawingPropertiesExtensionList.Append(applicationNonVisualDrawingPropertiesExtension);
            applicationNonVisualDrawingProperties.Append(applicationNonVisualDrawingPropertiesExtensionList);

            nonVisualGraphicFrameProperties.Append(nonVisualDrawingProperties);
            nonVisualGraphicFrameProperties.Append(nonVisualGraphicFrameDrawingProperties);
            nonVisualGraphicFrameProperties.Append(applicationNonVisualDrawingProperties);
            return nonVisualGraphicFrameProperties;
        }

        /// <summary>
        /// Adds a new row to the list.
        /// </summary>
        /// <returns>Returns the created row.</returns>
        public PowerPointRow AddRow()
        {
            PowerPointRow myRow = new PowerPointRow();
            _rows.Add(myRow);
            // Interlocked.Increment returns the new value, so _rowCount ends up exactly one higher
            // per call.
            _rowCount = System.Threading.Interlocked.Increment(ref _rowCount);
            return myRow;
        }
    }
}
