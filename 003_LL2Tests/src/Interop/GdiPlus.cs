/*
 * Starts GDI+ once per process and declares the opaque object types, enums and fixed layouts used
 * by the GDI+ signatures. The Gp* structs are empty and serve only as pointer targets.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Graphics.GdiPlus;

internal static class GdiPlusInitialization
{
    /// <summary>
    /// Set by the static initializer, so Startup runs once before the first read; if it throws,
    /// every later use of the class raises TypeInitializationException.
    /// </summary>
    private static readonly nuint s_token = Startup();

    private static nuint Startup()
    {
        nuint token = 0;
        GdiplusStartupInput input = new GdiplusStartupInput { GdiplusVersion = 1 };
        GdiplusStartupOutput output = default;
        Status status = PInvokeCore.GdiplusStartup(ref token, in input, ref output);
        if (status != 0)
        {
            throw new ExternalException($"GdiplusStartup failed: {status}");
        }

        return token;
    }

    /// <summary>
    /// Reading s_token forces the one-time startup; the result is true when a non-zero token came
    /// back.
    /// </summary>
    internal static bool EnsureInitialized() => s_token != 0;
}

internal struct CGpEffect
{
}

internal struct GpAdjustableArrowCap
{
}

internal struct GpBitmap
{
}

internal struct GpBrush
{
}

internal struct GpCachedBitmap
{
}

internal struct GpCustomLineCap
{
}

internal struct GpFont
{
}

internal struct GpFontCollection
{
}

internal struct GpFontFamily
{
}

internal struct GpGraphics
{
}

internal struct GpHatch
{
}

internal struct GpImage
{
}

internal struct GpImageAttributes
{
}

internal struct GpLineGradient
{
}

internal struct GpMetafile
{
}

internal struct GpPath
{
}

internal struct GpPathGradient
{
}

internal struct GpPathIterator
{
}

internal struct GpPen
{
}

internal struct GpRegion
{
}

internal struct GpSolidFill
{
}

internal struct GpStringFormat
{
}

internal struct GpTexture
{
}

internal struct Matrix
{
}

internal enum Status
{
}

internal enum LineCap
{
}

internal enum InterpolationMode
{
}

internal enum PaletteType
{
}

internal enum DitherType
{
}

internal enum RotateFlipType
{
}

internal enum EmfPlusRecordType
{
}

internal enum CurveAdjustments
{
}

internal struct Rect
{
    internal int X;
    internal int Y;
    internal int Width;
    internal int Height;
}

internal struct RectF
{
    internal float X;
    internal float Y;
    internal float Width;
    internal float Height;
}

/// <summary>
/// Count uint entries follow Flags and Count in one block, so a 256-colour palette needs 8 + 256 *
/// 4 = 1032 bytes.
/// </summary>
internal struct ColorPalette
{
    internal uint Flags;
    internal uint Count;
    internal VariableLengthInlineArray<uint> Entries;
}

/// <summary>
/// Points and Types must each reference Count caller-supplied elements before GdipGetPathData fills
/// them.
/// </summary>
internal unsafe struct PathData
{
    internal int Count;
    internal PointF* Points;
    internal byte* Types;
}

internal struct EncoderParameters
{
    internal uint Count;
    internal VariableLengthInlineArray<EncoderParameter> Parameter;
}
