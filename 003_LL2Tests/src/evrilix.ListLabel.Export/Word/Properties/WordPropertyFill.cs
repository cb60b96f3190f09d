/*
 * Builds DrawingML fill elements for shapes: a solid fill from one color, or a two-stop linear
 * gradient from two colors. CreateFill picks the kind from its argument and hands the colors to
 * one of two private builders. Initialized only becomes true when FillColor is assigned through
 * its setter, because the constructors write the color field directly.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;

namespace evrilix.ListLabel.Export.Word.Properties;

public class WordPropertyFill
{
    /// <summary>
    /// CreateFill takes its kind as a parameter and does not read this property.
    /// </summary>
    public FillTypeValues FillType { get; set; }

    private bool      _initialized;
    private HexColor  _fillColor;

    public HexColor FillColor
    {
        get { return _fillColor; }
        set
        {
            _initialized = true;
            _fillColor   = value;
        }
    }

    public HexColor FillColor2 { get; set; }

    public bool Initialized
    {
        get { return _initialized; }
    }

    public WordPropertyFill()
        : this(HexColor.White)
    {
    }

    /// <summary>
    /// The chained call sets both colors to white, then the body replaces the first, so FillColor2
    /// stays white.
    /// </summary>
    public WordPropertyFill(HexColor fillColor)
        : this(HexColor.White, HexColor.White)
    {
        _fillColor = fillColor;
    }

    public WordPropertyFill(HexColor fillColor, HexColor fillColor2)
    {
        _fillColor  = fillColor;
        FillColor2  = fillColor2;
    }

    /// <summary>
    /// Values other than Solid and the two gradient kinds fall through and return null. The
    /// vertical gradient passes the colors swapped, so FillColor2 becomes the first stop.
    /// </summary>
    public OpenXmlCompositeElement? CreateFill(FillTypeValues value)
    {
        OpenXmlCompositeElement? fill = null;

        if (value == FillTypeValues.Solid)
            fill = CreateSolidFill(FillColor);
        else if (value == FillTypeValues.GradientHorizontal)
            fill = CreateGradientFill(value, FillColor, FillColor2);
        else if (value == FillTypeValues.GradientVertical)
            fill = CreateGradientFill(value, FillColor2, FillColor);

        return fill;
    }

    private SolidFill CreateSolidFill(HexColor color)
    {
        var solidFill = new SolidFill();
        var rgbColorModelHex = new RgbColorModelHex { Val = color.ToString(false) };
        solidFill.Append(rgbColorModelHex);
        return solidFill;
    }

    private GradientFill CreateGradientFill(FillTypeValues fillType, HexColor color, HexColor color2)
    {
        GradientFill? gradientFill = null;
        if (fillType == FillTypeValues.GradientHorizontal)
        {
            gradientFill = new GradientFill();
        }
        else
        {
            gradientFill = new GradientFill
            {
                Flip = TileFlipValues.None,
                RotateWithShape = true
            };
        }

        if (gradientFill != null)
        {
            var gradientStopList = new GradientStopList();

            var gradientStop1 = new GradientStop { Position = 0 };
            var aRgbColorModelHex = new RgbColorModelHex { Val = color.ToString(false) };
            gradientStop1.Append(aRgbColorModelHex);

            // DrawingML gives stop positions in thousandths of a percent, so 0 is the start of the
            // gradient and 100000 is its end.
            var gradientStop2 = new GradientStop { Position = 100000 };
            var aRgbColorModelHex2 = new RgbColorModelHex { Val = color2.ToString(false) };
            gradientStop2.Append(aRgbColorModelHex2);

            gradientStopList.Append(gradientStop1);
            gradientStopList.Append(gradientStop2);

            LinearGradientFill? linearGradientFill = null;
            if (fillType == FillTypeValues.GradientHorizontal)
            {
                // Angles are in 60000ths of a degree: 5400000 / 60000 = 90 degrees here, and
                // 10800000 gives 180 degrees for the vertical kind.
                linearGradientFill = new LinearGradientFill { Angle = 5400000, Scaled = true };
            }
            else
            {
                linearGradientFill = new LinearGradientFill { Angle = 10800000, Scaled = true };
            }

            // The stop list goes before the linear element and the tile rectangle after it,
            // following the child order of a gradient fill.
            gradientFill.Append(gradientStopList);
            gradientFill.Append(linearGradientFill);

            if (fillType == FillTypeValues.GradientVertical)
            {
                var tileRectangle = new TileRectangle();
                gradientFill.Append(tileRectangle);
            }
        }
        return gradientFill;
    }
}
