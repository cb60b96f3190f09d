using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32.System.Ole;

/// <summary>
///  Contains the type and the handle of a picture object.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal struct PICTDESC
{
    /// <summary>
    ///  The size of this structure; used for validation.
    /// </summary>
    internal uint cbSizeofstruct;

    /// <summary>
    ///  The type of picture described: bitmap, Windows metafile, icon, or enhanced metafile.
    /// </summary>
    internal PICTYPE picType
    {
        get => (PICTYPE)(short)_picType;
        set => _picType = (uint)(short)value;
    }

    private uint _picType;

    internal _Anonymous_e__Union Anonymous;

    [StructLayout(LayoutKind.Explicit)]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct _Anonymous_e__Union
    {
        /// <summary>
        ///  Meaningful only if the type field is PICTYPE_BITMAP.
        /// </summary>
        [FieldOffset(0)]
        internal _bmp_e__Struct bmp;

        /// <summary>
        ///  Meaningful only if the type field is PICTYPE_METAFILE.
        /// </summary>
        [FieldOffset(0)]
        internal _wmf_e__Struct wmf;

        /// <summary>
        ///  Meaningful only if the type field is PICTYPE_ICON.
        /// </summary>
        [FieldOffset(0)]
        internal _icon_e__Struct icon;

        /// <summary>
        ///  Meaningful only if the type field is PICTYPE_ENHMETAFILE.
        /// </summary>
        [FieldOffset(0)]
        internal _emf_e__Struct emf;

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
        internal struct _bmp_e__Struct
        {
            /// <summary>
            ///  The handle to a GDI bitmap.
            /// </summary>
            internal HBITMAP hbitmap;

            /// <summary>
            ///  An optional palette provided if 8-bit color and the picture is always drawn on the same device.
            /// </summary>
            internal HPALETTE hpal;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
        internal struct _emf_e__Struct
        {
            /// <summary>
            ///  The handle to the enhanced metafile.
            /// </summary>
            internal HENHMETAFILE hemf;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
        internal struct _icon_e__Struct
        {
            /// <summary>
            ///  The handle to the icon.
            /// </summary>
            internal HICON hicon;
        }

        [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
        internal struct _wmf_e__Struct
        {
            /// <summary>
            ///  The handle to the metafile.
            /// </summary>
            internal HMETAFILE hmeta;

            /// <summary>
            ///  The x extent to use when displaying the picture.
            /// </summary>
            internal int xExt;

            /// <summary>
            ///  The y extent to use when displaying the picture.
            /// </summary>
            internal int yExt;
        }
    }
}
