/*
 * Short-sized to match DEVMODEW.dmColor. Values start at 1, so a zeroed field matches neither
 * DMCOLOR_MONOCHROME nor DMCOLOR_COLOR.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Graphics.Gdi;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum DEVMODE_COLOR : short
{
    DMCOLOR_MONOCHROME = 1,
    DMCOLOR_COLOR = 2,
}
