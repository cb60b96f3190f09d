/*
 * Declares Windows interop support types: a COM helper that recovers the managed object behind a
 * native interface pointer, fixed-size inline buffer structs, and a GDI+ platform message string.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32
{
    internal static class PInvoke
    {
    }

    internal interface IVTable
    {
    }

    internal interface IVTable<TComInterface, TVTable> : IVTable
    {
    }

    internal interface IComIID
    {
    }

    internal static unsafe class ComHelpers
    {
        internal static HRESULT UnwrapCCW<TComInterface, TInterface>(TComInterface* @this, out TInterface @object)
            where TComInterface : unmanaged
            where TInterface : class
        {
            // The pointer is treated as a ComWrappers dispatch block; GetInstance returns the
            // managed object behind it, and the as cast gives null when that object isn't a
            // TInterface.
            @object = ComWrappers.ComInterfaceDispatch.GetInstance<object>((ComWrappers.ComInterfaceDispatch*)@this) as TInterface;
            // A null result is reported as a failure HRESULT (high bit set) with @object left
            // null; a match returns 0, meaning success.
            return @object is null ? (HRESULT)unchecked((int)0x80004002) : (HRESULT)0;
        }
    }

    internal struct VariableLengthInlineArray<T> where T : unmanaged
    {
        internal T e0;
    }

    /// <summary>
    /// InlineArray(32) makes the struct hold 32 consecutive elements with _0 as the first, usable
    /// as a span; the structs below follow the same pattern with their own counts and element
    /// types.
    /// </summary>
    [InlineArray(32)]
    internal struct __byte_32
    {
        private byte _0;
    }

    [InlineArray(256)]
    internal struct __byte_256
    {
        private byte _0;
    }

    [InlineArray(32)]
    internal struct __char_32
    {
        private char _0;
    }

    [InlineArray(25)]
    internal struct __float_25
    {
        private float _0;
    }
}

namespace System.Private.Windows.GdiPlus.Resources
{
    internal static class SR
    {
        internal static string PlatformNotSupported_Unix => "GDI+ is only supported on Windows.";
    }
}
