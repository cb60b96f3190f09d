/*
 * Pack = 2 aligns the uint fields on 2-byte boundaries, so mtSize sits at offset 6 and the whole
 * struct is 18 bytes. Default packing would move mtSize to offset 8 and grow the struct to 24
 * bytes.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Graphics.Gdi;

[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal partial struct METAHEADER
{
    internal ushort mtType;
    internal ushort mtHeaderSize;
    internal ushort mtVersion;
    internal uint mtSize;
    internal ushort mtNoObjects;
    internal uint mtMaxRecord;
    internal ushort mtNoParameters;
}
