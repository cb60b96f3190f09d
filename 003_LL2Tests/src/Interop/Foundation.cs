/*
 * Defines blittable wrappers for Win32 handles, string pointers and result codes, so interop
 * signatures carry distinct types instead of bare pointers and integers. Each handle struct holds
 * one pointer-sized field and marshals exactly like the native value.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>
/// Lets an object expose the raw native value it holds together with a Wrapper object; THandle must
/// be unmanaged, like the handle structs below.
/// </summary>
internal interface IHandle<THandle> where THandle : unmanaged
{
    THandle Handle { get; }

    object Wrapper { get; }
}

internal readonly unsafe struct HANDLE
{
    internal readonly void* Value;

    /// <summary>
    /// Casts the pointer-sized integer straight to the stored pointer without checks; zero yields a
    /// null handle.
    /// </summary>
    internal HANDLE(nint value) => Value = (void*)value;

    public static explicit operator nint(HANDLE value) => (nint)value.Value;
}

internal readonly unsafe struct HWND
{
    internal readonly void* Value;
}

internal readonly unsafe struct HINSTANCE
{
    internal readonly void* Value;
}

internal readonly unsafe struct HMODULE
{
    internal readonly void* Value;
}

internal readonly unsafe struct HGLOBAL
{
    internal readonly void* Value;
}

internal readonly struct HRESULT
{
    internal readonly int Value;

    internal HRESULT(int value) => Value = value;

    public static implicit operator HRESULT(int value) => new HRESULT(value);

    /// <summary>
    /// Only negative values fail, so a positive informational code such as 1 still counts as
    /// success.
    /// </summary>
    internal bool Succeeded => Value >= 0;

    internal bool Failed => Value < 0;

    /// <summary>
    /// Marshal.ThrowExceptionForHR throws only for negative values; otherwise the same value is
    /// returned so the check can be chained onto a native call.
    /// </summary>
    internal HRESULT ThrowOnFailure()
    {
        Marshal.ThrowExceptionForHR(Value);
        return this;
    }
}

internal readonly unsafe struct BSTR
{
    internal readonly char* Value;
}

internal readonly unsafe struct PWSTR
{
    internal readonly char* Value;
}

internal readonly unsafe struct PCWSTR
{
    internal readonly char* Value;

    internal PCWSTR(char* value) => Value = value;

    public static explicit operator PCWSTR(char* value) => new PCWSTR(value);
}

internal readonly unsafe struct PSTR
{
    internal readonly byte* Value;
}

internal readonly unsafe struct PCSTR
{
    internal readonly byte* Value;
}

internal readonly struct LPARAM
{
    internal readonly nint Value;
}

internal readonly struct WPARAM
{
    internal readonly nuint Value;
}

internal readonly struct LRESULT
{
    internal readonly nint Value;
}

internal readonly struct VARIANT_BOOL
{
    internal readonly short Value;
}

internal struct CHAR
{
    internal byte Value;
}

/// <summary>
/// Matches the native DECIMAL layout: a 96-bit integer split over Hi32 and Lo64, divided by ten to
/// the power scale, with sign marking negative values.
/// </summary>
internal struct DECIMAL
{
    internal ushort wReserved;
    internal byte scale;
    internal byte sign;
    internal uint Hi32;
    internal ulong Lo64;
}

internal struct RECTL
{
    internal int left;
    internal int top;
    internal int right;
    internal int bottom;
}

internal partial struct BOOL
{
    /// <summary>
    /// Compares the raw Value fields, so only identical native integers are equal.
    /// </summary>
    public bool Equals(BOOL other) => Value == other.Value;
}

internal partial struct POINT
{
    public bool Equals(POINT other) => X == other.X && Y == other.Y;
}

internal partial struct POINTL
{
    public bool Equals(POINTL other) => x == other.x && y == other.y;
}

internal partial struct RECT
{
    public bool Equals(RECT other) => left == other.left && top == other.top && right == other.right && bottom == other.bottom;
}

internal partial struct SIZE
{
    public bool Equals(SIZE other) => cx == other.cx && cy == other.cy;
}
