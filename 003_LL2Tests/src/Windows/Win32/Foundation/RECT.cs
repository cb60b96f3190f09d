/*
 * Stores a rectangle as four sequential 32-bit edges in left, top, right, bottom order, 16 bytes
 * in all. Width and height are not stored, so they come from subtraction; for example, left=10 and
 * right=110 give a width of 100.
 */
using System;

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Foundation;

[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal partial struct RECT : global::System.IEquatable<global::Windows.Win32.Foundation.RECT>
{
    public int left;
    public int top;
    public int right;
    public int bottom;

    /// <summary>
    /// For example, 0, 0, 640, 480 prints as {left=0, top=0, right=640, bottom=480}.
    /// </summary>
    public override string ToString() => $"{{left={this.left}, top={this.top}, right={this.right}, bottom={this.bottom}}}";
}
