using System;
using System.CodeDom.Compiler;

namespace Windows.Win32.Graphics.Gdi;

[Flags]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum TEXT_ALIGN_OPTIONS : uint
{
    TA_NOUPDATECP = 0x0000,
    TA_UPDATECP = 0x0001,
    TA_LEFT = 0x0000,
    TA_RIGHT = 0x0002,
    TA_CENTER = 0x0006,
    TA_TOP = 0x0000,
    TA_BOTTOM = 0x0008,
    TA_BASELINE = 0x0018,
    TA_RTLREADING = 0x0100,
    TA_MASK = Windows.Win32.Graphics.Gdi.TEXT_ALIGN_OPTIONS.TA_BASELINE | Windows.Win32.Graphics.Gdi.TEXT_ALIGN_OPTIONS.TA_CENTER | Windows.Win32.Graphics.Gdi.TEXT_ALIGN_OPTIONS.TA_UPDATECP | Windows.Win32.Graphics.Gdi.TEXT_ALIGN_OPTIONS.TA_RTLREADING,
    VTA_BASELINE = Windows.Win32.Graphics.Gdi.TEXT_ALIGN_OPTIONS.TA_BASELINE,
    VTA_LEFT = 8,
    VTA_RIGHT = 0x0000,
    VTA_CENTER = 6,
    VTA_BOTTOM = 2,
    VTA_TOP = 0x0000,
}
