/*
 * Stores character formatting (font name, size in points, color, bold, italic, underline and
 * strikeout) and converts it into a Wordprocessing RunProperties element. The defaults are a
 * 12-point size, black and an empty font name. The constructor chain fills each omitted flag with
 * false and an omitted size with 12. CreateFont is virtual, so a subclass can change or extend the
 * generated run properties.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace evrilix.ListLabel.Export
{
    public class PropertyFont
    {
        #region Variables

        /// <summary>
        /// Kept as a double so the FontSize setter can take fractional sizes, even though the
        /// constructors accept only an int.
        /// </summary>
        private double _fontSize = 12;
        private bool _fontBold;
        private bool _fontItalic;
        private bool _fontUnderline;
        private bool _fontStrikeout;
        private string _fontName = string.Empty;
        private HexColor _fontColor = HexColor.Black;

        #endregion Variables

        #region Properties

        public double FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        public bool FontBold
        {
            get { return _fontBold; }
            set { _fontBold = value; }
        }

        public bool FontItalic
        {
            get { return _fontItalic; }
            set { _fontItalic = value; }
        }

        public bool FontUnderline
        {
            get { return _fontUnderline; }
            set { _fontUnderline = value; }
        }

        public bool FontStrikeout
        {
            get { return _fontStrikeout; }
            set { _fontStrikeout = value; }
        }

        public string FontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }

        public HexColor FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Leaves every field at its declared default: 12 pt, an empty name, black, and all styles
        /// off.
        /// </summary>
        public PropertyFont()
        {
        }

        public PropertyFont(string fontName) :
            this(fontName, 12, HexColor.Black, false, false, false, false)
        {
        }

        public PropertyFont(string fontName, int fontSize) :
            this(fontName, fontSize, HexColor.Black, false, false, false, false)
        {
        }

        public PropertyFont(string fontName, int fontSize, HexColor fontColor) :
            this(fontName, fontSize, fontColor, false, false, false, false)
        {
        }

        public PropertyFont(string fontName, int fontSize, HexColor fontColor, bool fontBold) :
            this(fontName, fontSize, fontColor, fontBold, false, false, false)
        {
        }

        public PropertyFont(string fontName, int fontSize, HexColor fontColor, bool fontBold, bool fontItalic) :
            this(fontName, fontSize, fontColor, fontBold, fontItalic, false, false)
        {
        }

        public PropertyFont(string fontName, int fontSize, HexColor fontColor, bool fontBold, bool fontItalic, bool fontUnderline) :
            this(fontName, fontSize, fontColor, fontBold, fontItalic, fontUnderline, false)
        {
        }

        /// <summary>
        /// Every shorter overload ends here. Because fontSize is an int, a fractional size such as
        /// 10.5 can only be set through the FontSize property.
        /// </summary>
        public PropertyFont(string fontName, int fontSize, HexColor fontColor, bool fontBold, bool fontItalic, bool fontUnderline, bool fontStrikeout)
        {
            _fontSize = fontSize;
            _fontBold = fontBold;
            _fontItalic = fontItalic;
            _fontUnderline = fontUnderline;
            _fontStrikeout = fontStrikeout;
            _fontName = fontName;
            _fontColor = fontColor;
        }

        #endregion Constructors

        #region Methods

        public virtual RunProperties CreateFont()
        {
            var font = new RunProperties();
            // Word stores sizes in half-points, so the size is doubled and then rounded to an even
            // number. For 10.5 pt the doubled value is 21; 21 / 2 = 10.5 rounds away from zero to
            // 11, and 11 * 2 gives 22, so the run is 11 pt. The helper replaces a comma with a dot
            // for cultures that print a comma as the decimal separator.
            font.FontSize = new FontSize() { Val = string.Format("{0}", UnitConverter.RoundValueAndSetCorrectDecimalDelimiter(_fontSize * 2d)) };
            font.Bold = new Bold() { Val = OnOffValue.FromBoolean(_fontBold) };
            font.Italic = new Italic() { Val = OnOffValue.FromBoolean(_fontItalic) };
            // Only a single underline or no underline can be produced.
            font.Underline = new Underline() { Val = _fontUnderline ? UnderlineValues.Single : UnderlineValues.None };
            font.Strike = new Strike() { Val = OnOffValue.FromBoolean(_fontStrikeout) };
            // Uses the false variant of HexColor formatting, unlike the VML fill code, which
            // passes true.
            font.Color = new Color() { Val = _fontColor.ToString(false) };

            // The same name is assigned to the ASCII, high-ANSI and complex-script slots. The East
            // Asian slot is left unset.
            RunFonts runFonts = new RunFonts()
            {
                Ascii = _fontName,
                HighAnsi = _fontName,
                ComplexScript = _fontName
            };
            font.Append(runFonts);

            return font;
        }

        #endregion Methods
    }
}
