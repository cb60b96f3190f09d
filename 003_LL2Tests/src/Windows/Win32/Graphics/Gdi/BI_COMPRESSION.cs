/*
 * A plain enumeration of bitmap compression kinds, numbered 0 to 5. BI_RGB is 0, so a zero-filled
 * value or default(BI_COMPRESSION) reads as BI_RGB.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Graphics.Gdi;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum BI_COMPRESSION : uint
{
    BI_RGB = 0x00000000,
    BI_RLE8 = 0x00000001,
    BI_RLE4 = 0x00000002,
    BI_BITFIELDS = 0x00000003,
    BI_JPEG = 0x00000004,
    BI_PNG = 0x00000005,
}
