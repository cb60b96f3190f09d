/*
 * Sets how GDI+ joins consecutive line segments; the values must match the native codes.
 */
namespace Windows.Win32.Graphics.GdiPlus;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum LineJoin : int
{
    LineJoinMiter = 0,
    LineJoinBevel = 1,
    LineJoinRound = 2,
    LineJoinMiterClipped = 3,
}
