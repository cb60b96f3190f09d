/*
 * Has the same 8-byte layout of two sequential ints as POINT, but with lowercase field names.
 * DEVMODEW uses this type for dmPosition.
 */
using System;

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Foundation;

[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal partial struct POINTL : global::System.IEquatable<global::Windows.Win32.Foundation.POINTL>
{
    public int x;
    public int y;

    /// <summary>
    /// For example, x=-5, y=10 prints as {x=-5, y=10}.
    /// </summary>
    public override string ToString() => $"{{x={this.x}, y={this.y}}}";
}
