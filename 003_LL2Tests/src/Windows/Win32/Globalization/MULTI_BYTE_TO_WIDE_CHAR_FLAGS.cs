/*
 * Bit flags for converting multibyte text to UTF-16. Each member is a separate bit, so they
 * combine with OR; for example, MB_PRECOMPOSED | MB_ERR_INVALID_CHARS is 0x9.
 */
using System;

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Globalization;

[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum MULTI_BYTE_TO_WIDE_CHAR_FLAGS : uint
{
    MB_COMPOSITE = 0x00000002,
    MB_ERR_INVALID_CHARS = 0x00000008,
    MB_PRECOMPOSED = 0x00000001,
    MB_USEGLYPHCHARS = 0x00000004,
}
