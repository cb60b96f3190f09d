/*
 * Describes one GDI+ image codec; the string and byte pointers refer to memory this struct does
 * not own.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.GdiPlus;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct ImageCodecInfo
{
    internal Guid Clsid;
    internal Guid FormatID;
    internal PCWSTR CodecName;
    internal PCWSTR DllName;
    internal PCWSTR FormatDescription;
    internal PCWSTR FilenameExtension;
    internal PCWSTR MimeType;
    internal uint Flags;
    internal uint Version;
    /// <summary>
    /// The signature buffers hold SigCount patterns of SigSize bytes each; for example, 2 and 8
    /// mean 16 bytes in both SigPattern and SigMask.
    /// </summary>
    internal uint SigCount;
    internal uint SigSize;
    internal unsafe byte* SigPattern;
    internal unsafe byte* SigMask;
}
