/*
 * Options read when GDI+ starts; field order and sizes must match the native structure.
 */
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.GdiPlus;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct GdiplusStartupInput
{
    internal uint GdiplusVersion;
    internal nint DebugEventCallback;
    /// <summary>
    /// When this is set, the caller must run the hook and unhook routines from the startup output
    /// itself.
    /// </summary>
    internal BOOL SuppressBackgroundThread;
    internal BOOL SuppressExternalCodecs;
}
