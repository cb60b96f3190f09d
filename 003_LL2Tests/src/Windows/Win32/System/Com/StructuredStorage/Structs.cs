/*
 * Declares counted arrays for vector property values: each pairs a uint element count with a
 * pointer to the first element. All share the same layout, a uint then a pointer, and differ only
 * in element type. CA has no element type and public fields, so it can stand in for any of them.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace Windows.Win32.System.Com.StructuredStorage;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct BSTRBLOB
{
	/// <summary>
	/// Byte count for pData, not a character count.
	/// </summary>
	internal uint cbSize;
	internal byte* pData;
}
internal unsafe struct CA
{
	/// <summary>
	/// Element count, not a byte count; the element size depends on which typed array this stands
	/// for.
	/// </summary>
	public uint cElems;
	public void* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CABOOL
{
	internal uint cElems;
	internal Windows.Win32.Foundation.VARIANT_BOOL* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CABSTR
{
	internal uint cElems;
	internal Windows.Win32.Foundation.BSTR* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CABSTRBLOB
{
	internal uint cElems;
	internal BSTRBLOB* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CAC
{
	internal uint cElems;
	/// <summary>
	/// A single char pointer: cElems chars, counted, not ended by a terminator.
	/// </summary>
	internal Windows.Win32.Foundation.PSTR pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CACLIPDATA
{
	internal uint cElems;
	internal CLIPDATA* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CACLSID
{
	internal uint cElems;
	internal global::System.Guid* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CACY
{
	internal uint cElems;
	internal CY* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CADATE
{
	internal uint cElems;
	/// <summary>
	/// Dates held as double, the same element type as CADBL.
	/// </summary>
	internal double* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CADBL
{
	internal uint cElems;
	internal double* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CAFILETIME
{
	internal uint cElems;
	internal global::System.Runtime.InteropServices.ComTypes.FILETIME* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CAFLT
{
	internal uint cElems;
	internal float* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CAH
{
	internal uint cElems;
	/// <summary>
	/// 64-bit signed elements.
	/// </summary>
	internal long* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CAI
{
	internal uint cElems;
	internal short* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CAL
{
	internal uint cElems;
	internal int* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CALPSTR
{
	internal uint cElems;
	/// <summary>
	/// An array of string pointers, each pointing to its own text.
	/// </summary>
	internal Windows.Win32.Foundation.PSTR* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CALPWSTR
{
	internal uint cElems;
	internal Windows.Win32.Foundation.PWSTR* pElems;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct CAPROPVARIANT
{
	internal uint cElems;
	/// <summary>
	/// Elements are full PROPVARIANTs, so a vector can hold mixed value types.
	/// </summary>
	internal PROPVARIANT* pElems;
}
