/*
 * Holds four cell margin values and turns them into a TableCellMargin element for a Word table
 * cell. Values are set through Set or the four properties and are read only when Serialize runs,
 * so later changes show up in the next call. Each margin goes through
 * UnitConverter.MillimeterToDxa, is rounded to text and is written with the Dxa unit type.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word.Properties;

public sealed class WordPropertyCellMargin : IWordProperty
{
    private double _marginLeft;
    private double _marginBottom;
    private double _marginRight;
    private double _marginTop;

    public uint PageNumber { get; set; }

    public WordPropertyCellMargin()
    {
    }

    /// <summary>
    /// Parameters run left, bottom, right, top. Serialize writes them top, left, bottom, right, so
    /// match them by name when calling.
    /// </summary>
    public void Set(double marginLeft, double marginBottom, double marginRight, double marginTop)
    {
        _marginLeft   = marginLeft;
        _marginBottom = marginBottom;
        _marginRight  = marginRight;
        _marginTop    = marginTop;
    }

    public OpenXmlElement Serialize()
    {
        var  margin      = new TableCellMargin();
        var  topMargin   = new TopMargin { Width = StringValue.FromString(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(UnitConverter.MillimeterToDxa(_marginTop))), Type = TableWidthUnitValues.Dxa };
        var  leftMargin  = new LeftMargin { Width = StringValue.FromString(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(UnitConverter.MillimeterToDxa(_marginLeft))), Type = TableWidthUnitValues.Dxa };
        var  bottomMargin = new BottomMargin { Width = StringValue.FromString(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(UnitConverter.MillimeterToDxa(_marginBottom))), Type = TableWidthUnitValues.Dxa };
        var  rightMargin  = new RightMargin { Width = StringValue.FromString(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(UnitConverter.MillimeterToDxa(_marginRight))), Type = TableWidthUnitValues.Dxa };
        // Children go in top, left, bottom, right order, the sequence the WordprocessingML schema
        // gives for cell margins. Word can reject a file whose order differs.
        margin.Append(topMargin);
        margin.Append(leftMargin);
        margin.Append(bottomMargin);
        margin.Append(rightMargin);
        return margin;
    }

    public double MarginTop
    {
        get => _marginTop;
        set => _marginTop = value;
    }

    public double MarginBottom
    {
        get => _marginBottom;
        set => _marginBottom = value;
    }

    public double MarginLeft
    {
        get => _marginLeft;
        set => _marginLeft = value;
    }

    public double MarginRight
    {
        get => _marginRight;
        set => _marginRight = value;
    }
}
