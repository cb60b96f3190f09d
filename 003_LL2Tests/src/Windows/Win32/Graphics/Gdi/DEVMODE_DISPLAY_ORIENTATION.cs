/*
 * Counts quarter turns: each value times 90 gives the degrees in its name, so DMDO_270 is 3.
 * DMDO_DEFAULT is 0.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Graphics.Gdi;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum DEVMODE_DISPLAY_ORIENTATION : uint
{
    DMDO_DEFAULT = 0,
    DMDO_90 = 1,
    DMDO_180 = 2,
    DMDO_270 = 3,
}
