/*
 * Wraps a 32-bit int as the Win32 BOOL and keeps every bit of the native value. Win32 treats any
 * nonzero Value as true.
 */
using System;

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Foundation;

[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal partial struct BOOL : global::System.IEquatable<global::Windows.Win32.Foundation.BOOL>
{
    public BOOL(int value) => this.Value = value;

    public int Value { get; }

    /// <summary>
    /// Prints the raw int, so new BOOL(1) gives "1", not "True".
    /// </summary>
    public override string ToString() => this.Value.ToString();
}
