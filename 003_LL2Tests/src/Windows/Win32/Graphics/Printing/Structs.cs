/*
 * Mirrors the native level-4 printer record: two wide-string pointers and an attribute bit set.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace Windows.Win32.Graphics.Printing;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct PRINTER_INFO_4W
{
	/// <summary>
	/// Raw pointers; the struct holds only addresses, not the text.
	/// </summary>
	internal Windows.Win32.Foundation.PWSTR pPrinterName;
	internal Windows.Win32.Foundation.PWSTR pServerName;
	internal uint Attributes;
}
