using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using static Windows.Win32.PInvokeCore;

namespace Windows.Win32.UI.WindowsAndMessaging;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
[DebuggerDisplay("{" + nameof(Value) + "}")]
internal unsafe readonly struct HICON : Windows.Win32.Foundation.IHandle<HICON>, global::System.IEquatable<HICON>
{
    internal readonly void* Value;

    HICON Windows.Win32.Foundation.IHandle<HICON>.Handle => this;

    object? Windows.Win32.Foundation.IHandle<HICON>.Wrapper => null;

    #region Conversions
    public static explicit operator HICON(Windows.Win32.Foundation.HANDLE handle) => new((nint)handle);

    public static implicit operator Windows.Win32.Foundation.HANDLE(HICON handle) => new((nint)handle);
    #endregion

    internal HICON(void* value)
    {
        Value = value;
    }

    internal HICON(nint value) : this((void*)value)
    {
    }

    internal static HICON Null => default;

    internal bool IsNull => (nuint)(nint)Value == 0;

    #region Equality
    public static implicit operator void*(HICON value) => value.Value;

    public static explicit operator HICON(void* value) => new HICON(value);

    /// <inheritdoc/>
    public static bool operator ==(HICON left, HICON right) => left.Value == right.Value;

    /// <inheritdoc/>
    public static bool operator !=(HICON left, HICON right) => !(left == right);

    /// <inheritdoc/>
    public bool Equals(HICON other) => Value == other.Value;

    /// <inheritdoc/>
    public override bool Equals(object? obj) => obj is HICON value && Equals(value);

    /// <inheritdoc/>
    public override int GetHashCode() => unchecked((int)Value);

    /// <inheritdoc/>
    public override string ToString() => $"0x{(nuint)Value:x}";
    #endregion


    #region Conversion
    public static implicit operator nint(HICON value) => new IntPtr(value.Value);

    public static explicit operator HICON(nint value) => new HICON(value.ToPointer());

    public static explicit operator HICON(nuint value) => new HICON(value.ToPointer());
    #endregion
}
