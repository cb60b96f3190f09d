using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using static Windows.Win32.PInvokeCore;

namespace Windows.Win32.UI.WindowsAndMessaging;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
[DebuggerDisplay("{" + nameof(Value) + "}")]
internal unsafe readonly struct HCURSOR : Windows.Win32.Foundation.IHandle<HCURSOR>, global::System.IEquatable<HCURSOR>
{
    internal readonly void* Value;

    HCURSOR Windows.Win32.Foundation.IHandle<HCURSOR>.Handle => this;

    object? Windows.Win32.Foundation.IHandle<HCURSOR>.Wrapper => null;

    #region Conversions
    public static explicit operator HCURSOR(Windows.Win32.Foundation.HANDLE handle) => new((nint)handle);

    public static implicit operator Windows.Win32.Foundation.HANDLE(HCURSOR handle) => new((nint)handle);
    #endregion

    internal HCURSOR(void* value)
    {
        Value = value;
    }

    internal HCURSOR(nint value) : this((void*)value)
    {
    }

    internal static HCURSOR Null => default;

    internal bool IsNull => (nuint)(nint)Value == 0;

    #region Equality
    public static implicit operator void*(HCURSOR value) => value.Value;

    public static explicit operator HCURSOR(void* value) => new HCURSOR(value);

    /// <inheritdoc/>
    public static bool operator ==(HCURSOR left, HCURSOR right) => left.Value == right.Value;

    /// <inheritdoc/>
    public static bool operator !=(HCURSOR left, HCURSOR right) => !(left == right);

    /// <inheritdoc/>
    public bool Equals(HCURSOR other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is HCURSOR value && Equals(value);

    /// <inheritdoc/>
    public override int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc/>
    public override string ToString() => $"0x{(nuint)Value:x}";
    #endregion


    #region Conversion
    public static implicit operator nint(HCURSOR value) => new IntPtr(value.Value);

    public static explicit operator HCURSOR(nint value) => new HCURSOR(value.ToPointer());

    public static explicit operator HCURSOR(nuint value) => new HCURSOR(value.ToPointer());
    #endregion

    #region Interop conversions
    public static implicit operator HICON(HCURSOR value) => new HICON(value.Value);
    #endregion
}
