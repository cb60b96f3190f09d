/*
 * Lays out a printer or display mode as fields in declaration order, so moving any field shifts
 * every later offset. dmFields records, as DEVMODE_FIELD_FLAGS bits, which of the later fields
 * hold data. Two nested unions let the same bytes carry either printer-only or display-only
 * values, so writing one view overwrites the other.
 */
#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace Windows.Win32.Graphics.Gdi;

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal partial struct DEVMODEW
{
    internal __char_32 dmDeviceName;
    internal ushort dmSpecVersion;
    internal ushort dmDriverVersion;
    /// <summary>
    /// Set dmSize to the byte size of DEVMODEW before passing the struct to Win32. dmDriverExtra
    /// counts the driver bytes that follow it.
    /// </summary>
    internal ushort dmSize;
    internal ushort dmDriverExtra;
    /// <summary>
    /// For example, a set DM_PELSWIDTH bit marks dmPelsWidth as holding data.
    /// </summary>
    internal global::Windows.Win32.Graphics.Gdi.DEVMODE_FIELD_FLAGS dmFields;
    internal DEVMODEW._Anonymous1_e__Union Anonymous1;
    internal global::Windows.Win32.Graphics.Gdi.DEVMODE_COLOR dmColor;
    internal global::Windows.Win32.Graphics.Gdi.DEVMODE_DUPLEX dmDuplex;
    internal short dmYResolution;
    internal global::Windows.Win32.Graphics.Gdi.DEVMODE_TRUETYPE_OPTION dmTTOption;
    internal global::Windows.Win32.Graphics.Gdi.DEVMODE_COLLATE dmCollate;
    internal __char_32 dmFormName;
    internal ushort dmLogPixels;
    internal uint dmBitsPerPel;
    internal uint dmPelsWidth;
    internal uint dmPelsHeight;
    internal DEVMODEW._Anonymous2_e__Union Anonymous2;
    internal uint dmDisplayFrequency;
    internal uint dmICMMethod;
    internal uint dmICMIntent;
    internal uint dmMediaType;
    internal uint dmDitherType;
    internal uint dmReserved1;
    internal uint dmReserved2;
    internal uint dmPanningWidth;
    internal uint dmPanningHeight;

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal partial struct _Anonymous1_e__Union
    {
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        internal DEVMODEW._Anonymous1_e__Union._Anonymous1_e__Struct Anonymous1;

        /// <summary>
        /// This view also starts at offset 0. The eight shorts give 16 bytes, and POINTL (8 bytes)
        /// plus two uints (8 bytes) also give 16, so both views are the same size.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        internal DEVMODEW._Anonymous1_e__Union._Anonymous2_e__Struct Anonymous2;

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
        internal partial struct _Anonymous1_e__Struct
        {
            internal short dmOrientation;
            internal short dmPaperSize;
            internal short dmPaperLength;
            internal short dmPaperWidth;
            internal short dmScale;
            internal short dmCopies;
            internal short dmDefaultSource;
            internal short dmPrintQuality;
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
        internal partial struct _Anonymous2_e__Struct
        {
            /// <summary>
            /// Its 8 bytes overlap dmOrientation through dmPaperWidth in the printer view.
            /// </summary>
            internal global::Windows.Win32.Foundation.POINTL dmPosition;
            /// <summary>
            /// Overlaps dmScale and dmCopies, and the next field overlaps dmDefaultSource and
            /// dmPrintQuality.
            /// </summary>
            internal global::Windows.Win32.Graphics.Gdi.DEVMODE_DISPLAY_ORIENTATION dmDisplayOrientation;
            internal global::Windows.Win32.Graphics.Gdi.DEVMODE_DISPLAY_FIXED_OUTPUT dmDisplayFixedOutput;
        }
    }

    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal partial struct _Anonymous2_e__Union
    {
        /// <summary>
        /// dmDisplayFlags and dmNup share these 4 bytes, so setting either one to 1 makes both read
        /// 1.
        /// </summary>
        [global::System.Runtime.InteropServices.FieldOffset(0)]
        internal uint dmDisplayFlags;

        [global::System.Runtime.InteropServices.FieldOffset(0)]
        internal uint dmNup;
    }
}
