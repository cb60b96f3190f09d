/*
 * Receives the GDI+ notification hook and unhook function pointers, kept as raw nint addresses.
 */
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.GdiPlus;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct GdiplusStartupOutput
{
    internal nint NotificationHook;
    internal nint NotificationUnhook;
}
