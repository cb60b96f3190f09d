/*
 * Bit flags that combine with OR when requesting a device context. Each member is a distinct bit,
 * so DCX_WINDOW | DCX_CACHE | DCX_CLIPSIBLINGS is 0x13, and the listing order has no effect on the
 * values.
 */
using System;

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Graphics.Gdi;

[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum GET_DCX_FLAGS : uint
{
    DCX_WINDOW = 0x00000001,
    DCX_CACHE = 0x00000002,
    DCX_PARENTCLIP = 0x00000020,
    DCX_CLIPSIBLINGS = 0x00000010,
    DCX_CLIPCHILDREN = 0x00000008,
    DCX_NORESETATTRS = 0x00000004,
    DCX_LOCKWINDOWUPDATE = 0x00000400,
    DCX_EXCLUDERGN = 0x00000040,
    DCX_INTERSECTRGN = 0x00000080,
    DCX_INTERSECTUPDATE = 0x00000200,
    DCX_VALIDATE = 0x00200000,
}
