/*
 * Holds font settings for a text run and turns them into Wordprocessing RunProperties. Every
 * constructor that takes arguments ends in the seven-argument one, which fills unspecified flags
 * with false and the color with black. No constructor sets Spacing, so it stays 0 until assigned.
 * CreateFont reads the fields at call time, so it can be called again after changes.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export.Word.Properties;

public class WordPropertyFont
{
    /// <summary>
    /// Font size is kept in points. The default constructor keeps 12, an empty name and black.
    /// </summary>
    private double _fontSize = 12;
    private bool _fontBold;
    private bool _fontItalic;
    private bool _fontUnderline;
    private bool _fontStrikeout;
    private string _fontName = string.Empty;
    private HexColor _fontColor = HexColor.Black;
    private double _spacing;

    public double FontSize
    {
        get => _fontSize;
        set => _fontSize = value;
    }

    public bool FontBold
    {
        get => _fontBold;
        set => _fontBold = value;
    }

    public bool FontItalic
    {
        get => _fontItalic;
        set => _fontItalic = value;
    }

    public bool FontUnderline
    {
        get => _fontUnderline;
        set => _fontUnderline = value;
    }

    public bool FontStrikeout
    {
        get => _fontStrikeout;
        set => _fontStrikeout = value;
    }

    public string FontName
    {
        get => _fontName;
        set => _fontName = value;
    }

    public HexColor FontColor
    {
        get => _fontColor;
        set => _fontColor = value;
    }

    public double Spacing
    {
        get => _spacing;
        set => _spacing = value;
    }

    public WordPropertyFont()
    {
    }

    /// <summary>
    /// The size parameters here are int, so a fractional size such as 10.5 can only be given
    /// through FontSize.
    /// </summary>
    public WordPropertyFont(string fontName)
        : this(fontName, 12, HexColor.Black, false, false, false, false)
    {
    }

    public WordPropertyFont(string fontName, int fontSize)
        : this(fontName, fontSize, HexColor.Black, false, false, false, false)
    {
    }

    public WordPropertyFont(string fontName, int fontSize, HexColor fontColor)
        : this(fontName, fontSize, fontColor, false, false, false, false)
    {
    }

    public WordPropertyFont(string fontName, int fontSize, HexColor fontColor, bool fontBold)
        : this(fontName, fontSize, fontColor, fontBold, false, false, false)
    {
    }

    public WordPropertyFont(string fontName, int fontSize, HexColor fontColor, bool fontBold, bool fontItalic)
        : this(fontName, fontSize, fontColor, fontBold, fontItalic, false, false)
    {
    }

    public WordPropertyFont(string fontName, int fontSize, HexColor fontColor, bool fontBold, bool fontItalic, bool fontUnderline)
        : this(fontName, fontSize, fontColor, fontBold, fontItalic, fontUnderline, false)
    {
    }

    public WordPropertyFont(string fontName, int fontSize, HexColor fontColor, bool fontBold, bool fontItalic, bool fontUnderline, bool fontStrikeout)
    {
        _fontSize = fontSize;
        _fontBold = fontBold;
        _fontItalic = fontItalic;
        _fontUnderline = fontUnderline;
        _fontStrikeout = fontStrikeout;
        _fontName = fontName;
        _fontColor = fontColor;
    }

    /// <summary>
    /// Writes every property as an explicit value, including those that are off. Bold false becomes
    /// an explicit off setting that overrides bold from a style instead of leaving it inherited.
    /// </summary>
    public virtual RunProperties CreateFont()
    {
        // FontSize is doubled because w:sz counts half-points, so 10.5 points becomes 21. Spacing
        // is converted with PointToTWIPS and negated: a positive Spacing condenses the characters
        // and a negative one expands them. Convert.ToInt32 rounds a halfway result to the even
        // integer.
        var runProperties = new RunProperties
        {
            Spacing = new Spacing { Val = Convert.ToInt32(UnitConverter.PointToTWIPS(_spacing) * -1) },
            RunFonts = new RunFonts { Ascii = _fontName, HighAnsi = _fontName, ComplexScript = _fontName },
            FontSize = new FontSize { Val = $"{UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(_fontSize * 2)}" },
            Bold = new Bold { Val = OnOffValue.FromBoolean(_fontBold) },
            Italic = new Italic { Val = OnOffValue.FromBoolean(_fontItalic) },
            Underline = new Underline { Val = _fontUnderline ? UnderlineValues.Single : UnderlineValues.None },
            Strike = new Strike { Val = OnOffValue.FromBoolean(_fontStrikeout) },
            Color = new DocumentFormat.OpenXml.Wordprocessing.Color { Val = _fontColor.ToString(false) }
        };
        return runProperties;
    }
}
