/*
 * Raster-operation codes. [Flags] lets CAPTUREBLT and NOMIRRORBITMAP, the top two bits, be ORed
 * onto another code; for example, SRCCOPY | CAPTUREBLT is 0x40CC0020.
 */
using System;

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Graphics.Gdi;

[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum ROP_CODE : uint
{
    /// <summary>
    /// The codes up to WHITENESS are whole values, not bits, so SRCCOPY | SRCAND gives 0x00CC00E6,
    /// which matches no member.
    /// </summary>
    BLACKNESS = 0x00000042,
    NOTSRCERASE = 0x001100A6,
    NOTSRCCOPY = 0x00330008,
    SRCERASE = 0x00440328,
    DSTINVERT = 0x00550009,
    PATINVERT = 0x005A0049,
    SRCINVERT = 0x00660046,
    SRCAND = 0x008800C6,
    MERGEPAINT = 0x00BB0226,
    MERGECOPY = 0x00C000CA,
    SRCCOPY = 0x00CC0020,
    SRCPAINT = 0x00EE0086,
    PATCOPY = 0x00F00021,
    PATPAINT = 0x00FB0A09,
    WHITENESS = 0x00FF0062,
    CAPTUREBLT = 0x40000000,
    NOMIRRORBITMAP = 0x80000000,
}
