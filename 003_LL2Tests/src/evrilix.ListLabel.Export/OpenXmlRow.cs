/*
 * Collects OpenXmlCell objects for one table row and writes them, with an optional height, into a
 * WordprocessingML TableRow. AddCell creates each cell and keeps it in call order; Serialize
 * appends the row properties first and then every cell in that order, before attaching the row to
 * the table element it receives.
 */
using DocumentFormat.OpenXml;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace evrilix.ListLabel.Export
{
    public sealed class OpenXmlRow : IOpenXmlObject
    {
        private DocumentFormat.OpenXml.Wordprocessing.TableRow _row;
        private Collection<OpenXmlCell> _cells;

        public Double RowHeight { get; set; }
        public UInt32 PageNumber { get; set; }
        public DocumentFormat.OpenXml.Wordprocessing.HeightRuleValues HeightRuleValues { get; set; }

        public OpenXmlRow()
        {
            RowHeight = 0.0;
            _row = new DocumentFormat.OpenXml.Wordprocessing.TableRow();
            _cells = new Collection<OpenXmlCell>();
            HeightRuleValues = DocumentFormat.OpenXml.Wordprocessing.HeightRuleValues.AtLeast;
        }

        public void Serialize(OpenXmlElement element)
        {
            // A height of zero or less writes no row properties, leaving the height to the
            // content; HeightRuleValues then has no effect.
            if (RowHeight > 0.0)
            {
                DocumentFormat.OpenXml.Wordprocessing.TableRowProperties rowProperties = new DocumentFormat.OpenXml.Wordprocessing.TableRowProperties();
                // RowHeight is written without unit conversion and rounded by Convert.ToUInt32 to
                // the nearest integer with ties to even: 283.5 gives 284, 282.5 gives 282.
                DocumentFormat.OpenXml.Wordprocessing.TableRowHeight rowHeight = new DocumentFormat.OpenXml.Wordprocessing.TableRowHeight()
                {
                    Val = DocumentFormat.OpenXml.UInt32Value.FromUInt32(Convert.ToUInt32(RowHeight)),
                    HeightType = HeightRuleValues
                };

                rowProperties.Append(rowHeight);
                // Row properties must come before the cells in a row, so they are appended ahead
                // of the cell loop.
                _row.Append(rowProperties);
            }

            // add all cells
            foreach (OpenXmlCell tableCell in _cells)
            {
                tableCell.Serialize(_row);
            }

            element.Append(_row);
        }

        public OpenXmlCell AddCell()
        {
            OpenXmlCell cell = new OpenXmlCell();

            _cells.Add(cell);

            return cell;
        }
    }
}
