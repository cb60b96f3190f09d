using System.CodeDom.Compiler;
using Windows.Win32.Foundation;

namespace Windows.Win32.Graphics.GdiPlus;

#region ENHMETAHEADER3

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct ENHMETAHEADER3
{
    internal uint iType;
    internal uint nSize;
    internal RECTL rclBounds;
    internal RECTL rclFrame;
    internal uint dSignature;
    internal uint nVersion;
    internal uint nBytes;
    internal uint nRecords;
    internal ushort nHandles;
    internal ushort sReserved;
    internal uint nDescription;
    internal uint offDescription;
    internal uint nPalEntries;
    internal SIZE szlDevice;
    internal SIZE szlMillimeters;
}

#endregion
