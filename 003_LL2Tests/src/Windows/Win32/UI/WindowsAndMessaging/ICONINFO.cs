using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using static Windows.Win32.PInvokeCore;

namespace Windows.Win32.UI.WindowsAndMessaging;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct ICONINFO : global::System.IDisposable
{
    internal Windows.Win32.Foundation.BOOL fIcon;

    internal uint xHotspot;

    internal uint yHotspot;

    internal Windows.Win32.Graphics.Gdi.HBITMAP hbmMask;

    internal Windows.Win32.Graphics.Gdi.HBITMAP hbmColor;

    public void Dispose()
    {
        unsafe
        {
            if (!hbmMask.IsNull)
            {
                PInvokeCore.DeleteObject((Windows.Win32.Graphics.Gdi.HGDIOBJ)hbmMask.Value);
                hbmMask = default;
            }

            if (!hbmColor.IsNull)
            {
                PInvokeCore.DeleteObject((Windows.Win32.Graphics.Gdi.HGDIOBJ)hbmColor.Value);
                hbmColor = default;
            }
        }
    }
}
