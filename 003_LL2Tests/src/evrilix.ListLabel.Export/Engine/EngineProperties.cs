// Stand-in for the List & Label engine's side (not served): the property structs the engine
// hands to the export entry points as pointers, laid out as the export code reads them
// (positions in 1/1000 mm, colors as Win32 COLORREF, strings as wide chars).
using System.Runtime.InteropServices;

namespace evrilix.ListLabel.Export
{
    /// <summary>
    /// Sequential layout: field order and types must match what the engine writes. Reordering or
    /// resizing a field shifts everything after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct RectProperties
    {
        public uint pageNo;
        public int left;
        public int top;
        public int right;
        public int bottom;
        public int fillPattern;
        /// <summary>
        /// COLORREF is 0x00BBGGRR, so pure red is 0x000000FF.
        /// </summary>
        public uint backgroundFillPatternColor;
        public uint foregroundFillPatternColor;
        /// <summary>
        /// Border weights are doubles of 8 bytes each, while colors and border types are 4-byte
        /// values.
        /// </summary>
        public double borderWeightLeft;
        public double borderWeightTop;
        public double borderWeightRight;
        public double borderWeightBottom;
        public uint borderColorLeft;
        public uint borderColorTop;
        public uint borderColorRight;
        public uint borderColorBottom;
        public int borderTypeLeft;
        public int borderTypeTop;
        public int borderTypeRight;
        public int borderTypeBottom;
        public double marginLeft;
        public double marginTop;
        public double marginRight;
        public double marginBottom;
        public int gridSpan;
        public int rowSpan;
        /// <summary>
        /// When marshaled, a bool field defaults to a 4-byte Win32 BOOL, not a 1-byte C++ bool.
        /// </summary>
        public bool horizontalMerge;
        public bool verticalMerge;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct LineProperties
    {
        public uint pageNo;
        public int left;
        public int top;
        public int right;
        public int bottom;
        public uint lineColor;
        public double lineWeight;
        public int lineType;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct OvalProperties
    {
        public uint pageNo;
        public int left;
        public int top;
        public int right;
        public int bottom;
        public uint lineColor;
        public double lineWeight;
        public int fillPattern;
        public uint backgroundFillPatternColor;
        public uint foregroundFillPatternColor;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ImageProperties
    {
        public uint pageNo;
        public int left;
        public int top;
        public int right;
        public int bottom;
        public double borderWeight;
        public uint borderColor;
        /// <summary>
        /// With CharSet.Unicode, a string field is marshaled as a pointer to a null-terminated
        /// wide-char string.
        /// </summary>
        public string fileName;
        public bool isGauge;
        public bool isGantt;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ParagraphProperties
    {
        public string content;
        public string fontName;
        public double fontSize;
        public bool fontBold;
        public bool fontItalic;
        public bool fontUnderline;
        public bool fontStrikeout;
        public uint fontColor;
        public int horizontalAlignment;
        public int verticalAlignment;
        public int rotation;
        public double lineSpacingInPt;
        public double lineSpacingInPtFromFontSize;
        public bool autoModeForLineSpacing;
    }
}
