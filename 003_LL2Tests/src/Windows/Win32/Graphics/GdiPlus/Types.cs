using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.GdiPlus;

#region Color

[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct Color
{
    internal uint Argb;
    internal const int AliceBlue = unchecked((int)0xFFF0F8FF);
    internal const int AntiqueWhite = unchecked((int)0xFFFAEBD7);
    internal const int Aqua = unchecked((int)0xFF00FFFF);
    internal const int Aquamarine = unchecked((int)0xFF7FFFD4);
    internal const int Azure = unchecked((int)0xFFF0FFFF);
    internal const int Beige = unchecked((int)0xFFF5F5DC);
    internal const int Bisque = unchecked((int)0xFFFFE4C4);
    internal const int Black = unchecked((int)0xFF000000);
    internal const int BlanchedAlmond = unchecked((int)0xFFFFEBCD);
    internal const int Blue = unchecked((int)0xFF0000FF);
    internal const int BlueViolet = unchecked((int)0xFF8A2BE2);
    internal const int Brown = unchecked((int)0xFFA52A2A);
    internal const int BurlyWood = unchecked((int)0xFFDEB887);
    internal const int CadetBlue = unchecked((int)0xFF5F9EA0);
    internal const int Chartreuse = unchecked((int)0xFF7FFF00);
    internal const int Chocolate = unchecked((int)0xFFD2691E);
    internal const int Coral = unchecked((int)0xFFFF7F50);
    internal const int CornflowerBlue = unchecked((int)0xFF6495ED);
    internal const int Cornsilk = unchecked((int)0xFFFFF8DC);
    internal const int Crimson = unchecked((int)0xFFDC143C);
    internal const int Cyan = unchecked((int)0xFF00FFFF);
    internal const int DarkBlue = unchecked((int)0xFF00008B);
    internal const int DarkCyan = unchecked((int)0xFF008B8B);
    internal const int DarkGoldenrod = unchecked((int)0xFFB8860B);
    internal const int DarkGray = unchecked((int)0xFFA9A9A9);
    internal const int DarkGreen = unchecked((int)0xFF006400);
    internal const int DarkKhaki = unchecked((int)0xFFBDB76B);
    internal const int DarkMagenta = unchecked((int)0xFF8B008B);
    internal const int DarkOliveGreen = unchecked((int)0xFF556B2F);
    internal const int DarkOrange = unchecked((int)0xFFFF8C00);
    internal const int DarkOrchid = unchecked((int)0xFF9932CC);
    internal const int DarkRed = unchecked((int)0xFF8B0000);
    internal const int DarkSalmon = unchecked((int)0xFFE9967A);
    internal const int DarkSeaGreen = unchecked((int)0xFF8FBC8B);
    internal const int DarkSlateBlue = unchecked((int)0xFF483D8B);
    internal const int DarkSlateGray = unchecked((int)0xFF2F4F4F);
    internal const int DarkTurquoise = unchecked((int)0xFF00CED1);
    internal const int DarkViolet = unchecked((int)0xFF9400D3);
    internal const int DeepPink = unchecked((int)0xFFFF1493);
    internal const int DeepSkyBlue = unchecked((int)0xFF00BFFF);
    internal const int DimGray = unchecked((int)0xFF696969);
    internal const int DodgerBlue = unchecked((int)0xFF1E90FF);
    internal const int Firebrick = unchecked((int)0xFFB22222);
    internal const int FloralWhite = unchecked((int)0xFFFFFAF0);
    internal const int ForestGreen = unchecked((int)0xFF228B22);
    internal const int Fuchsia = unchecked((int)0xFFFF00FF);
    internal const int Gainsboro = unchecked((int)0xFFDCDCDC);
    internal const int GhostWhite = unchecked((int)0xFFF8F8FF);
    internal const int Gold = unchecked((int)0xFFFFD700);
    internal const int Goldenrod = unchecked((int)0xFFDAA520);
    internal const int Gray = unchecked((int)0xFF808080);
    internal const int Green = unchecked((int)0xFF008000);
    internal const int GreenYellow = unchecked((int)0xFFADFF2F);
    internal const int Honeydew = unchecked((int)0xFFF0FFF0);
    internal const int HotPink = unchecked((int)0xFFFF69B4);
    internal const int IndianRed = unchecked((int)0xFFCD5C5C);
    internal const int Indigo = unchecked((int)0xFF4B0082);
    internal const int Ivory = unchecked((int)0xFFFFFFF0);
    internal const int Khaki = unchecked((int)0xFFF0E68C);
    internal const int Lavender = unchecked((int)0xFFE6E6FA);
    internal const int LavenderBlush = unchecked((int)0xFFFFF0F5);
    internal const int LawnGreen = unchecked((int)0xFF7CFC00);
    internal const int LemonChiffon = unchecked((int)0xFFFFFACD);
    internal const int LightBlue = unchecked((int)0xFFADD8E6);
    internal const int LightCoral = unchecked((int)0xFFF08080);
    internal const int LightCyan = unchecked((int)0xFFE0FFFF);
    internal const int LightGoldenrodYellow = unchecked((int)0xFFFAFAD2);
    internal const int LightGray = unchecked((int)0xFFD3D3D3);
    internal const int LightGreen = unchecked((int)0xFF90EE90);
    internal const int LightPink = unchecked((int)0xFFFFB6C1);
    internal const int LightSalmon = unchecked((int)0xFFFFA07A);
    internal const int LightSeaGreen = unchecked((int)0xFF20B2AA);
    internal const int LightSkyBlue = unchecked((int)0xFF87CEFA);
    internal const int LightSlateGray = unchecked((int)0xFF778899);
    internal const int LightSteelBlue = unchecked((int)0xFFB0C4DE);
    internal const int LightYellow = unchecked((int)0xFFFFFFE0);
    internal const int Lime = unchecked((int)0xFF00FF00);
    internal const int LimeGreen = unchecked((int)0xFF32CD32);
    internal const int Linen = unchecked((int)0xFFFAF0E6);
    internal const int Magenta = unchecked((int)0xFFFF00FF);
    internal const int Maroon = unchecked((int)0xFF800000);
    internal const int MediumAquamarine = unchecked((int)0xFF66CDAA);
    internal const int MediumBlue = unchecked((int)0xFF0000CD);
    internal const int MediumOrchid = unchecked((int)0xFFBA55D3);
    internal const int MediumPurple = unchecked((int)0xFF9370DB);
    internal const int MediumSeaGreen = unchecked((int)0xFF3CB371);
    internal const int MediumSlateBlue = unchecked((int)0xFF7B68EE);
    internal const int MediumSpringGreen = unchecked((int)0xFF00FA9A);
    internal const int MediumTurquoise = unchecked((int)0xFF48D1CC);
    internal const int MediumVioletRed = unchecked((int)0xFFC71585);
    internal const int MidnightBlue = unchecked((int)0xFF191970);
    internal const int MintCream = unchecked((int)0xFFF5FFFA);
    internal const int MistyRose = unchecked((int)0xFFFFE4E1);
    internal const int Moccasin = unchecked((int)0xFFFFE4B5);
    internal const int NavajoWhite = unchecked((int)0xFFFFDEAD);
    internal const int Navy = unchecked((int)0xFF000080);
    internal const int OldLace = unchecked((int)0xFFFDF5E6);
    internal const int Olive = unchecked((int)0xFF808000);
    internal const int OliveDrab = unchecked((int)0xFF6B8E23);
    internal const int Orange = unchecked((int)0xFFFFA500);
    internal const int OrangeRed = unchecked((int)0xFFFF4500);
    internal const int Orchid = unchecked((int)0xFFDA70D6);
    internal const int PaleGoldenrod = unchecked((int)0xFFEEE8AA);
    internal const int PaleGreen = unchecked((int)0xFF98FB98);
    internal const int PaleTurquoise = unchecked((int)0xFFAFEEEE);
    internal const int PaleVioletRed = unchecked((int)0xFFDB7093);
    internal const int PapayaWhip = unchecked((int)0xFFFFEFD5);
    internal const int PeachPuff = unchecked((int)0xFFFFDAB9);
    internal const int Peru = unchecked((int)0xFFCD853F);
    internal const int Pink = unchecked((int)0xFFFFC0CB);
    internal const int Plum = unchecked((int)0xFFDDA0DD);
    internal const int PowderBlue = unchecked((int)0xFFB0E0E6);
    internal const int Purple = unchecked((int)0xFF800080);
    internal const int Red = unchecked((int)0xFFFF0000);
    internal const int RosyBrown = unchecked((int)0xFFBC8F8F);
    internal const int RoyalBlue = unchecked((int)0xFF4169E1);
    internal const int SaddleBrown = unchecked((int)0xFF8B4513);
    internal const int Salmon = unchecked((int)0xFFFA8072);
    internal const int SandyBrown = unchecked((int)0xFFF4A460);
    internal const int SeaGreen = unchecked((int)0xFF2E8B57);
    internal const int SeaShell = unchecked((int)0xFFFFF5EE);
    internal const int Sienna = unchecked((int)0xFFA0522D);
    internal const int Silver = unchecked((int)0xFFC0C0C0);
    internal const int SkyBlue = unchecked((int)0xFF87CEEB);
    internal const int SlateBlue = unchecked((int)0xFF6A5ACD);
    internal const int SlateGray = unchecked((int)0xFF708090);
    internal const int Snow = unchecked((int)0xFFFFFAFA);
    internal const int SpringGreen = unchecked((int)0xFF00FF7F);
    internal const int SteelBlue = unchecked((int)0xFF4682B4);
    internal const int Tan = unchecked((int)0xFFD2B48C);
    internal const int Teal = unchecked((int)0xFF008080);
    internal const int Thistle = unchecked((int)0xFFD8BFD8);
    internal const int Tomato = unchecked((int)0xFFFF6347);
    internal const int Transparent = 0x00FFFFFF;
    internal const int Turquoise = unchecked((int)0xFF40E0D0);
    internal const int Violet = unchecked((int)0xFFEE82EE);
    internal const int Wheat = unchecked((int)0xFFF5DEB3);
    internal const int White = unchecked((int)0xFFFFFFFF);
    internal const int WhiteSmoke = unchecked((int)0xFFF5F5F5);
    internal const int Yellow = unchecked((int)0xFFFFFF00);
    internal const int YellowGreen = unchecked((int)0xFF9ACD32);
    internal const int AlphaShift = 24;
    internal const int RedShift = 16;
    internal const int GreenShift = 8;
    internal const int BlueShift = 0;
    internal const int AlphaMask = unchecked((int)0xff000000);
    internal const int RedMask = 0x00ff0000;
    internal const int GreenMask = 0x0000ff00;
    internal const int BlueMask = 0x000000ff;
}

#endregion

#region BitmapData

[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct BitmapData
{
    internal uint Width;
    internal uint Height;
    internal int Stride;
    internal int PixelFormat;
    internal unsafe void* Scan0;
    internal nuint Reserved;
}

#endregion

#region CoordinateSpace

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum CoordinateSpace
{
    CoordinateSpaceWorld,
    CoordinateSpacePage,
    CoordinateSpaceDevice,
}

#endregion

#region BlurParams

[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct BlurParams
{
    internal float radius;
    internal Windows.Win32.Foundation.BOOL expandEdge;
}

#endregion

#region BrightnessContrastParams

[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct BrightnessContrastParams
{
    internal int brightnessLevel;
    internal int contrastLevel;
}

#endregion

#region ColorBalanceParams

[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct ColorBalanceParams
{
    internal int cyanRed;
    internal int magentaGreen;
    internal int yellowBlue;
}

#endregion

#region ColorCurveParams

[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct ColorCurveParams
{
    internal CurveAdjustments adjustment;
    internal CurveChannel channel;
    internal int adjustValue;
}

#endregion

#region ColorChannelFlags

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum ColorChannelFlags
{
    ColorChannelFlagsC,
    ColorChannelFlagsM,
    ColorChannelFlagsY,
    ColorChannelFlagsK,
    ColorChannelFlagsLast,
}

#endregion

#region ColorLUTParams

[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct ColorLUTParams
{
    internal __byte_256 lutB;
    internal __byte_256 lutG;
    internal __byte_256 lutR;
    internal __byte_256 lutA;
}

#endregion

#region ColorMatrixFlags

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum ColorMatrixFlags
{
    ColorMatrixFlagsDefault,
    ColorMatrixFlagsSkipGrays,
    ColorMatrixFlagsAltGray,
}

#endregion

#region ColorMatrix

[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct ColorMatrix
{
    internal __float_25 m;
}

#endregion

#region ColorAdjustType

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum ColorAdjustType
{
    ColorAdjustTypeDefault,
    ColorAdjustTypeBitmap,
    ColorAdjustTypeBrush,
    ColorAdjustTypePen,
    ColorAdjustTypeText,
    ColorAdjustTypeCount,
    ColorAdjustTypeAny,
}

#endregion

#region ColorMap

[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct ColorMap
{
    internal Color oldColor;
    internal Color newColor;
}

#endregion

#region CompositingMode

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum CompositingMode
{
    CompositingModeSourceOver,
    CompositingModeSourceCopy,
}

#endregion

#region CompositingQuality

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum CompositingQuality
{
    CompositingQualityInvalid = -1,
    CompositingQualityDefault,
    CompositingQualityHighSpeed,
    CompositingQualityHighQuality,
    CompositingQualityGammaCorrected,
    CompositingQualityAssumeLinear,
}

#endregion

#region CurveChannel

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum CurveChannel
{
    CurveChannelAll,
    CurveChannelRed,
    CurveChannelGreen,
    CurveChannelBlue,
}

#endregion

#region CharacterRange

[StructLayout(LayoutKind.Sequential)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct CharacterRange
{
    internal int First;
    internal int Length;
}

#endregion

#region CustomLineCapType

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum CustomLineCapType
{
    CustomLineCapTypeDefault,
    CustomLineCapTypeAdjustableArrow,
}

#endregion

#region DashCap

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum DashCap
{
    DashCapFlat = 0,
    DashCapRound = 2,
    DashCapTriangle = 3,
}

#endregion

#region DashStyle

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum DashStyle
{
    DashStyleSolid,
    DashStyleDash,
    DashStyleDot,
    DashStyleDashDot,
    DashStyleDashDotDot,
    DashStyleCustom,
}

#endregion

#region CombineMode

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum CombineMode
{
    CombineModeReplace,
    CombineModeIntersect,
    CombineModeUnion,
    CombineModeXor,
    CombineModeExclude,
    CombineModeComplement,
}

#endregion
