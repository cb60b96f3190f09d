/*
 * Antialiasing setting for GDI+ drawing; -1 marks an invalid mode.
 */
namespace Windows.Win32.Graphics.GdiPlus;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum SmoothingMode : int
{
    SmoothingModeInvalid = -1,
    SmoothingModeDefault = 0,
    SmoothingModeHighSpeed = 1,
    SmoothingModeHighQuality = 2,
    SmoothingModeNone = 3,
    SmoothingModeAntiAlias = 4,
    /// <summary>
    /// This has the same value as SmoothingModeAntiAlias, so converting 4 back to a name cannot
    /// tell the two apart.
    /// </summary>
    SmoothingModeAntiAlias8x4 = 4,
    SmoothingModeAntiAlias8x8 = 5,
}
