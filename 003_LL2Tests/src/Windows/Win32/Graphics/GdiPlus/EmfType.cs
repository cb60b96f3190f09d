/*
 * Integer codes passed to GDI+ to pick which record formats a recorded metafile contains.
 */
namespace Windows.Win32.Graphics.GdiPlus;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum EmfType : int
{
    EmfTypeEmfOnly = 3,
    EmfTypeEmfPlusOnly = 4,
    EmfTypeEmfPlusDual = 5,
}
