/*
 * Produces a TableCellWidth element from a width stored in the unit that
 * UnitConverter.MillimeterToDxa takes.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word.Properties;

public sealed class WordPropertyCellWidth
{
    private double _cellWidth;

    public double CellWidth
    {
        get => _cellWidth;
        set => _cellWidth = value;
    }

    public uint PageNumber { get; set; }

    public WordPropertyCellWidth()
    {
    }

    public OpenXmlElement Serialize()
    {
        // A width of exactly zero switches the type to Auto, and the converted zero is still
        // written as Width.
        return new TableCellWidth
        {
            Type  = _cellWidth == 0 ? TableWidthUnitValues.Auto : TableWidthUnitValues.Dxa,
            Width = StringValue.FromString(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(UnitConverter.MillimeterToDxa(_cellWidth)))
        };
    }
}
