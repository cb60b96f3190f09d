/*
 * Defines OLE constants and parameter layouts: clipboard format codes, drag-and-drop effects,
 * dispatch property capability bits, parameter flags and picture kinds. The flag enums combine by
 * bitwise OR, while the plain enums hold one value at a time. PARAMDESC reaches an optional
 * PARAMDESCEX through a pointer, and the PARAMFLAGS in the same struct say whether that pointer
 * matters.
 */
namespace Windows.Win32.System.Ole
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal enum CLIPBOARD_FORMAT : ushort
    {
        CF_TEXT = 1,
        CF_BITMAP = 2,
        CF_METAFILEPICT = 3,
        CF_SYLK = 4,
        CF_DIF = 5,
        CF_TIFF = 6,
        CF_OEMTEXT = 7,
        CF_DIB = 8,
        CF_PALETTE = 9,
        CF_PENDATA = 10,
        CF_RIFF = 11,
        CF_WAVE = 12,
        CF_UNICODETEXT = 13,
        CF_ENHMETAFILE = 14,
        CF_HDROP = 15,
        CF_LOCALE = 16,
        CF_DIBV5 = 17,
        CF_MAX = 18,
        CF_OWNERDISPLAY = 128,
        /// <summary>
        /// Each display format is 128 plus a standard code: 129 = 128 + CF_TEXT (1), 130 = 128 +
        /// CF_BITMAP (2), 142 = 128 + CF_ENHMETAFILE (14).
        /// </summary>
        CF_DSPTEXT = 129,
        CF_DSPBITMAP = 130,
        CF_DSPMETAFILEPICT = 131,
        CF_DSPENHMETAFILE = 142,
        /// <summary>
        /// These are inclusive ranges: 512 through 767 gives 256 private codes, and 768 through
        /// 1023 gives another 256 for GDI objects.
        /// </summary>
        CF_PRIVATEFIRST = 512,
        CF_PRIVATELAST = 767,
        CF_GDIOBJFIRST = 768,
        CF_GDIOBJLAST = 1023,
    }
    [global::System.Flags]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal enum DROPEFFECT : uint
    {
        DROPEFFECT_NONE = 0,
        DROPEFFECT_COPY = 1,
        DROPEFFECT_MOVE = 2,
        DROPEFFECT_LINK = 4,
        /// <summary>
        /// SCROLL is the top bit, 0x80000000, which needs the uint base type; COPY | MOVE gives 3.
        /// </summary>
        DROPEFFECT_SCROLL = 2147483648,
    }
    [global::System.Flags]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal enum FDEX_PROP_FLAGS : uint
    {
        /// <summary>
        /// The bits come in Can/Cannot pairs, so fdexPropCanGet | fdexPropCanPut = 5.
        /// </summary>
        fdexPropCanGet = 1,
        fdexPropCannotGet = 2,
        fdexPropCanPut = 4,
        fdexPropCannotPut = 8,
        fdexPropCanPutRef = 16,
        fdexPropCannotPutRef = 32,
        fdexPropNoSideEffects = 64,
        fdexPropDynamicType = 128,
        fdexPropCanCall = 256,
        fdexPropCannotCall = 512,
        fdexPropCanConstruct = 1024,
        fdexPropCannotConstruct = 2048,
        fdexPropCanSourceEvents = 4096,
        fdexPropCannotSourceEvents = 8192,
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct PARAMDESC
    {
        /// <summary>
        /// Under the COM type-library convention, this is read only when wParamFlags has
        /// PARAMFLAG_FHASDEFAULT (0x20), and varDefaultValue then holds the default.
        /// </summary>
        internal unsafe PARAMDESCEX* pparamdescex;
        internal PARAMFLAGS wParamFlags;
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct PARAMDESCEX
    {
        internal uint cBytes;
        internal Windows.Win32.System.Variant.VARIANT varDefaultValue;
    }
    [global::System.Flags]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal enum PARAMFLAGS : ushort
    {
        PARAMFLAG_NONE = 0,
        PARAMFLAG_FIN = 0x00000001,
        PARAMFLAG_FOUT = 0x00000002,
        PARAMFLAG_FLCID = 0x00000004,
        PARAMFLAG_FRETVAL = 0x00000008,
        PARAMFLAG_FOPT = 0x00000010,
        PARAMFLAG_FHASDEFAULT = 0x00000020,
        PARAMFLAG_FHASCUSTDATA = 0x00000040,
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal enum PICTYPE : short
    {
        /// <summary>
        /// The value -1 is why the base type is a signed short.
        /// </summary>
        PICTYPE_UNINITIALIZED = -1,
        PICTYPE_NONE = 0,
        PICTYPE_BITMAP = 1,
        PICTYPE_METAFILE = 2,
        PICTYPE_ICON = 3,
        PICTYPE_ENHMETAFILE = 4,
    }

}
