/*
 * Pixel offset setting for GDI+ drawing; casting an int to this enum is unchecked, so values
 * outside -1 to 4 pass through unchanged.
 */
namespace Windows.Win32.Graphics.GdiPlus;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum PixelOffsetMode : int
{
    PixelOffsetModeInvalid = -1,
    PixelOffsetModeDefault = 0,
    PixelOffsetModeHighSpeed = 1,
    PixelOffsetModeHighQuality = 2,
    PixelOffsetModeNone = 3,
    PixelOffsetModeHalf = 4,
}
