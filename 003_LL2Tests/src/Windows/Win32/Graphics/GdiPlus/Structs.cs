/*
 * Declares GDI+ structs whose field order is their native layout; the placeable WMF header packs
 * to two bytes so each field lands at its native offset.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace Windows.Win32.Graphics.GdiPlus;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct TintParams
{
	/// <summary>
	/// Two sequential ints, eight bytes in all.
	/// </summary>
	internal int hue;
	internal int amount;
}
/// <summary>
/// Pack = 2 caps alignment at two bytes, so Hmf follows Key at offset 4 and the uint Reserved after
/// Inch gets no four-byte padding.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 2)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct WmfPlaceableFileHeader
{
	internal uint Key;
	internal short Hmf;
	internal PWMFRect16 BoundingBox;
	internal short Inch;
	internal uint Reserved;
	internal short Checksum;
}
