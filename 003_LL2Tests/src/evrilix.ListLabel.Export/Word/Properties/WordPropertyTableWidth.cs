/*
 * Produces a TableWidth element from a width stored in the unit that UnitConverter.MillimeterToDxa
 * takes.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word.Properties;

public sealed class WordPropertyTableWidth
{
    private double _tableWidth;

    public double TableWidth
    {
        get => _tableWidth;
        set => _tableWidth = value;
    }

    public uint PageNumber { get; set; }

    public WordPropertyTableWidth()
    {
    }

    public OpenXmlElement Serialize()
    {
        // Zero selects Auto. Any other width is converted to dxa and rounded with Math.Round,
        // which takes halves to even, so 2.5 becomes 2.
        return new TableWidth
        {
            Type  = _tableWidth == 0 ? TableWidthUnitValues.Auto : TableWidthUnitValues.Dxa,
            Width = StringValue.FromString(Math.Round(UnitConverter.MillimeterToDxa(_tableWidth)).ToString().Replace(',', '.'))
        };
    }
}
