/*
 * Holds two sequential 32-bit ints, cx then cy, 8 bytes in all, with no position fields, unlike
 * RECT.
 */
using System;

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Foundation;

[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal partial struct SIZE : global::System.IEquatable<global::Windows.Win32.Foundation.SIZE>
{
    public int cx;
    public int cy;

    /// <summary>
    /// Prints both fields inside braces, so cx=3, cy=4 gives {cx=3, cy=4}.
    /// </summary>
    public override string ToString() => $"{{cx={this.cx}, cy={this.cy}}}";
}
