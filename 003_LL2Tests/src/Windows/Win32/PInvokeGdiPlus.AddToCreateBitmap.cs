/*
 * Adds overloads to the GDI+ interop class that take managed `ref` and `in` references instead of
 * raw pointers. Each overload pins its arguments with `fixed` and forwards them to the
 * pointer-taking overload of the same name. The native `Status` comes back unchanged, so a failure
 * shows up as a return code, not an exception. The static constructor runs before the first call
 * into the class. On non-Windows systems it first makes native library loads from this assembly
 * fail, and then it ensures GDI+ is initialized.
 */
using System;
using System.Private.Windows.GdiPlus.Resources;
using System.Reflection;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.Graphics.GdiPlus;
using Windows.Win32.System.Com;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32;

internal static partial class PInvokeGdiPlus
{
    /// <summary>
    /// The runtime runs this once, before the first use of any static member of the class. The
    /// whole class is static wrappers, so these steps always precede the first GDI+ call made
    /// through it.
    /// </summary>
    static PInvokeGdiPlus()
    {
        // Only non-Windows hosts install the resolver; on Windows, native libraries resolve the
        // normal way.
        if (!OperatingSystem.IsWindows())
        {
            // The resolver covers every `DllImport` in the executing assembly, not only this
            // class. Because the callback throws, the first native call that needs a library load
            // fails with `PlatformNotSupportedException` rather than a load error. The runtime
            // allows one resolver per assembly and throws if a second is registered.
            NativeLibrary.SetDllImportResolver(
                Assembly.GetExecutingAssembly(),
                (_, _, _) => throw new PlatformNotSupportedException(SR.PlatformNotSupported_Unix));
        }

        // This comes after the resolver is registered. On non-Windows, any library load from this
        // assembly that happens during initialization therefore already hits the throwing
        // resolver.
        GdiPlusInitialization.EnsureInitialized();
    }

