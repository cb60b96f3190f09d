/*
 * Defines GDI handle wrappers and the LOGFONTW layout used by the GDI+ signatures. Each handle is
 * a single-pointer struct that marshals as the native handle; some accept an nint so handles
 * obtained elsewhere can be wrapped.
 */
namespace Windows.Win32.Graphics.Gdi;

internal readonly unsafe struct HDC
{
    internal readonly void* Value;
}

internal readonly unsafe struct HBITMAP
{
    internal readonly void* Value;

    internal HBITMAP(nint value) => Value = (void*)value;

    /// <summary>
    /// True only when the stored pointer is null, for example when a creation call left the handle
    /// unset.
    /// </summary>
    internal bool IsNull => Value == null;
}

internal readonly unsafe struct HBRUSH
{
    internal readonly void* Value;
}

internal readonly unsafe struct HMONITOR
{
    internal readonly void* Value;
}

internal readonly unsafe struct HRGN
{
    internal readonly void* Value;
}

internal readonly unsafe struct HPALETTE
{
    internal readonly void* Value;

    internal HPALETTE(nint value) => Value = (void*)value;
}

internal readonly unsafe struct HMETAFILE
{
    internal readonly void* Value;

    internal HMETAFILE(nint value) => Value = (void*)value;
}

internal readonly unsafe struct HENHMETAFILE
{
    internal readonly void* Value;

    internal HENHMETAFILE(nint value) => Value = (void*)value;
}

internal readonly unsafe struct HGDIOBJ
{
    internal readonly void* Value;

    internal HGDIOBJ(void* value) => Value = value;

    public static explicit operator HGDIOBJ(void* value) => new HGDIOBJ(value);
}

/// <summary>
/// Field order and sizes follow Win32 LOGFONTW, so the struct can be passed by pointer to
/// GdipCreateFontFromLogfont or filled by GdipGetLogFont.
/// </summary>
internal struct LOGFONTW
{
    internal int lfHeight;
    internal int lfWidth;
    internal int lfEscapement;
    internal int lfOrientation;
    internal int lfWeight;
    internal byte lfItalic;
    internal byte lfUnderline;
    internal byte lfStrikeOut;
    internal byte lfCharSet;
    internal byte lfOutPrecision;
    internal byte lfClipPrecision;
    internal byte lfQuality;
    internal byte lfPitchAndFamily;
    /// <summary>
    /// The face name is stored inline, which keeps the whole struct one contiguous block for native
    /// calls.
    /// </summary>
    internal __char_32 lfFaceName;
}
