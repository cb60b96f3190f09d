/*
 * Holds a shape's position, size, rotation and flip flags and turns them into DrawingML size and
 * transform elements. Values are written without unit conversion, so they must already be in EMUs,
 * the unit DrawingML uses for extents and offsets. GetExtent, GetTransformForImage and Serialize
 * each build fresh elements from the current fields.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace evrilix.ListLabel.Export.Word.Properties;

public sealed class WordPropertyPosition
{
    public bool VerticalFlip { get; set; }
    public bool HorizontalFlip { get; set; }

    internal double _left;
    internal double _top;
    internal double _width;
    internal double _height;
    internal double _rotation;

    public WordPropertyPosition()
    : this(0, 0, 0, 0, 0)
    {
    }

    public WordPropertyPosition(double left, double top, double width, double height)
    : this(left, top, width, height, 0)
    {
    }

    public WordPropertyPosition(double left, double top, double width, double height, double rotation)
    {
        _left = left;
        _top = top;
        _width = width;
        _height = height;
        _rotation = rotation;
        VerticalFlip = false;
        HorizontalFlip = false;
    }

    /// <summary>
    /// Keeps the stored rotation. Both Set overloads reset the flip flags, so set any flips after
    /// calling Set.
    /// </summary>
    public void Set(double left, double top, double width, double height)
    {
        Set(left, top, width, height, _rotation);
    }

    public void Set(double left, double top, double width, double height, double rotation)
    {
        _left = left;
        _top = top;
        _width = width;
        _height = height;
        _rotation = rotation;
        VerticalFlip = false;
        HorizontalFlip = false;
    }

    public double GetLeft()
    {
        return _left;
    }

    public double GetTop()
    {
        return _top;
    }

    /// <summary>
    /// Width and height go through RoundValueAndSetCorrectDecimalDelimiter as text and are parsed
    /// back with Convert.ToInt64. That call throws FormatException if the text is not a whole
    /// number.
    /// </summary>
    public Extent GetExtent()
    {
        return new Extent
        {
            Cx = Convert.ToInt64(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(_width)),
            Cy = Convert.ToInt64(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(_height))
        };
    }

    /// <summary>
    /// Uses a zero offset and no flips, so only the size is carried and the stored left and top are
    /// ignored.
    /// </summary>
    public OpenXmlElement GetTransformForImage()
    {
        var transform = new Transform2D();

        var offset = new Offset
        {
            X = Convert.ToInt64(0),
            Y = Convert.ToInt64(0)
        };

        var extents = new Extents
        {
            Cx = Convert.ToInt64(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(_width)),
            Cy = Convert.ToInt64(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(_height))
        };
        transform.Append(offset);
        transform.Append(extents);

        return transform;
    }

    public Transform2D Serialize()
    {
        var transform = new Transform2D ();

        // Flip attributes are set only when true, so a false flag leaves them out instead of
        // writing an explicit false.
        if (VerticalFlip)
            transform.VerticalFlip = true;

        if (HorizontalFlip)
            transform.HorizontalFlip = true;

        // Left and top go straight through Convert.ToInt64 on the double, which rounds halves to
        // even: 2.5 becomes 2.
        var offset = new Offset
        {
            X = Convert.ToInt64(_left),
            Y = Convert.ToInt64(_top)
        };

        var extents = new Extents
        {
            Cx = Convert.ToInt64(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(_width)),
            Cy = Convert.ToInt64(UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(_height))
        };
        transform.Append(offset);
        transform.Append(extents);

        return transform;
    }
}
