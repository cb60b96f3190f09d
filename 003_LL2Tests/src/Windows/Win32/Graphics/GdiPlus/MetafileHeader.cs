/*
 * Mirrors the GDI+ metafile header: kind, size, version, resolution and bounds, followed by a
 * union holding either a WMF or an EMF header and then the EMF+ header size and logical
 * resolution.
 */
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32.Graphics.GdiPlus;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct MetafileHeader
{
    internal MetafileType Type;
    internal uint Size;
    internal uint Version;
    internal uint EmfPlusFlags;
    internal float DpiX;
    internal float DpiY;
    internal int X;
    internal int Y;
    internal int Width;
    internal int Height;
    internal _Anonymous_e__Union Anonymous;
    internal int EmfPlusHeaderSize;
    internal int LogicalDpiX;
    internal int LogicalDpiY;

    /// <summary>
    /// Both members start at offset zero, so writing one overwrites the other, and the union is as
    /// large as the larger header; Type in the outer struct tells which one holds meaningful data.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct _Anonymous_e__Union
    {
        [FieldOffset(0)]
        internal METAHEADER WmfHeader;
        [FieldOffset(0)]
        internal ENHMETAHEADER3 EmfHeader;
    }
}
