/*
 * Renders an SVG file to a bitmap with Svg.Skia and SkiaSharp, then wraps that bitmap in a minimal
 * EMF file made of three records. ConvertSVG2EMF loads the picture, sizes a 32-bit BGRA bitmap to
 * the picture's cull rectangle, draws onto white, and passes the raw pixel bytes to WriteEmf.
 * WriteEmf builds the whole file in memory, and the file is then written in one call. Any failure,
 * including an exception, returns false with a message in errorString; success clears errorString.
 */
using System;
using System.IO;
using SkiaSharp;
using Svg.Skia;

namespace evrilix.ListLabel.Export.SVG;

/// <summary>
/// Converts an SVG file into an EMF file: the SVG is rendered with Svg.Skia into a bitmap (96 dpi, white background),
/// the EMF around it (header, one EMR_STRETCHDIBITS record, end) is written here.
/// </summary>
public static class SVGRendererWrapper
{
    /// <summary>
    /// The resolution given to one bitmap pixel. It sets the frame size in 0.01 mm, the reference
    /// device in the header and, as 3780 pixels per meter, the bitmap's resolution.
    /// </summary>
    private const int Dpi = 96;

    public static bool ConvertSVG2EMF(string inputFile, string outputFile, ref string errorString)
    {
        try
        {
            if (string.IsNullOrEmpty(inputFile) || !File.Exists(inputFile))
            {
                errorString = "SVG file not found: " + inputFile;
                return false;
            }

            using var svg = new SKSvg();
            SKPicture picture = svg.Load(inputFile);
            if (picture == null)
            {
                errorString = "SVG file could not be read: " + inputFile;
                return false;
            }

            SKRect bounds = picture.CullRect;
            // Fractional sizes round up so that no drawn edge is cut off; for example, a cull
            // width of 100.3 becomes 101 pixels.
            int width = (int)Math.Ceiling(bounds.Width);
            int height = (int)Math.Ceiling(bounds.Height);
            if (width <= 0 || height <= 0)
            {
                errorString = "SVG picture has no size: " + inputFile;
                return false;
            }

            using var bitmap = new SKBitmap(new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul));
            using (var canvas = new SKCanvas(bitmap))
            {
                // The bitmap is cleared to opaque white first, so transparent parts of the SVG
                // come out white in the EMF.
                canvas.Clear(SKColors.White);
                // Moves the cull rectangle's top-left corner to pixel (0,0). A picture whose
                // content starts at (20,10) would otherwise be drawn shifted and clipped at the
                // right and bottom.
                canvas.Translate(-bounds.Left, -bounds.Top);
                canvas.DrawPicture(picture);
                canvas.Flush();
            }

            // File.WriteAllBytes overwrites an existing outputFile.
            File.WriteAllBytes(outputFile, WriteEmf(width, height, bitmap.Bytes));
            errorString = string.Empty;
            return true;
        }
        catch (Exception ex)
        {
            errorString = ex.Message;
            return false;
        }
    }

    // EMF: EMR_HEADER, EMR_STRETCHDIBITS (32 bit BI_RGB, bottom-up), EMR_EOF
    private static byte[] WriteEmf(int width, int height, byte[] topDownBgra)
    {
        // These sizes must match the writes below byte for byte, because totalSize and the record
        // offsets are computed from them. The header is 108 bytes, including both header
        // extensions up to szlMicrometers.
        const int headerSize = 108;
        const int stretchFixedSize = 80;
        const int bitmapInfoSize = 40;
        const int eofSize = 20;
        // Rows carry no padding, because 32-bit rows are already 4-byte aligned. For example, 100
        // x 50 pixels give 20000 bytes of bits, a 20120-byte record and a 20248-byte file.
        int bitsSize = width * height * 4;
        int stretchSize = stretchFixedSize + bitmapInfoSize + bitsSize;
        int totalSize = headerSize + stretchSize + eofSize;
        // At 96 pixels per inch and 2540 units per inch, a width of 100 px gives round(2645.83) =
        // 2646.
        int frameRight = (int)Math.Round(width * 2540.0 / Dpi);
        int frameBottom = (int)Math.Round(height * 2540.0 / Dpi);

        using var stream = new MemoryStream(totalSize);
        using var writer = new BinaryWriter(stream);

        // EMR_HEADER
        writer.Write(1); writer.Write(headerSize);
        writer.Write(0); writer.Write(0); writer.Write(width - 1); writer.Write(height - 1); // rclBounds (pixels)
        writer.Write(0); writer.Write(0); writer.Write(frameRight); writer.Write(frameBottom); // rclFrame (0.01 mm)
        writer.Write(0x464D4520); // " EMF"
        writer.Write(0x00010000);
        writer.Write(totalSize);
        // Three records are written here. The handle count of 1 is the table entry EMF always
        // reserves, since no objects are created.
        writer.Write(3); // records
        writer.Write((ushort)1); writer.Write((ushort)0); // handles, reserved
        writer.Write(0); writer.Write(0); // description
        writer.Write(0); // palette entries
        // 9600 pixels over 2540 mm (100 inches) gives exactly 96 dpi, which keeps the reference
        // device consistent with Dpi.
        writer.Write(Dpi * 100); writer.Write(Dpi * 100); // szlDevice: reference device of 96 dpi ...
        writer.Write(2540); writer.Write(2540); // ... szlMillimeters
        writer.Write(0); writer.Write(0); writer.Write(0); // pixel format, OpenGL
        writer.Write(2540000); writer.Write(2540000); // szlMicrometers

        // EMR_STRETCHDIBITS
        writer.Write(0x51); writer.Write(stretchSize);
        writer.Write(0); writer.Write(0); writer.Write(width - 1); writer.Write(height - 1); // rclBounds
        writer.Write(0); writer.Write(0); // xDest, yDest
        writer.Write(0); writer.Write(0); // xSrc, ySrc
        writer.Write(width); writer.Write(height); // cxSrc, cySrc
        // Offsets count from the start of this record: the BITMAPINFOHEADER follows the 80 fixed
        // bytes, and the bits follow at 120.
        writer.Write(stretchFixedSize); writer.Write(bitmapInfoSize); // offBmiSrc, cbBmiSrc
        writer.Write(stretchFixedSize + bitmapInfoSize); writer.Write(bitsSize); // offBitsSrc, cbBitsSrc
        writer.Write(0); // DIB_RGB_COLORS
        writer.Write(0x00CC0020); // SRCCOPY
        writer.Write(width); writer.Write(height); // cxDest, cyDest
        // BITMAPINFOHEADER
        writer.Write(bitmapInfoSize); writer.Write(width); writer.Write(height);
        writer.Write((ushort)1); writer.Write((ushort)32);
        writer.Write(0); writer.Write(bitsSize); // BI_RGB, image size
        writer.Write(3780); writer.Write(3780); // 96 dpi in pixels per meter
        writer.Write(0); writer.Write(0);
        for (int row = height - 1; row >= 0; row--)
        {
            writer.Write(topDownBgra, row * width * 4, width * 4);
        }

        // EMR_EOF
        writer.Write(14); writer.Write(eofSize); writer.Write(0); writer.Write(16); writer.Write(eofSize);

        writer.Flush();
        return stream.ToArray();
    }
}
