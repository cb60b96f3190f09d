/*
 * Builds a WordprocessingML table from OpenXmlRow objects, a column grid and width settings.
 * Callers add rows through AddRow, set the column grid through SetGridList and then call
 * Serialize, which writes table properties, the grid and all rows in that order into one Table and
 * appends it to the given element. Serialize and SetGridList both append to the same Table and
 * TableGrid objects held in fields.
 */
using DocumentFormat.OpenXml;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;

namespace evrilix.ListLabel.Export
{
	public sealed class OpenXmlTable : IOpenXmlObject
	{
		private DocumentFormat.OpenXml.Wordprocessing.Table _table;
		private Collection<OpenXmlRow> _rows;
		private Int64 _rowCount;
		private DocumentFormat.OpenXml.Wordprocessing.TableProperties _tableProperties;
		private PropertyTableWidth _tableWidth;
		private DocumentFormat.OpenXml.Wordprocessing.TableGrid _tableGrid;

		public Collection<OpenXmlRow> Rows { get { return _rows; } }
		public UInt32 PageNumber { get; set; }
		public Int64 CurrentRow { get { return _rowCount; } }
		public String ReportContainerId { get; set; }

		public PropertyTableWidth TableWidth
		{
			get { return _tableWidth; }
			set { _tableWidth = value; }
		}

		public OpenXmlTable()
		{
			_table = new DocumentFormat.OpenXml.Wordprocessing.Table();
			_rows = new Collection<OpenXmlRow>();
			_tableWidth = new PropertyTableWidth();
			_tableProperties = new DocumentFormat.OpenXml.Wordprocessing.TableProperties();
			_tableGrid = new DocumentFormat.OpenXml.Wordprocessing.TableGrid();
		}

		public void Serialize(OpenXmlElement element)
		{
			// Inside a table the schema requires properties first, then the grid, then the rows,
			// which is the order of the appends below.
			if (_tableProperties != null)
			{
				_tableWidth.Serialize(_tableProperties);
				// An indentation of 0 keeps the table's left edge on the text margin.
				_tableProperties.Append(
					new DocumentFormat.OpenXml.Wordprocessing.TableIndentation() { Width = 0, Type = DocumentFormat.OpenXml.Wordprocessing.TableWidthUnitValues.Dxa });

				// Default left and right cell padding is set to 0, so only the margins each
				// OpenXmlCell writes add side padding.
				DocumentFormat.OpenXml.Wordprocessing.TableCellMarginDefault oldCellMargin = new DocumentFormat.OpenXml.Wordprocessing.TableCellMarginDefault();
				DocumentFormat.OpenXml.Wordprocessing.TableCellLeftMargin oldCellMarginLeft = new DocumentFormat.OpenXml.Wordprocessing.TableCellLeftMargin() { Width = 0, Type = DocumentFormat.OpenXml.Wordprocessing.TableWidthValues.Dxa };
				DocumentFormat.OpenXml.Wordprocessing.TableCellRightMargin oldCellMarginRight = new DocumentFormat.OpenXml.Wordprocessing.TableCellRightMargin() { Width = 0, Type = DocumentFormat.OpenXml.Wordprocessing.TableWidthValues.Dxa };

				oldCellMargin.Append(oldCellMarginLeft);
				oldCellMargin.Append(oldCellMarginRight);

				_tableProperties.Append(oldCellMargin);

				_table.Append(_tableProperties);
			}

			_table.Append(_tableGrid);

			// add all rows
			foreach (OpenXmlRow tableRow in _rows)
			{
				tableRow.Serialize(_table);
			}

			element.Append(_table);
		}

		/// <summary>
		/// Turns a list of column boundary positions into grid columns, one for each rising pair of
		/// neighbours, its width being their difference: [0, 1000, 2500] gives columns of 1000 and
		/// 1500. Values are used without unit conversion, so they must already be in twentieths of
		/// a point, and Convert.ToInt64 rounds each width.
		/// </summary>
		public void SetGridList(List<double> gridList)
		{
			List<double>.Enumerator gridListIterator = gridList.GetEnumerator();
			// Moves the enumerator onto the first value; for an empty list the loop below never
			// runs.
			gridListIterator.MoveNext();

			int gridCount = gridList.Count;
			for (int i = 0; i < gridCount; i++)
			{
				double previousValue = gridListIterator.Current;

				// Stops once the last value has served as a left edge, so n values give at most n
				// - 1 columns.
				if (!gridListIterator.MoveNext())
					break;

				double difference = gridListIterator.Current - previousValue;
				if (difference <= 0)
					difference = 100;

				// Equal or falling neighbours add no column, so repeated boundaries are skipped.
				if (gridListIterator.Current > previousValue)
				{
					var gridColumn = new DocumentFormat.OpenXml.Wordprocessing.GridColumn() { Width = Convert.ToInt64(difference).ToString() };

					_tableGrid.Append(gridColumn);
				}
			}
		}

		public OpenXmlRow AddRow()
		{
			OpenXmlRow openXmlRow = new OpenXmlRow();

			_rows.Add(openXmlRow);
			// CurrentRow counts only rows added here, not rows inserted through Rows directly.
			_rowCount = Interlocked.Increment(ref _rowCount);

			return openXmlRow;
		}
	}
}
