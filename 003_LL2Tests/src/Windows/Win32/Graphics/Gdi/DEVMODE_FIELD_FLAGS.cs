/*
 * Bit masks for DEVMODEW.dmFields, with one bit per optional field from DM_ORIENTATION (0x1) up to
 * DM_DISPLAYFIXEDOUTPUT (0x20000000), plus mode flags that reuse the low bits. Because several
 * names share a value, code cannot tell those names apart once a value is stored.
 */
using System;

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Graphics.Gdi;

[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum DEVMODE_FIELD_FLAGS : uint
{
    /// <summary>
    /// This is not a single bit: 0x401 is DM_PRINTQUALITY | DM_ORIENTATION, so
    /// HasFlag(DM_SPECVERSION) is true only when both bits are set.
    /// </summary>
    DM_SPECVERSION = 0x401,
    DM_ORIENTATION = 0x1,
    DM_PAPERSIZE = 0x2,
    DM_PAPERLENGTH = 0x4,
    DM_PAPERWIDTH = 0x8,
    DM_SCALE = 0x10,
    DM_POSITION = 0x20,
    DM_NUP = 0x40,
    DM_DISPLAYORIENTATION = 0x80,
    DM_COPIES = 0x100,
    DM_DEFAULTSOURCE = 0x200,
    DM_PRINTQUALITY = 0x400,
    DM_COLOR = 0x800,
    DM_DUPLEX = 0x1000,
    DM_YRESOLUTION = 0x2000,
    DM_TTOPTION = 0x4000,
    DM_COLLATE = 0x8000,
    DM_FORMNAME = 0x10000,
    DM_LOGPIXELS = 0x20000,
    DM_BITSPERPEL = 0x40000,
    DM_PELSWIDTH = 0x80000,
    DM_PELSHEIGHT = 0x100000,
    DM_DISPLAYFLAGS = 0x200000,
    DM_DISPLAYFREQUENCY = 0x400000,
    DM_ICMMETHOD = 0x800000,
    DM_ICMINTENT = 0x1000000,
    DM_MEDIATYPE = 0x2000000,
    DM_DITHERTYPE = 0x4000000,
    DM_PANNINGWIDTH = 0x8000000,
    DM_PANNINGHEIGHT = 0x10000000,
    DM_DISPLAYFIXEDOUTPUT = 0x20000000,
    /// <summary>
    /// From here on the values repeat low bits; for example, DM_INTERLACED and DM_COPY both equal
    /// DM_PAPERSIZE (0x2).
    /// </summary>
    DM_INTERLACED = 0x00000002,
    DM_UPDATE = 0x00000001,
    DM_COPY = 0x00000002,
    DM_PROMPT = 0x00000004,
    DM_MODIFY = 0x00000008,
    DM_IN_BUFFER = 0x00000008,
    DM_IN_PROMPT = 0x00000004,
    DM_OUT_BUFFER = 0x00000002,
    DM_OUT_DEFAULT = 0x00000001,
}
