/*
 * Floating-point radius and strength settings for a GDI+ sharpen image effect.
 */
namespace Windows.Win32.Graphics.GdiPlus;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct SharpenParams
{
    internal float radius;
    internal float amount;
}
