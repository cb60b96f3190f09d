using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.UI.Controls;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
[DebuggerDisplay("{" + nameof(Value) + "}")]
internal unsafe readonly struct HPROPSHEETPAGE : global::System.IEquatable<HPROPSHEETPAGE>
{
    internal readonly void* Value;

    internal HPROPSHEETPAGE(void* value)
    {
        Value = value;
    }

    internal HPROPSHEETPAGE(nint value) : this((void*)value)
    {
    }

    internal static HPROPSHEETPAGE Null => default;

    internal bool IsNull => (nuint)(nint)Value == 0;

    #region Equality
    public static implicit operator void*(HPROPSHEETPAGE value) => value.Value;

    public static explicit operator HPROPSHEETPAGE(void* value) => new HPROPSHEETPAGE(value);

    /// <inheritdoc/>
    public static bool operator ==(HPROPSHEETPAGE left, HPROPSHEETPAGE right) => left.Value == right.Value;

    /// <inheritdoc/>
    public static bool operator !=(HPROPSHEETPAGE left, HPROPSHEETPAGE right) => !(left == right);

    /// <inheritdoc/>
    public bool Equals(HPROPSHEETPAGE other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is HPROPSHEETPAGE value && Equals(value);

    /// <inheritdoc/>
    public override int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc/>
    public override string ToString() => $"0x{(nuint)Value:x}";
    #endregion

    #region Conversion
    public static implicit operator nint(HPROPSHEETPAGE value) => new IntPtr(value.Value);

    public static explicit operator HPROPSHEETPAGE(nint value) => new HPROPSHEETPAGE(value.ToPointer());

    public static explicit operator HPROPSHEETPAGE(nuint value) => new HPROPSHEETPAGE(value.ToPointer());
    #endregion
}
