/*
 * Mirrors the native wide-string document-info record handed to print-job start calls.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace Windows.Win32.Storage.Xps;
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct DOCINFOW
{
	/// <summary>
	/// By native convention this carries the struct's own byte size.
	/// </summary>
	internal int cbSize;
	internal Windows.Win32.Foundation.PCWSTR lpszDocName;
	internal Windows.Win32.Foundation.PCWSTR lpszOutput;
	internal Windows.Win32.Foundation.PCWSTR lpszDatatype;
	internal uint fwType;
}
