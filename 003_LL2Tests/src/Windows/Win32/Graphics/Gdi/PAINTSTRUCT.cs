/*
 * Carries an HDC, three BOOL fields and the rcPaint rectangle in native order. Each BOOL is a full
 * 32-bit int, so test fErase for nonzero rather than for equality with 1.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Graphics.Gdi;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal partial struct PAINTSTRUCT
{
    internal global::Windows.Win32.Graphics.Gdi.HDC hdc;
    internal global::Windows.Win32.Foundation.BOOL fErase;
    internal global::Windows.Win32.Foundation.RECT rcPaint;
    internal global::Windows.Win32.Foundation.BOOL fRestore;
    internal global::Windows.Win32.Foundation.BOOL fIncUpdate;
    internal __byte_32 rgbReserved;
}