    /// <summary>
    /// Pins the path and forwards the arc bounds and angles unchanged. Nothing here validates
    /// width, height or the angles; the native `Status` reports bad values.
    /// </summary>
    internal static unsafe Status GdipAddPathArc(ref GpPath path, float x, float y,
        float width, float height, float startAngle, float sweepAngle)
    {
        // The pin holds only until the block exits, so the pointer is valid only for the duration
        // of the native call.
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathArc(pathLocal, x, y, width, height, startAngle, sweepAngle);
        }
    }

    internal static unsafe Status GdipAddPathBezier(ref GpPath path, float x1, float y1,
        float x2, float y2, float x3, float y3, float x4, float y4)
    {
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathBezier(pathLocal, x1, y1, x2, y2, x3, y3, x4, y4);
        }
    }

    /// <summary>
    /// The native side reads `count` consecutive `PointF` values starting at the address of
    /// `points`. The caller must pass the first element of a contiguous buffer holding at least
    /// `count` items, for example element 0 of an array of 4 for count 4. The count is not checked
    /// here.
    /// </summary>
    internal static unsafe Status GdipAddPathBeziers(ref GpPath path, in PointF points,
        int count)
    {
        // Both pins are released together when the block ends; the order of the `fixed` clauses
        // has no effect on the call.
        fixed (PointF* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathBeziers(pathLocal, pointsLocal, count);
        }
    }

    /// <summary>
    /// Same as the `PointF` form, but `points` is the first of `count` integer `Point` values.
    /// </summary>
    internal static unsafe Status GdipAddPathBeziersI(ref GpPath path, in Point points,
        int count)
    {
        fixed (Point* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathBeziersI(pathLocal, pointsLocal, count);
        }
    }

    /// <summary>
    /// `tension` and `count` are forwarded as given; the closed-curve form differs from
    /// `GdipAddPathCurve2` only in the native function it calls.
    /// </summary>
    internal static unsafe Status GdipAddPathClosedCurve2(ref GpPath path, in PointF points,
        int count, float tension)
    {
        fixed (PointF* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathClosedCurve2(pathLocal, pointsLocal, count, tension);
        }
    }

    internal static unsafe Status GdipAddPathClosedCurve2I(ref GpPath path, in Point points,
        int count, float tension)
    {
        fixed (Point* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathClosedCurve2I(pathLocal, pointsLocal, count, tension);
        }
    }

    internal static unsafe Status GdipAddPathCurve2(ref GpPath path, in PointF points,
        int count, float tension)
    {
        fixed (PointF* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathCurve2(pathLocal, pointsLocal, count, tension);
        }
    }

    internal static unsafe Status GdipAddPathCurve2I(ref GpPath path, in Point points,
        int count, float tension)
    {
        fixed (Point* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathCurve2I(pathLocal, pointsLocal, count, tension);
        }
    }

    /// <summary>
    /// `offset` and `numberOfSegments` select a run within the `count` points and are forwarded
    /// unchecked. With count 5, offset 1 and two segments, the native side is asked to start at the
    /// second point of the pinned buffer.
    /// </summary>
    internal static unsafe Status GdipAddPathCurve3(ref GpPath path, in PointF points,
        int count, int offset, int numberOfSegments, float tension)
    {
        fixed (PointF* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathCurve3(pathLocal, pointsLocal, count, offset, numberOfSegments,
                tension);
        }
    }

    internal static unsafe Status GdipAddPathCurve3I(ref GpPath path, in Point points,
        int count, int offset, int numberOfSegments, float tension)
    {
        fixed (Point* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathCurve3I(pathLocal, pointsLocal, count, offset, numberOfSegments,
                tension);
        }
    }

    internal static unsafe Status GdipAddPathEllipse(ref GpPath path, float x, float y,
        float width, float height)
    {
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathEllipse(pathLocal, x, y, width, height);
        }
    }

    internal static unsafe Status GdipAddPathLine(ref GpPath path, float x1, float y1, float x2,
        float y2)
    {
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathLine(pathLocal, x1, y1, x2, y2);
        }
    }

    /// <summary>
    /// Passes a run of `count` points for the native side to join with lines; the same
    /// contiguous-buffer rule as the Bezier overloads applies.
    /// </summary>
    internal static unsafe Status GdipAddPathLine2(ref GpPath path, in PointF points, int count)
    {
        fixed (PointF* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathLine2(pathLocal, pointsLocal, count);
        }
    }

    internal static unsafe Status GdipAddPathLine2I(ref GpPath path, in Point points, int count)
    {
        fixed (Point* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathLine2I(pathLocal, pointsLocal, count);
        }
    }

    /// <summary>
    /// Pins both paths. If the caller passes the same path for both arguments, the two pointers are
    /// equal. `connect` is a Win32 `BOOL`, not a C# `bool`.
    /// </summary>
    internal static unsafe Status GdipAddPathPath(ref GpPath path, in GpPath addingPath,
        BOOL connect)
    {
        fixed (GpPath* addingPathLocal = &addingPath)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathPath(pathLocal, addingPathLocal, connect);
        }
    }

    internal static unsafe Status GdipAddPathPie(ref GpPath path, float x, float y,
        float width, float height, float startAngle, float sweepAngle)
    {
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathPie(pathLocal, x, y, width, height, startAngle, sweepAngle);
        }
    }

    internal static unsafe Status GdipAddPathPolygon(ref GpPath path, in PointF points,
        int count)
    {
        fixed (PointF* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathPolygon(pathLocal, pointsLocal, count);
        }
    }

    internal static unsafe Status GdipAddPathPolygonI(ref GpPath path, in Point points,
        int count)
    {
        fixed (Point* pointsLocal = &points)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathPolygonI(pathLocal, pointsLocal, count);
        }
    }

    internal static unsafe Status GdipAddPathRectangle(ref GpPath path, float x, float y,
        float width, float height)
    {
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathRectangle(pathLocal, x, y, width, height);
        }
    }

    /// <summary>
    /// `rects` is the first of `count` contiguous `RectF` values, pinned for the call.
    /// </summary>
    internal static unsafe Status GdipAddPathRectangles(ref GpPath path, in RectF rects,
        int count)
    {
        fixed (RectF* rectsLocal = &rects)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathRectangles(pathLocal, rectsLocal, count);
        }
    }

    internal static unsafe Status GdipAddPathRectanglesI(ref GpPath path, in Rect rects,
        int count)
    {
        fixed (Rect* rectsLocal = &rects)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathRectanglesI(pathLocal, rectsLocal, count);
        }
    }

    /// <summary>
    /// The string is pinned as a UTF-16 `char*`, and `length` is sent separately, so the native
    /// side uses the caller's length rather than scanning the text. Font family, layout rectangle
    /// and format are each pinned by reference.
    /// </summary>
    internal static unsafe Status GdipAddPathString(ref GpPath path, string @string,
        int length, in GpFontFamily family, int style, float emSize, in RectF layoutRect,
        in GpStringFormat format)
    {
        fixed (GpStringFormat* formatLocal = &format)
        fixed (RectF* layoutRectLocal = &layoutRect)
        fixed (GpFontFamily* familyLocal = &family)
        fixed (char* stringLocal = @string)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipAddPathString(pathLocal, stringLocal, length, familyLocal, style, emSize,
                layoutRectLocal, formatLocal);
        }
    }

    /// <summary>
    /// `state` is pinned so the native side can write the container state into the caller's
    /// variable. The caller keeps that value to end the container later.
    /// </summary>
    internal static unsafe Status GdipBeginContainer(ref GpGraphics graphics, in RectF dstrect,
        in RectF srcrect, Unit unit, ref uint state)
    {
        fixed (uint* stateLocal = &state)
        fixed (RectF* srcrectLocal = &srcrect)
        fixed (RectF* dstrectLocal = &dstrect)
        fixed (GpGraphics* graphicsLocal = &graphics)
        {
            return GdipBeginContainer(graphicsLocal, dstrectLocal, srcrectLocal, unit,
                stateLocal);
        }
    }

    /// <summary>
    /// The same state output as the overload above, without destination and source rectangles or a
    /// unit.
    /// </summary>
    internal static unsafe Status GdipBeginContainer2(ref GpGraphics graphics, ref uint state)
    {
        fixed (uint* stateLocal = &state)
        fixed (GpGraphics* graphicsLocal = &graphics)
        {
            return GdipBeginContainer2(graphicsLocal, stateLocal);
        }
    }

    /// <summary>
    /// `auxData` is a `ref void*`, so pinning its address gives a `void**` through which the native
    /// side can store a pointer in the caller's variable. `auxDataSize` is pinned the same way for
    /// a size the native side may report.
    /// </summary>
    internal static unsafe Status GdipBitmapApplyEffect(ref GpBitmap bitmap, ref CGpEffect effect,
        ref RECT roi, BOOL useAuxData, ref void* auxData, ref int auxDataSize)
    {
        fixed (int* auxDataSizeLocal = &auxDataSize)
        fixed (void** auxDataLocal = &auxData)
        fixed (RECT* roiLocal = &roi)
        fixed (CGpEffect* effectLocal = &effect)
        fixed (GpBitmap* bitmapLocal = &bitmap)
        {
            return GdipBitmapApplyEffect(bitmapLocal, effectLocal, roiLocal, useAuxData,
                auxDataLocal, auxDataSizeLocal);
        }
    }

    /// <summary>
    /// `palette` is already a raw pointer and is passed through without pinning; only the bitmap
    /// reference is fixed.
    /// </summary>
    internal static unsafe Status GdipBitmapConvertFormat(ref GpBitmap pInputBitmap, int format,
        DitherType dithertype, PaletteType palettetype, ColorPalette* palette,
        float alphaThresholdPercent)
    {
        fixed (GpBitmap* pInputBitmapLocal = &pInputBitmap)
        {
            return GdipBitmapConvertFormat(pInputBitmapLocal, format, dithertype, palettetype,
                palette, alphaThresholdPercent);
        }
    }

    /// <summary>
    /// `color` is pinned so the native call can write the pixel value into the caller's variable.
    /// That value is valid only when the returned status reports success.
    /// </summary>
    internal static unsafe Status GdipBitmapGetPixel(ref GpBitmap bitmap, int x, int y,
        ref uint color)
    {
        fixed (uint* colorLocal = &color)
        fixed (GpBitmap* bitmapLocal = &bitmap)
        {
            return GdipBitmapGetPixel(bitmapLocal, x, y, colorLocal);
        }
    }

    /// <summary>
    /// The caller's `BitmapData` is pinned only for this call, and the native side fills it in. The
    /// pin does not extend past the return, so the structure itself must stay available until it is
    /// passed to `GdipBitmapUnlockBits`.
    /// </summary>
    internal static unsafe Status GdipBitmapLockBits(ref GpBitmap bitmap, in Rect rect,
        uint flags, int format, ref BitmapData lockedBitmapData)
    {
        fixed (BitmapData* lockedBitmapDataLocal = &lockedBitmapData)
        fixed (Rect* rectLocal = &rect)
        fixed (GpBitmap* bitmapLocal = &bitmap)
        {
            return GdipBitmapLockBits(bitmapLocal, rectLocal, flags, format,
                lockedBitmapDataLocal);
        }
    }

    internal static unsafe Status GdipBitmapSetPixel(ref GpBitmap bitmap, int x, int y,
        uint color)
    {
        fixed (GpBitmap* bitmapLocal = &bitmap)
        {
            return GdipBitmapSetPixel(bitmapLocal, x, y, color);
        }
    }

    internal static unsafe Status GdipBitmapSetResolution(ref GpBitmap bitmap, float xdpi,
        float ydpi)
    {
        fixed (GpBitmap* bitmapLocal = &bitmap)
        {
            return GdipBitmapSetResolution(bitmapLocal, xdpi, ydpi);
        }
    }

    /// <summary>
    /// Takes the same kind of `BitmapData` reference that was filled by the lock call and pins it
    /// again just for the unlock.
    /// </summary>
    internal static unsafe Status GdipBitmapUnlockBits(ref GpBitmap bitmap,
        ref BitmapData lockedBitmapData)
    {
        fixed (BitmapData* lockedBitmapDataLocal = &lockedBitmapData)
        fixed (GpBitmap* bitmapLocal = &bitmap)
        {
            return GdipBitmapUnlockBits(bitmapLocal, lockedBitmapDataLocal);
        }
    }

    internal static unsafe Status GdipClearPathMarkers(ref GpPath path)
    {
        fixed (GpPath* pathLocal = &path)
        {
            return GdipClearPathMarkers(pathLocal);
        }
    }

    /// <summary>
    /// `dstBitmap` is a `ref` to the caller's pointer variable. Pinning its address gives a
    /// `GpBitmap**`, into which the native side writes the new bitmap. The caller's variable is
    /// therefore updated in place when the call succeeds.
    /// </summary>
    internal static unsafe Status GdipCloneBitmapArea(float x, float y, float width,
        float height, int format, ref GpBitmap srcBitmap, ref GpBitmap* dstBitmap)
    {
        fixed (GpBitmap** dstBitmapLocal = &dstBitmap)
        fixed (GpBitmap* srcBitmapLocal = &srcBitmap)
        {
            return GdipCloneBitmapArea(x, y, width, height, format, srcBitmapLocal,
                dstBitmapLocal);
        }
    }

    internal static unsafe Status GdipCloneBitmapAreaI(int x, int y, int width, int height,
        int format, ref GpBitmap srcBitmap, ref GpBitmap* dstBitmap)
    {
        fixed (GpBitmap** dstBitmapLocal = &dstBitmap)
        fixed (GpBitmap* srcBitmapLocal = &srcBitmap)
        {
            return GdipCloneBitmapAreaI(x, y, width, height, format, srcBitmapLocal,
                dstBitmapLocal);
        }
    }

    /// <summary>
    /// Like every Clone overload here, this pins the source object and the address of the caller's
    /// output pointer. On success, the new object's pointer is written to `cloneBrush`.
    /// </summary>
    internal static unsafe Status GdipCloneBrush(ref GpBrush brush, ref GpBrush* cloneBrush)
    {
        fixed (GpBrush** cloneBrushLocal = &cloneBrush)
        fixed (GpBrush* brushLocal = &brush)
        {
            return GdipCloneBrush(brushLocal, cloneBrushLocal);
        }
    }

    internal static unsafe Status GdipCloneCustomLineCap(ref GpCustomLineCap customCap,
        ref GpCustomLineCap* clonedCap)
    {
        fixed (GpCustomLineCap** clonedCapLocal = &clonedCap)
        fixed (GpCustomLineCap* customCapLocal = &customCap)
        {
            return GdipCloneCustomLineCap(customCapLocal, clonedCapLocal);
        }
    }

    internal static unsafe Status GdipCloneFont(ref GpFont font, ref GpFont* cloneFont)
    {
        fixed (GpFont** cloneFontLocal = &cloneFont)
        fixed (GpFont* fontLocal = &font)
        {
            return GdipCloneFont(fontLocal, cloneFontLocal);
        }
    }

    internal static unsafe Status GdipCloneFontFamily(ref GpFontFamily fontFamily,
        ref GpFontFamily* clonedFontFamily)
    {
        fixed (GpFontFamily** clonedFontFamilyLocal = &clonedFontFamily)
        fixed (GpFontFamily* fontFamilyLocal = &fontFamily)
        {
            return GdipCloneFontFamily(fontFamilyLocal, clonedFontFamilyLocal);
        }
    }

    internal static unsafe Status GdipCloneImage(ref GpImage image, ref GpImage* cloneImage)
    {
        fixed (GpImage** cloneImageLocal = &cloneImage)
        fixed (GpImage* imageLocal = &image)
        {
            return GdipCloneImage(imageLocal, cloneImageLocal);
        }
    }

    /// <summary>
    /// The source attributes are taken by `in` because they are only read. They still need pinning
    /// so that a stable address is passed.
    /// </summary>
    internal static unsafe Status GdipCloneImageAttributes(in GpImageAttributes imageattr,
        ref GpImageAttributes* cloneImageattr)
    {
        fixed (GpImageAttributes** cloneImageattrLocal = &cloneImageattr)
        fixed (GpImageAttributes* imageattrLocal = &imageattr)
        {
            return GdipCloneImageAttributes(imageattrLocal, cloneImageattrLocal);
        }
    }

    internal static unsafe Status GdipCloneMatrix(ref Matrix matrix, ref Matrix* cloneMatrix)
    {
        fixed (Matrix** cloneMatrixLocal = &cloneMatrix)
        fixed (Matrix* matrixLocal = &matrix)
        {
            return GdipCloneMatrix(matrixLocal, cloneMatrixLocal);
        }
    }

    internal static unsafe Status GdipClonePath(ref GpPath path, ref GpPath* clonePath)
    {
        fixed (GpPath** clonePathLocal = &clonePath)
        fixed (GpPath* pathLocal = &path)
        {
            return GdipClonePath(pathLocal, clonePathLocal);
        }
    }

    internal static unsafe Status GdipClonePen(ref GpPen pen, ref GpPen* clonepen)
    {
        fixed (GpPen** clonepenLocal = &clonepen)
        fixed (GpPen* penLocal = &pen)
        {
            return GdipClonePen(penLocal, clonepenLocal);
        }
    }

    internal static unsafe Status GdipCloneRegion(ref GpRegion region,
        ref GpRegion* cloneRegion)
    {
        fixed (GpRegion** cloneRegionLocal = &cloneRegion)
        fixed (GpRegion* regionLocal = &region)
        {
            return GdipCloneRegion(regionLocal, cloneRegionLocal);
        }
    }

    internal static unsafe Status GdipCloneStringFormat(in GpStringFormat format,
        ref GpStringFormat* newFormat)
    {
        fixed (GpStringFormat** newFormatLocal = &newFormat)
        fixed (GpStringFormat* formatLocal = &format)
        {
            return GdipCloneStringFormat(formatLocal, newFormatLocal);
        }
    }

    internal static unsafe Status GdipClosePathFigure(ref GpPath path)
    {
        fixed (GpPath* pathLocal = &path)
        {
            return GdipClosePathFigure(pathLocal);
        }
    }

    internal static unsafe Status GdipClosePathFigures(ref GpPath path)
    {
        fixed (GpPath* pathLocal = &path)
        {
            return GdipClosePathFigures(pathLocal);
        }
    }

    /// <summary>
    /// Pins the region and the path. `combineMode` is forwarded as given, and the native side
    /// changes `region` in place.
    /// </summary>
    internal static unsafe Status GdipCombineRegionPath(ref GpRegion region, ref GpPath path,
        CombineMode combineMode)
    {
        fixed (GpPath* pathLocal = &path)
        fixed (GpRegion* regionLocal = &region)
        {
            return GdipCombineRegionPath(regionLocal, pathLocal, combineMode);
        }
    }

    internal static unsafe Status GdipCombineRegionRect(ref GpRegion region, in RectF rect,
        CombineMode combineMode)
    {
        fixed (RectF* rectLocal = &rect)
        fixed (GpRegion* regionLocal = &region)
        {
            return GdipCombineRegionRect(regionLocal, rectLocal, combineMode);
        }
    }

    internal static unsafe Status GdipCombineRegionRegion(ref GpRegion region,
        ref GpRegion region2, CombineMode combineMode)
    {
        fixed (GpRegion* region2Local = &region2)
        fixed (GpRegion* regionLocal = &region)
        {
            return GdipCombineRegionRegion(regionLocal, region2Local, combineMode);
        }
    }

    /// <summary>
    /// `data` is the first of `sizeData` bytes. The size goes over unchecked, so the buffer must
    /// hold at least that many bytes.
    /// </summary>
    internal static unsafe Status GdipComment(ref GpGraphics graphics, uint sizeData,
        in byte data)
    {
        fixed (byte* dataLocal = &data)
        fixed (GpGraphics* graphicsLocal = &graphics)
        {
            return GdipComment(graphicsLocal, sizeData, dataLocal);
        }
    }

    /// <summary>
    /// Only the output pointer needs pinning, because the cap's size and fill flag are plain
    /// values.
    /// </summary>
    internal static unsafe Status GdipCreateAdjustableArrowCap(float height, float width,
        BOOL isFilled, ref GpAdjustableArrowCap* cap)
    {
        fixed (GpAdjustableArrowCap** capLocal = &cap)
        {
            return GdipCreateAdjustableArrowCap(height, width, isFilled, capLocal);
        }
    }

    /// <summary>
    /// The file name is pinned as a `char*`. The native side reads it as a null-terminated wide
    /// string, which .NET string storage provides after the last character.
    /// </summary>
    internal static unsafe Status GdipCreateBitmapFromFile(string filename,
        ref GpBitmap* bitmap)
    {
        fixed (GpBitmap** bitmapLocal = &bitmap)
        fixed (char* filenameLocal = filename)
        {
            return GdipCreateBitmapFromFile(filenameLocal, bitmapLocal);
        }
    }

    internal static unsafe Status GdipCreateBitmapFromFileICM(string filename,
        ref GpBitmap* bitmap)
    {
        fixed (GpBitmap** bitmapLocal = &bitmap)
        fixed (char* filenameLocal = filename)
        {
            return GdipCreateBitmapFromFileICM(filenameLocal, bitmapLocal);
        }
    }

    internal static unsafe Status GdipCreateBitmapFromGraphics(int width, int height,
        ref GpGraphics target, ref GpBitmap* bitmap)
    {
        fixed (GpBitmap** bitmapLocal = &bitmap)
        fixed (GpGraphics* targetLocal = &target)
        {
            return GdipCreateBitmapFromGraphics(width, height, targetLocal, bitmapLocal);
        }
    }

    /// <summary>
    /// `HBITMAP` and `HPALETTE` are handle values, not references, so only the output pointer is
    /// pinned.
    /// </summary>
    internal static unsafe Status GdipCreateBitmapFromHBITMAP(HBITMAP hbm, HPALETTE hpal,
        ref GpBitmap* bitmap)
    {
        fixed (GpBitmap** bitmapLocal = &bitmap)
        {
            return GdipCreateBitmapFromHBITMAP(hbm, hpal, bitmapLocal);
        }
    }

    internal static unsafe Status GdipCreateBitmapFromHICON(HICON hicon, ref GpBitmap* bitmap)
    {
        fixed (GpBitmap** bitmapLocal = &bitmap)
        {
            return GdipCreateBitmapFromHICON(hicon, bitmapLocal);
        }
    }

    /// <summary>
    /// `lpBitmapName` is pinned as a wide string alongside the output pointer; the module handle
    /// passes by value.
    /// </summary>
    internal static unsafe Status GdipCreateBitmapFromResource(HINSTANCE hInstance,
        string lpBitmapName, ref GpBitmap* bitmap)
    {
        fixed (GpBitmap** bitmapLocal = &bitmap)
        fixed (char* lpBitmapNameLocal = lpBitmapName)
        {
            return GdipCreateBitmapFromResource(hInstance, lpBitmapNameLocal, bitmapLocal);
        }
    }

    /// <summary>
    /// `stream` is already a raw COM interface pointer and is not pinned or reference-counted here,
    /// so the caller's ownership of it is unchanged.
    /// </summary>
    internal static unsafe Status GdipCreateBitmapFromStream(IStream* stream,
        ref GpBitmap* bitmap)
    {
        fixed (GpBitmap** bitmapLocal = &bitmap)
        {
            return GdipCreateBitmapFromStream(stream, bitmapLocal);
        }
    }

    internal static unsafe Status GdipCreateBitmapFromStreamICM(IStream* stream,
        ref GpBitmap* bitmap)
    {
        fixed (GpBitmap** bitmapLocal = &bitmap)
        {
            return GdipCreateBitmapFromStreamICM(stream, bitmapLocal);
        }
    }
}
