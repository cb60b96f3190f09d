/*
 * Declares the GDI+ flat API as P/Invoke methods. Each binds to its exact export name and loads
 * gdiplus.dll only from System32. Failures come back as a Status, where 0 means success, and not
 * as exceptions, so callers must check it. Objects pass as pointers to the empty Gp* structs.
 * Create and Clone calls write a new pointer through a double-pointer parameter, and the caller
 * frees it later with the matching Delete or Dispose call. GdiPlusInitialization must have started
 * GDI+ before any of these run.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32
{
    internal static partial class PInvokeGdiPlus
    {
        /// <summary>
        /// Appends an elliptical arc inside the x, y, width, height box to the current figure;
        /// angles are in degrees, so start 0 with sweep 90 adds a quarter arc from the rightmost
        /// point.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathArc(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, float x, float y, float width, float height, float startAngle, float sweepAngle);

        /// <summary>
        /// Adds one cubic Bézier from (x1, y1) to (x4, y4), with (x2, y2) and (x3, y3) as the
        /// control points.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathBezier(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4);

        /// <summary>
        /// count must be 3n + 1: the first point starts the curve and each following group of three
        /// adds a segment, so 7 points give 2 curves.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathBeziers(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count);

        /// <summary>
        /// Integer-coordinate form of GdipAddPathBeziers; the Point array follows the same 3n + 1
        /// rule.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathBeziersI(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count);

        /// <summary>
        /// Adds a cardinal spline through all count points as a new figure and closes it; tension 0
        /// gives straight edges, larger values give rounder ones.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathClosedCurve2(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count, float tension);

        /// <summary>
        /// Integer-point form of GdipAddPathClosedCurve2, with the same tension meaning.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathClosedCurve2I(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count, float tension);

        /// <summary>
        /// Adds an open cardinal spline through count points, which needs at least two; tension
        /// controls how far the curve bows between points.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathCurve2(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count, float tension);

        /// <summary>
        /// Integer-point form of GdipAddPathCurve2.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathCurve2I(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count, float tension);

        /// <summary>
        /// Adds only numberOfSegments segments, starting at points[offset], but neighbouring points
        /// still shape the ends; with count 5, offset 1 and 2 segments, the curve runs from point 1
        /// to point 3.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathCurve3(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count, int offset, int numberOfSegments, float tension);

        /// <summary>
        /// Integer-point form of GdipAddPathCurve3; offset plus numberOfSegments must stay within
        /// count.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathCurve3I(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count, int offset, int numberOfSegments, float tension);

        /// <summary>
        /// Adds a closed ellipse fitted to the rectangle as a separate figure of Bézier segments.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathEllipse(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, float x, float y, float width, float height);

        /// <summary>
        /// Adds one straight segment to the open figure; if the figure already has points, its last
        /// point is joined to (x1, y1).
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathLine(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, float x1, float y1, float x2, float y2);

        /// <summary>
        /// Adds count - 1 connected segments through the points in order, so 4 points produce 3
        /// lines.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathLine2(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count);

        /// <summary>
        /// Integer-point form of GdipAddPathLine2.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathLine2I(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count);

        /// <summary>
        /// Appends the figures of addingPath; when connect is true, its first figure joins the
        /// current open figure instead of starting a new one; addingPath itself is only read.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathPath(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.GpPath* addingPath, global::Windows.Win32.Foundation.BOOL connect);

        /// <summary>
        /// Adds a closed wedge made of the arc plus two radii to the ellipse centre, always as its
        /// own figure.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathPie(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, float x, float y, float width, float height, float startAngle, float sweepAngle);

        /// <summary>
        /// Adds a closed figure through count points; the last point is joined back to the first
        /// automatically.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathPolygon(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count);

        /// <summary>
        /// Integer-point form of GdipAddPathPolygon.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathPolygonI(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count);

        /// <summary>
        /// Adds the rectangle as a separate closed four-point figure.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathRectangle(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, float x, float y, float width, float height);

        /// <summary>
        /// Adds each of the count RectF entries as its own closed figure, in array order.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathRectangles(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.RectF* rects, int count);

        /// <summary>
        /// Integer-rectangle form of GdipAddPathRectangles.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathRectanglesI(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.Rect* rects, int count);

        /// <summary>
        /// Adds glyph outlines for length characters laid out in layoutRect; style holds font style
        /// bits, emSize is in world units, and length -1 means the string is null-terminated.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipAddPathString(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, char* @string, int length, global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* family, int style, float emSize, global::Windows.Win32.Graphics.GdiPlus.RectF* layoutRect, global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format);

        /// <summary>
        /// Opens a nested graphics state mapping srcrect, measured in unit, onto dstrect; the value
        /// written to state must later go to GdipEndContainer, with containers closed in reverse
        /// order.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipBeginContainer(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.RectF* dstrect, global::Windows.Win32.Graphics.GdiPlus.RectF* srcrect, global::Windows.Win32.Graphics.GdiPlus.Unit unit, uint* state);

        /// <summary>
        /// Opens a nested container without any rectangle mapping; the state value is later passed
        /// to GdipEndContainer.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipBeginContainer2(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, uint* state);

        /// <summary>
        /// Runs an effect made by GdipCreateEffect on the bitmap in place, limited to roi when it
        /// is not null; with useAuxData true, extra output comes back through auxData and
        /// auxDataSize.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipBitmapApplyEffect(global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmap, global::Windows.Win32.Graphics.GdiPlus.CGpEffect* effect, global::Windows.Win32.Foundation.RECT* roi, global::Windows.Win32.Foundation.BOOL useAuxData, void** auxData, int* auxDataSize);

        /// <summary>
        /// Converts the bitmap's pixels in place to the pixel format in format; for indexed
        /// targets, palette and palettetype give the colours, and alphaThresholdPercent decides
        /// which pixels become transparent.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipBitmapConvertFormat(global::Windows.Win32.Graphics.GdiPlus.GpBitmap* pInputBitmap, int format, global::Windows.Win32.Graphics.GdiPlus.DitherType dithertype, global::Windows.Win32.Graphics.GdiPlus.PaletteType palettetype, global::Windows.Win32.Graphics.GdiPlus.ColorPalette* palette, float alphaThresholdPercent);

        /// <summary>
        /// Writes the colour at (x, y) into color as packed 0xAARRGGBB; the coordinates must lie
        /// inside the bitmap or a non-zero Status returns.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipBitmapGetPixel(global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmap, int x, int y, uint* color);

        /// <summary>
        /// Locks rect and fills lockedBitmapData with a scan-line pointer and stride; flags choose
        /// read and write access, and every successful lock must be paired with
        /// GdipBitmapUnlockBits.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipBitmapLockBits(global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmap, global::Windows.Win32.Graphics.GdiPlus.Rect* rect, uint flags, int format, global::Windows.Win32.Graphics.GdiPlus.BitmapData* lockedBitmapData);

        /// <summary>
        /// color is packed as 0xAARRGGBB, so opaque blue is 0xFF0000FF; the pixel must lie inside
        /// the bitmap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipBitmapSetPixel(global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmap, int x, int y, uint color);

        /// <summary>
        /// Changes only the recorded DPI, which affects drawn physical size; the pixel width and
        /// height stay the same.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipBitmapSetResolution(global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmap, float xdpi, float ydpi);

        /// <summary>
        /// Ends a lock made by GdipBitmapLockBits; pass the same BitmapData, and for write locks
        /// this is where the edited pixels are committed.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipBitmapUnlockBits(global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmap, global::Windows.Win32.Graphics.GdiPlus.BitmapData* lockedBitmapData);

        /// <summary>
        /// Removes every marker set with GdipSetPathMarker; points and figures are left unchanged.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipClearPathMarkers(global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Copies the source rectangle into a new bitmap in the given pixel format; the caller owns
        /// dstBitmap and disposes it with GdipDisposeImage.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneBitmapArea(float x, float y, float width, float height, int format, global::Windows.Win32.Graphics.GdiPlus.GpBitmap* srcBitmap, global::Windows.Win32.Graphics.GdiPlus.GpBitmap** dstBitmap);

        /// <summary>
        /// Integer-rectangle form of GdipCloneBitmapArea, with the same ownership of the result.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneBitmapAreaI(int x, int y, int width, int height, int format, global::Windows.Win32.Graphics.GdiPlus.GpBitmap* srcBitmap, global::Windows.Win32.Graphics.GdiPlus.GpBitmap** dstBitmap);

        /// <summary>
        /// Writes an independent copy of any brush kind into cloneBrush; each brush is later freed
        /// separately with GdipDeleteBrush.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneBrush(global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.GpBrush** cloneBrush);

        /// <summary>
        /// Copies a custom or adjustable arrow cap; the copy is freed with GdipDeleteCustomLineCap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneCustomLineCap(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap** clonedCap);

        /// <summary>
        /// Copies the font; the clone is released with GdipDeleteFont independently of the
        /// original.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneFont(global::Windows.Win32.Graphics.GdiPlus.GpFont* font, global::Windows.Win32.Graphics.GdiPlus.GpFont** cloneFont);

        /// <summary>
        /// Writes a copy of the family handle into clonedFontFamily; it is released with
        /// GdipDeleteFontFamily.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneFontFamily(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* fontFamily, global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** clonedFontFamily);

        /// <summary>
        /// Copies a bitmap or metafile, including its frames; the copy is released with
        /// GdipDisposeImage.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneImage(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.GpImage** cloneImage);

        /// <summary>
        /// Copies every colour adjustment of the attributes object; free the copy with
        /// GdipDisposeImageAttributes.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneImageAttributes(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes** cloneImageattr);

        /// <summary>
        /// Copies the six matrix elements into a new matrix that the caller frees with
        /// GdipDeleteMatrix.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneMatrix(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Graphics.GdiPlus.Matrix** cloneMatrix);

        /// <summary>
        /// Copies points, types and fill mode into a new path that is freed with GdipDeletePath.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipClonePath(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.GpPath** clonePath);

        /// <summary>
        /// Copies the pen with its caps, dashes and transform; release it with GdipDeletePen.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipClonePen(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.GpPen** clonepen);

        /// <summary>
        /// Copies the region into a new object that the caller frees with GdipDeleteRegion.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneRegion(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.GpRegion** cloneRegion);

        /// <summary>
        /// Copies alignment, flags, tabs and ranges into a new format that is freed with
        /// GdipDeleteStringFormat.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCloneStringFormat(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format, global::Windows.Win32.Graphics.GdiPlus.GpStringFormat** newFormat);

        /// <summary>
        /// Closes only the current figure with a line back to its start; the next added shape
        /// begins a new figure.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipClosePathFigure(global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Closes every open figure in the path, not just the last one.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipClosePathFigures(global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Replaces region with its combination with the path's filled area under combineMode, such
        /// as intersect or union; path is unchanged.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCombineRegionPath(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode);

        /// <summary>
        /// Combines region with the rectangle in place, using the operation chosen by combineMode.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCombineRegionRect(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.RectF* rect, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode);

        /// <summary>
        /// Combines region with region2 in place; region2 is only read and stays owned by the
        /// caller.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCombineRegionRegion(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.GpRegion* region2, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode);

        /// <summary>
        /// Inserts sizeData bytes from data as a comment record; it only has an effect while
        /// graphics records into a metafile.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipComment(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, uint sizeData, byte* data);

        /// <summary>
        /// height and width are multiples of the pen width, so height 3 on a 2-unit pen gives a
        /// 6-unit arrow; free the cap with GdipDeleteCustomLineCap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateAdjustableArrowCap(float height, float width, global::Windows.Win32.Foundation.BOOL isFilled, global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap** cap);

        /// <summary>
        /// filename must be a null-terminated UTF-16 path; GDI+ keeps the file open until the
        /// bitmap is disposed.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateBitmapFromFile(char* filename, global::Windows.Win32.Graphics.GdiPlus.GpBitmap** bitmap);

        /// <summary>
        /// Same as GdipCreateBitmapFromFile, but applies any colour management data embedded in the
        /// file.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateBitmapFromFileICM(char* filename, global::Windows.Win32.Graphics.GdiPlus.GpBitmap** bitmap);

        /// <summary>
        /// Creates an empty width by height bitmap whose resolution matches target; no pixels are
        /// copied from target.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateBitmapFromGraphics(int width, int height, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* target, global::Windows.Win32.Graphics.GdiPlus.GpBitmap** bitmap);

        /// <summary>
        /// Copies the GDI bitmap's pixels, using hpal for palette-based bitmaps; the caller still
        /// owns hbm and must delete it separately.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateBitmapFromHBITMAP(global::Windows.Win32.Graphics.Gdi.HBITMAP hbm, global::Windows.Win32.Graphics.Gdi.HPALETTE hpal, global::Windows.Win32.Graphics.GdiPlus.GpBitmap** bitmap);

        /// <summary>
        /// Copies the icon's image into a new bitmap; the icon handle stays owned by the caller.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateBitmapFromHICON(global::Windows.Win32.UI.WindowsAndMessaging.HICON hicon, global::Windows.Win32.Graphics.GdiPlus.GpBitmap** bitmap);

        /// <summary>
        /// Loads the bitmap resource named lpBitmapName from the module identified by hInstance.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateBitmapFromResource(global::Windows.Win32.Foundation.HINSTANCE hInstance, char* lpBitmapName, global::Windows.Win32.Graphics.GdiPlus.GpBitmap** bitmap);

        /// <summary>
        /// GDI+ keeps the stream and may read it again later, so the stream must stay open while
        /// the bitmap exists.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateBitmapFromStream(global::Windows.Win32.System.Com.IStream* stream, global::Windows.Win32.Graphics.GdiPlus.GpBitmap** bitmap);

        /// <summary>
        /// Stream form of the colour-managed loader; the same stream lifetime rule applies.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateBitmapFromStreamICM(global::Windows.Win32.System.Com.IStream* stream, global::Windows.Win32.Graphics.GdiPlus.GpBitmap** bitmap);

        /// <summary>
        /// Builds a copy optimised for graphics' device; it goes stale if the display format
        /// changes and is freed with GdipDeleteCachedBitmap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateCachedBitmap(global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmap, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpCachedBitmap** cachedBitmap);

        /// <summary>
        /// Builds a cap from a fill or stroke path; baseCap is drawn beneath it and baseInset
        /// shifts where the line ends; free with GdipDeleteCustomLineCap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateCustomLineCap(global::Windows.Win32.Graphics.GdiPlus.GpPath* fillPath, global::Windows.Win32.Graphics.GdiPlus.GpPath* strokePath, global::Windows.Win32.Graphics.GdiPlus.LineCap baseCap, float baseInset, global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap** customCap);

        /// <summary>
        /// guid is passed by value and selects the effect kind; set its parameters with
        /// GdipSetEffectParameters and free it with GdipDeleteEffect.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateEffect(global::System.Guid guid, global::Windows.Win32.Graphics.GdiPlus.CGpEffect** effect);

        /// <summary>
        /// emSize is measured in unit and style holds font style bits; a style the family lacks
        /// makes this fail, and the font is freed with GdipDeleteFont.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateFont(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* fontFamily, float emSize, int style, global::Windows.Win32.Graphics.GdiPlus.Unit unit, global::Windows.Win32.Graphics.GdiPlus.GpFont** font);

        /// <summary>
        /// A null fontCollection searches installed fonts; an unknown name returns a non-zero
        /// Status and leaves no family to free.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateFontFamilyFromName(global::Windows.Win32.Foundation.PCWSTR name, global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* fontCollection, global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** fontFamily);

        /// <summary>
        /// Creates a font matching the one currently selected into hdc.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateFontFromDC(global::Windows.Win32.Graphics.Gdi.HDC hdc, global::Windows.Win32.Graphics.GdiPlus.GpFont** font);

        /// <summary>
        /// Builds a font from the LOGFONTW fields, using hdc to interpret lfHeight as a device
        /// size.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateFontFromLogfont(global::Windows.Win32.Graphics.Gdi.HDC hdc, global::Windows.Win32.Graphics.Gdi.LOGFONTW* logfont, global::Windows.Win32.Graphics.GdiPlus.GpFont** font);

        /// <summary>
        /// Graphics that draw onto hdc; delete the graphics before releasing or deleting the DC.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateFromHDC(global::Windows.Win32.Graphics.Gdi.HDC hdc, global::Windows.Win32.Graphics.GdiPlus.GpGraphics** graphics);

        /// <summary>
        /// Like GdipCreateFromHDC, but hDevice names the device, such as a printer, that the DC
        /// belongs to.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateFromHDC2(global::Windows.Win32.Graphics.Gdi.HDC hdc, global::Windows.Win32.Foundation.HANDLE hDevice, global::Windows.Win32.Graphics.GdiPlus.GpGraphics** graphics);

        /// <summary>
        /// Graphics for the window's client area; free it with GdipDeleteGraphics.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateFromHWND(global::Windows.Win32.Foundation.HWND hwnd, global::Windows.Win32.Graphics.GdiPlus.GpGraphics** graphics);

        /// <summary>
        /// Semi-transparent pixels are blended over the background ARGB colour; the caller deletes
        /// the returned HBITMAP with DeleteObject.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateHBITMAPFromBitmap(global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmap, global::Windows.Win32.Graphics.Gdi.HBITMAP* hbmReturn, uint background);

        /// <summary>
        /// Returns a new icon handle that the caller destroys with DestroyIcon.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateHICONFromBitmap(global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmap, global::Windows.Win32.UI.WindowsAndMessaging.HICON* hbmReturn);

        /// <summary>
        /// forecol colours the hatch lines and backcol the gaps, both in ARGB; the hatch is freed
        /// with GdipDeleteBrush.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateHatchBrush(global::Windows.Win32.Graphics.GdiPlus.HatchStyle hatchstyle, uint forecol, uint backcol, global::Windows.Win32.Graphics.GdiPlus.GpHatch** brush);

        /// <summary>
        /// Starts with no colour adjustments set; free the object with GdipDisposeImageAttributes.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateImageAttributes(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes** imageattr);

        /// <summary>
        /// Blends from color1 at point1 to color2 at point2, with wrapMode deciding how the pattern
        /// repeats; the two points must differ.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateLineBrush(global::Windows.Win32.Graphics.GdiPlus.PointF* point1, global::Windows.Win32.Graphics.GdiPlus.PointF* point2, uint color1, uint color2, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapMode, global::Windows.Win32.Graphics.GdiPlus.GpLineGradient** lineGradient);

        /// <summary>
        /// mode picks horizontal, vertical or a diagonal blend across rect; color1 starts at its
        /// leading edge.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateLineBrushFromRect(global::Windows.Win32.Graphics.GdiPlus.RectF* rect, uint color1, uint color2, global::Windows.Win32.Graphics.GdiPlus.LinearGradientMode mode, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapMode, global::Windows.Win32.Graphics.GdiPlus.GpLineGradient** lineGradient);

        /// <summary>
        /// angle is in degrees clockwise from the x-axis; with isAngleScalable true, it is adjusted
        /// to the rectangle's aspect ratio.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateLineBrushFromRectWithAngle(global::Windows.Win32.Graphics.GdiPlus.RectF* rect, uint color1, uint color2, float angle, global::Windows.Win32.Foundation.BOOL isAngleScalable, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapMode, global::Windows.Win32.Graphics.GdiPlus.GpLineGradient** lineGradient);

        /// <summary>
        /// Creates an identity matrix, freed later with GdipDeleteMatrix.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateMatrix(global::Windows.Win32.Graphics.GdiPlus.Matrix** matrix);

        /// <summary>
        /// Maps (x, y) to (m11*x + m21*y + dx, m12*x + m22*y + dy), so 2, 0, 0, 2, 10, 0 doubles
        /// coordinates and then shifts 10 right.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateMatrix2(float m11, float m12, float m21, float m22, float dx, float dy, global::Windows.Win32.Graphics.GdiPlus.Matrix** matrix);

        /// <summary>
        /// dstplg must hold three points: where the rectangle's upper-left, upper-right and
        /// lower-left corners land.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateMatrix3(global::Windows.Win32.Graphics.GdiPlus.RectF* rect, global::Windows.Win32.Graphics.GdiPlus.PointF* dstplg, global::Windows.Win32.Graphics.GdiPlus.Matrix** matrix);

        /// <summary>
        /// Integer form of GdipCreateMatrix3; dstplg again needs exactly three points.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateMatrix3I(global::Windows.Win32.Graphics.GdiPlus.Rect* rect, global::Windows.Win32.Graphics.GdiPlus.Point* dstplg, global::Windows.Win32.Graphics.GdiPlus.Matrix** matrix);

        /// <summary>
        /// With deleteEmf true, the metafile takes ownership of hEmf and deletes it on dispose;
        /// otherwise the caller still owns it.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateMetafileFromEmf(global::Windows.Win32.Graphics.Gdi.HENHMETAFILE hEmf, global::Windows.Win32.Foundation.BOOL deleteEmf, global::Windows.Win32.Graphics.GdiPlus.GpMetafile** metafile);

        /// <summary>
        /// Opens a metafile from a null-terminated path; dispose it with GdipDisposeImage.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateMetafileFromFile(global::Windows.Win32.Foundation.PCWSTR file, global::Windows.Win32.Graphics.GdiPlus.GpMetafile** metafile);

        /// <summary>
        /// Reads the metafile from the COM stream, which must stay readable while it is in use.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateMetafileFromStream(global::Windows.Win32.System.Com.IStream* stream, global::Windows.Win32.Graphics.GdiPlus.GpMetafile** metafile);

        /// <summary>
        /// A bare WMF handle has no bounds, so wmfPlaceableFileHeader supplies them; deleteWmf
        /// transfers ownership like deleteEmf.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateMetafileFromWmf(global::Windows.Win32.Graphics.Gdi.HMETAFILE hWmf, global::Windows.Win32.Foundation.BOOL deleteWmf, global::Windows.Win32.Graphics.GdiPlus.WmfPlaceableFileHeader* wmfPlaceableFileHeader, global::Windows.Win32.Graphics.GdiPlus.GpMetafile** metafile);

        /// <summary>
        /// Creates an empty path whose brushMode selects alternate or winding filling; free with
        /// GdipDeletePath.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreatePath(global::Windows.Win32.Graphics.GdiPlus.FillMode brushMode, global::Windows.Win32.Graphics.GdiPlus.GpPath** path);

        /// <summary>
        /// param0 holds param2 points and param1 one type byte per point, and both arrays must have
        /// that length; param3 is the fill mode.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreatePath2(global::Windows.Win32.Graphics.GdiPlus.PointF* param0, byte* param1, int param2, global::Windows.Win32.Graphics.GdiPlus.FillMode param3, global::Windows.Win32.Graphics.GdiPlus.GpPath** path);

        /// <summary>
        /// Integer-point form of GdipCreatePath2, with the same array-length rule.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreatePath2I(global::Windows.Win32.Graphics.GdiPlus.Point* param0, byte* param1, int param2, global::Windows.Win32.Graphics.GdiPlus.FillMode param3, global::Windows.Win32.Graphics.GdiPlus.GpPath** path);

        /// <summary>
        /// Gradient brush over the polygon of count points, centred by default at their centroid;
        /// freed with GdipDeleteBrush.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreatePathGradient(global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapMode, global::Windows.Win32.Graphics.GdiPlus.GpPathGradient** polyGradient);

        /// <summary>
        /// Takes the gradient's boundary from path, which is only read and stays owned by the
        /// caller.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreatePathGradientFromPath(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.GpPathGradient** polyGradient);

        /// <summary>
        /// Integer-point form of GdipCreatePathGradient.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreatePathGradientI(global::Windows.Win32.Graphics.GdiPlus.Point* points, int count, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapMode, global::Windows.Win32.Graphics.GdiPlus.GpPathGradient** polyGradient);

        /// <summary>
        /// The iterator output comes first here; path must outlive the iterator, which is freed
        /// with GdipDeletePathIter.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreatePathIter(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator** iterator, global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Solid-colour pen with width measured in unit; free it with GdipDeletePen.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreatePen1(uint color, float width, global::Windows.Win32.Graphics.GdiPlus.Unit unit, global::Windows.Win32.Graphics.GdiPlus.GpPen** pen);

        /// <summary>
        /// Pen that paints with brush; the caller keeps its own brush and still deletes it.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreatePen2(global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, float width, global::Windows.Win32.Graphics.GdiPlus.Unit unit, global::Windows.Win32.Graphics.GdiPlus.GpPen** pen);

        /// <summary>
        /// Creates an infinite region, which clips nothing until combined with something.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateRegion(global::Windows.Win32.Graphics.GdiPlus.GpRegion** region);

        /// <summary>
        /// Copies the GDI region; hRgn stays owned by the caller.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateRegionHrgn(global::Windows.Win32.Graphics.Gdi.HRGN hRgn, global::Windows.Win32.Graphics.GdiPlus.GpRegion** region);

        /// <summary>
        /// Region covering the path's filled area under its fill mode.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateRegionPath(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.GpRegion** region);

        /// <summary>
        /// Region covering exactly the rectangle.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateRegionRect(global::Windows.Win32.Graphics.GdiPlus.RectF* rect, global::Windows.Win32.Graphics.GdiPlus.GpRegion** region);

        /// <summary>
        /// regionData must be size bytes earlier produced by GdipGetRegionData.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateRegionRgnData(byte* regionData, int size, global::Windows.Win32.Graphics.GdiPlus.GpRegion** region);

        /// <summary>
        /// color is packed ARGB, so 0x80FF0000 is half-transparent red; free the brush with
        /// GdipDeleteBrush.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateSolidFill(uint color, global::Windows.Win32.Graphics.GdiPlus.GpSolidFill** brush);

        /// <summary>
        /// formatAttributes holds string format flag bits and language is a language ID, where 0 is
        /// neutral.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateStringFormat(int formatAttributes, ushort language, global::Windows.Win32.Graphics.GdiPlus.GpStringFormat** format);

        /// <summary>
        /// Tiles the whole image according to wrapmode; the brush keeps its own copy, so the caller
        /// still disposes image.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateTexture(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapmode, global::Windows.Win32.Graphics.GdiPlus.GpTexture** texture);

        /// <summary>
        /// Uses only the x, y, width, height part of image as the tile.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateTexture2(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapmode, float x, float y, float width, float height, global::Windows.Win32.Graphics.GdiPlus.GpTexture** texture);

        /// <summary>
        /// Like GdipCreateTexture2, with imageAttributes applied to the tile; the attributes may be
        /// null.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipCreateTextureIA(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes, float x, float y, float width, float height, global::Windows.Win32.Graphics.GdiPlus.GpTexture** texture);

        /// <summary>
        /// Frees any brush kind, such as solid, hatch, texture or gradient, passed as GpBrush*; the
        /// pointer is invalid afterwards.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeleteBrush(global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush);

        /// <summary>
        /// Frees a cached bitmap; the source bitmap it came from is unaffected.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeleteCachedBitmap(global::Windows.Win32.Graphics.GdiPlus.GpCachedBitmap* cachedBitmap);

        /// <summary>
        /// Frees custom and adjustable arrow caps alike.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeleteCustomLineCap(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap);

        /// <summary>
        /// Frees an effect made by GdipCreateEffect.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeleteEffect(global::Windows.Win32.Graphics.GdiPlus.CGpEffect* effect);

        /// <summary>
        /// Frees the font; the family it was built from stays valid.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeleteFont(global::Windows.Win32.Graphics.GdiPlus.GpFont* font);

        /// <summary>
        /// Releases the family handle.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeleteFontFamily(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* fontFamily);

        /// <summary>
        /// Frees the graphics; call it before releasing the DC or window it was created from.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeleteGraphics(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics);

        /// <summary>
        /// Frees the matrix; transforms that were set from it keep their own copies.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeleteMatrix(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Frees the path and all of its points.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeletePath(global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Frees the iterator; the path it walked is untouched.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeletePathIter(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator);

        /// <summary>
        /// Frees the pen; any brush it was made from stays owned by the caller.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeletePen(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen);

        /// <summary>
        /// Unlike the other deletes, this takes the address of the collection pointer.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeletePrivateFontCollection(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection** fontCollection);

        /// <summary>
        /// Frees the region.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeleteRegion(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region);

        /// <summary>
        /// Frees the string format.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDeleteStringFormat(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format);

        /// <summary>
        /// Frees bitmaps and metafiles alike and releases any file or stream they held.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDisposeImage(global::Windows.Win32.Graphics.GdiPlus.GpImage* image);

        /// <summary>
        /// Frees the image attributes object.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDisposeImageAttributes(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr);

        /// <summary>
        /// Strokes the arc with pen, using the same box and degree convention as GdipAddPathArc.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawArc(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float x, float y, float width, float height, float startAngle, float sweepAngle);

        /// <summary>
        /// Strokes a single cubic Bézier with pen.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawBezier(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4);

        /// <summary>
        /// Strokes connected Béziers; count must be 3n + 1.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawBeziers(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count);

        /// <summary>
        /// Integer-point form of GdipDrawBeziers.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawBeziersI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count);

        /// <summary>
        /// Draws at integer (x, y) at the cached size; no scaling is applied.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCachedBitmap(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpCachedBitmap* cachedBitmap, int x, int y);

        /// <summary>
        /// Strokes a closed cardinal spline through count points at the default tension.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurve(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count);

        /// <summary>
        /// Closed spline with an explicit tension; 0 draws a polygon.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurve2(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count, float tension);

        /// <summary>
        /// Integer-point form of GdipDrawClosedCurve2.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurve2I(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count, float tension);

        /// <summary>
        /// Integer-point form of GdipDrawClosedCurve.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurveI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count);

        /// <summary>
        /// Strokes an open cardinal spline through count points at the default tension.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count);

        /// <summary>
        /// Open spline with an explicit tension.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve2(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count, float tension);

        /// <summary>
        /// Integer-point form of GdipDrawCurve2.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve2I(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count, float tension);

        /// <summary>
        /// offset and numberOfSegments pick the drawn part, as in GdipAddPathCurve3.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve3(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count, int offset, int numberOfSegments, float tension);

        /// <summary>
        /// Integer-point form of GdipDrawCurve3.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve3I(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count, int offset, int numberOfSegments, float tension);

        /// <summary>
        /// Integer-point form of GdipDrawCurve.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurveI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count);

        /// <summary>
        /// Strokes the ellipse inscribed in the rectangle.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawEllipse(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float x, float y, float width, float height);

        /// <summary>
        /// Draws at its physical size from its DPI, so a 100-pixel-wide image at 192 DPI draws 50
        /// pixels wide at 96 DPI.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImage(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpImage* image, float x, float y);

        /// <summary>
        /// Draws the source part of image transformed by xForm, with an effect and attributes; each
        /// of these may be null.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImageFX(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.RectF* source, global::Windows.Win32.Graphics.GdiPlus.Matrix* xForm, global::Windows.Win32.Graphics.GdiPlus.CGpEffect* effect, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit);

        /// <summary>
        /// Draws the source rectangle, in srcUnit, at (x, y) without stretching.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointRect(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpImage* image, float x, float y, float srcx, float srcy, float srcwidth, float srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit);

        /// <summary>
        /// count must be 3: the destination upper-left, upper-right and lower-left, so the image
        /// can be skewed or rotated.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePoints(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.PointF* dstpoints, int count);

        /// <summary>
        /// Integer-point form of GdipDrawImagePoints.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointsI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.Point* dstpoints, int count);

        /// <summary>
        /// Maps the source rectangle onto the parallelogram; a non-zero callback is polled and can
        /// abort drawing, receiving callbackData.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointsRect(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count, float srcx, float srcy, float srcwidth, float srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes, nint callback, void* callbackData);

        /// <summary>
        /// Integer form of GdipDrawImagePointsRect with the same callback rules.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointsRectI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count, int srcx, int srcy, int srcwidth, int srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes, nint callback, void* callbackData);

        /// <summary>
        /// Stretches the whole image to fill the destination rectangle.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImageRect(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpImage* image, float x, float y, float width, float height);

        /// <summary>
        /// Maps the source rectangle, in srcUnit, onto the destination rectangle; imageAttributes
        /// and callback may be null or zero.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImageRectRect(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpImage* image, float dstx, float dsty, float dstwidth, float dstheight, float srcx, float srcy, float srcwidth, float srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes, nint callback, void* callbackData);

        /// <summary>
        /// Strokes one segment from (x1, y1) to (x2, y2).
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawLine(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float x1, float y1, float x2, float y2);

        /// <summary>
        /// Strokes count - 1 joined segments, so line joins apply between them.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawLines(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count);

        /// <summary>
        /// Integer-point form of GdipDrawLines.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawLinesI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count);

        /// <summary>
        /// Strokes every figure of the path with pen; the path is not changed.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPath(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Strokes the wedge outline: the arc plus both radii.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPie(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float x, float y, float width, float height, float startAngle, float sweepAngle);

        /// <summary>
        /// Strokes the outline and closes it from the last point back to the first.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPolygon(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count);

        /// <summary>
        /// Integer-point form of GdipDrawPolygon.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPolygonI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count);

        /// <summary>
        /// Outline with the right edge at x + width; a wide pen extends on both sides of the edge.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawRectangle(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float x, float y, float width, float height);

        /// <summary>
        /// Strokes each of count rectangles separately.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawRectangles(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.RectF* rects, int count);

        /// <summary>
        /// Integer-rectangle form of GdipDrawRectangles.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawRectanglesI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Rect* rects, int count);

        /// <summary>
        /// length -1 draws up to the null terminator; a layoutRect with zero size draws from its
        /// origin without wrapping, and stringFormat may be null.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawString(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, char* @string, int length, global::Windows.Win32.Graphics.GdiPlus.GpFont* font, global::Windows.Win32.Graphics.GdiPlus.RectF* layoutRect, global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* stringFormat, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush);

        /// <summary>
        /// state must come from GdipBeginContainer; it restores the state saved there, and ending
        /// an outer container also ends inner ones.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEndContainer(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, uint state);

        /// <summary>
        /// Passes each record to callback, which can replay it with GdipPlayMetafileRecord;
        /// destPoint places the upper-left corner.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestPoint(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.GdiPlus.PointF* destPoint, nint callback, void* callbackData, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes);

        /// <summary>
        /// destPoints gives count 3 parallelogram corners, as in GdipDrawImagePoints.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestPoints(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.GdiPlus.PointF* destPoints, int count, nint callback, void* callbackData, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes);

        /// <summary>
        /// Integer-point form of GdipEnumerateMetafileDestPoints.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestPointsI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.GdiPlus.Point* destPoints, int count, nint callback, void* callbackData, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes);

        /// <summary>
        /// Enumerates the records scaled to fit destRect.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestRect(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.GdiPlus.RectF* destRect, nint callback, void* callbackData, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes);

        /// <summary>
        /// Enumerates only the srcRect part, measured in srcUnit, placed at destPoint.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileSrcRectDestPoint(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.GdiPlus.PointF* destPoint, global::Windows.Win32.Graphics.GdiPlus.RectF* srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, nint callback, void* callbackData, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes);

        /// <summary>
        /// Source-rectangle enumeration onto a parallelogram of destPoints.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileSrcRectDestPoints(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.GdiPlus.PointF* destPoints, int count, global::Windows.Win32.Graphics.GdiPlus.RectF* srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, nint callback, void* callbackData, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes);

        /// <summary>
        /// Integer form of GdipEnumerateMetafileSrcRectDestPoints.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileSrcRectDestPointsI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.GdiPlus.Point* destPoints, int count, global::Windows.Win32.Graphics.GdiPlus.Rect* srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, nint callback, void* callbackData, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes);

        /// <summary>
        /// Maps srcRect onto destRect while enumerating.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileSrcRectDestRect(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.GdiPlus.RectF* destRect, global::Windows.Win32.Graphics.GdiPlus.RectF* srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, nint callback, void* callbackData, global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttributes);

        /// <summary>
        /// Fills a closed spline at the default tension using alternate filling.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillClosedCurve(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count);

        /// <summary>
        /// fillMode matters for self-crossing curves: alternate leaves overlaps unfilled, while
        /// winding fills them.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillClosedCurve2(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count, float tension, global::Windows.Win32.Graphics.GdiPlus.FillMode fillMode);

        /// <summary>
        /// Integer-point form of GdipFillClosedCurve2.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillClosedCurve2I(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count, float tension, global::Windows.Win32.Graphics.GdiPlus.FillMode fillMode);

        /// <summary>
        /// Integer-point form of GdipFillClosedCurve.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillClosedCurveI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count);

        /// <summary>
        /// Fills the inscribed ellipse with brush.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillEllipse(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, float x, float y, float width, float height);

        /// <summary>
        /// Fills using the path's own fill mode, set at creation or by GdipSetPathFillMode.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillPath(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Fills the wedge bounded by the arc and both radii.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillPie(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, float x, float y, float width, float height, float startAngle, float sweepAngle);

        /// <summary>
        /// For a five-point star, alternate leaves the centre pentagon empty, while winding fills
        /// it.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillPolygon(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count, global::Windows.Win32.Graphics.GdiPlus.FillMode fillMode);

        /// <summary>
        /// Integer-point form of GdipFillPolygon.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillPolygonI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.Point* points, int count, global::Windows.Win32.Graphics.GdiPlus.FillMode fillMode);

        /// <summary>
        /// No pen width is involved, so the fill covers exactly width by height.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillRectangle(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, float x, float y, float width, float height);

        /// <summary>
        /// Fills each of count rectangles.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillRectangles(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.RectF* rects, int count);

        /// <summary>
        /// Integer-rectangle form of GdipFillRectangles.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillRectanglesI(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.Rect* rects, int count);

        /// <summary>
        /// Fills the region's area, transformed by the graphics' world transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillRegion(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush, global::Windows.Win32.Graphics.GdiPlus.GpRegion* region);

        /// <summary>
        /// Replaces curves with lines after applying matrix, which may be null; a smaller flatness
        /// gives more points.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFlattenPath(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, float flatness);

        /// <summary>
        /// intention chooses between returning once commands are queued and waiting for them to
        /// finish.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFlush(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.FlushIntention intention);

        /// <summary>
        /// Reads whether the arrow head is filled.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetAdjustableArrowCapFillState(global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* cap, global::Windows.Win32.Foundation.BOOL* fillState);

        /// <summary>
        /// Reads the arrow height in pen-width units.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetAdjustableArrowCapHeight(global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* cap, float* height);

        /// <summary>
        /// Reads how far the base midpoint is pushed in; 0 gives a straight base.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetAdjustableArrowCapMiddleInset(global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* cap, float* middleInset);

        /// <summary>
        /// Reads the arrow width in pen-width units.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetAdjustableArrowCapWidth(global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* cap, float* width);

        /// <summary>
        /// totalBufferSize and numProperties must match GdipGetPropertySize; the buffer holds every
        /// PropertyItem followed by its value bytes.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetAllPropertyItems(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint totalBufferSize, uint numProperties, global::Windows.Win32.Graphics.GdiPlus.PropertyItem* allItems);

        /// <summary>
        /// Result is in design units; multiply by emSize / EmHeight, so ascent 1800 with em 2000 at
        /// size 10 gives 9.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCellAscent(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* family, int style, ushort* CellAscent);

        /// <summary>
        /// Descent in design units, scaled the same way as the cell ascent.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCellDescent(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* family, int style, ushort* CellDescent);

        /// <summary>
        /// Copies the clip into an existing region, such as one from GdipCreateRegion; the region
        /// is not allocated here.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetClip(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpRegion* region);

        /// <summary>
        /// Writes the clip's bounding box in world coordinates.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetClipBounds(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.RectF* rect);

        /// <summary>
        /// Reads whether drawing blends over or overwrites the destination.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCompositingMode(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.CompositingMode* compositingMode);

        /// <summary>
        /// Reads the blending quality setting.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCompositingQuality(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.CompositingQuality* compositingQuality);

        /// <summary>
        /// Reads the base line cap drawn under the custom cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapBaseCap(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, global::Windows.Win32.Graphics.GdiPlus.LineCap* baseCap);

        /// <summary>
        /// Reads the distance the line is shortened under the cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapBaseInset(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, float* inset);

        /// <summary>
        /// Reads the caps used on the cap's own stroke path.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapStrokeCaps(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, global::Windows.Win32.Graphics.GdiPlus.LineCap* startCap, global::Windows.Win32.Graphics.GdiPlus.LineCap* endCap);

        /// <summary>
        /// Reads the join used within the cap's stroke.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapStrokeJoin(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, global::Windows.Win32.Graphics.GdiPlus.LineJoin* lineJoin);

        /// <summary>
        /// Tells a default cap from an adjustable arrow cap, so it is known whether the arrow-cap
        /// getters apply.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapType(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, global::Windows.Win32.Graphics.GdiPlus.CustomLineCapType* capType);

        /// <summary>
        /// Reads the factor applied to the pen width when sizing the cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapWidthScale(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, float* widthScale);

        /// <summary>
        /// Hands out a device context; until GdipReleaseDC is called with it, other calls on this
        /// graphics fail.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetDC(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.Gdi.HDC* hdc);

        /// <summary>
        /// Reads the device's horizontal DPI.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetDpiX(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, float* dpi);

        /// <summary>
        /// Reads the device's vertical DPI.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetDpiY(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, float* dpi);

        /// <summary>
        /// Reads the em-square size in design units, the divisor for the other design metrics.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetEmHeight(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* family, int style, ushort* EmHeight);

        /// <summary>
        /// buffer must be size bytes from GdipGetEncoderParameterListSize for the same encoder,
        /// holding the header and then Count parameters.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetEncoderParameterList(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::System.Guid* clsidEncoder, uint size, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters* buffer);

        /// <summary>
        /// Reports the bytes needed for the encoder's parameter list.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetEncoderParameterListSize(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::System.Guid* clsidEncoder, uint* size);

        /// <summary>
        /// Writes the family that the font was created from.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFamily(global::Windows.Win32.Graphics.GdiPlus.GpFont* font, global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** family);

        /// <summary>
        /// name must point to a buffer of at least 32 characters; language 0 returns the neutral
        /// name.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFamilyName(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* family, global::Windows.Win32.Foundation.PWSTR name, ushort language);

        /// <summary>
        /// Reports how many families the collection holds, which sizes the list buffer.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontCollectionFamilyCount(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* fontCollection, int* numFound);

        /// <summary>
        /// gpfamilies must hold numSought pointers; numFound receives how many were written.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontCollectionFamilyList(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* fontCollection, int numSought, global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** gpfamilies, int* numFound);

        /// <summary>
        /// Reads the line spacing converted to graphics' page unit.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontHeight(global::Windows.Win32.Graphics.GdiPlus.GpFont* font, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, float* height);

        /// <summary>
        /// Line spacing in pixels for the given dpi, without needing any graphics.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontHeightGivenDPI(global::Windows.Win32.Graphics.GdiPlus.GpFont* font, float dpi, float* height);

        /// <summary>
        /// Reads the em size, in the font's own unit.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontSize(global::Windows.Win32.Graphics.GdiPlus.GpFont* font, float* size);

        /// <summary>
        /// Reads the style bits, such as bold or italic.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontStyle(global::Windows.Win32.Graphics.GdiPlus.GpFont* font, int* style);

        /// <summary>
        /// Reads the unit that the font size is measured in.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontUnit(global::Windows.Win32.Graphics.GdiPlus.GpFont* font, global::Windows.Win32.Graphics.GdiPlus.Unit* unit);

        /// <summary>
        /// Writes the generic monospace family.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetGenericFontFamilyMonospace(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** nativeFamily);

        /// <summary>
        /// Writes the generic sans-serif family.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetGenericFontFamilySansSerif(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** nativeFamily);

        /// <summary>
        /// Writes the generic serif family.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetGenericFontFamilySerif(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** nativeFamily);

        /// <summary>
        /// Reads the hatch gap colour as ARGB.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetHatchBackgroundColor(global::Windows.Win32.Graphics.GdiPlus.GpHatch* brush, uint* backcol);

        /// <summary>
        /// Reads the hatch line colour as ARGB.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetHatchForegroundColor(global::Windows.Win32.Graphics.GdiPlus.GpHatch* brush, uint* forecol);

        /// <summary>
        /// Reads the hatch pattern.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetHatchStyle(global::Windows.Win32.Graphics.GdiPlus.GpHatch* brush, global::Windows.Win32.Graphics.GdiPlus.HatchStyle* hatchstyle);

        /// <summary>
        /// After this succeeds, the metafile object is no longer usable and the caller owns the EMF
        /// handle.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetHemfFromMetafile(global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.Gdi.HENHMETAFILE* hEmf);

        /// <summary>
        /// colorPalette is adjusted in place by the attributes set for colorAdjustType.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageAttributesAdjustedPalette(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttr, global::Windows.Win32.Graphics.GdiPlus.ColorPalette* colorPalette, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType colorAdjustType);

        /// <summary>
        /// Bitmaps report pixels starting at 0, 0; a metafile's bounds may start elsewhere, and
        /// srcUnit receives their unit.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageBounds(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.RectF* srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit* srcUnit);

        /// <summary>
        /// numDecoders and size come from GdipGetImageDecodersSize; the buffer also holds the
        /// strings the entries point to.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageDecoders(uint numDecoders, uint size, global::Windows.Win32.Graphics.GdiPlus.ImageCodecInfo* decoders);

        /// <summary>
        /// Reports the count and total byte size that the decoder list needs.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageDecodersSize(uint* numDecoders, uint* size);

        /// <summary>
        /// Reads the width and height as floats.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageDimension(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, float* width, float* height);

        /// <summary>
        /// Same buffer layout as GdipGetImageDecoders, with sizes from GdipGetImageEncodersSize.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageEncoders(uint numEncoders, uint size, global::Windows.Win32.Graphics.GdiPlus.ImageCodecInfo* encoders);

        /// <summary>
        /// Reports the encoder count and buffer bytes needed.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageEncodersSize(uint* numEncoders, uint* size);

        /// <summary>
        /// Reads a bit set describing traits such as alpha or read-only.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageFlags(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint* flags);

        /// <summary>
        /// Returns graphics that draw into the image; this fails for indexed pixel formats, and the
        /// graphics should be deleted before the image.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageGraphicsContext(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.GpGraphics** graphics);

        /// <summary>
        /// Reads the height in pixels.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageHeight(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint* height);

        /// <summary>
        /// Reads the horizontal DPI.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageHorizontalResolution(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, float* resolution);

        /// <summary>
        /// size must be the byte count from GdipGetImagePaletteSize, covering the header and all
        /// entries.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImagePalette(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.ColorPalette* palette, int size);

        /// <summary>
        /// Bytes for the whole ColorPalette, so a 256-colour palette reports 8 + 256 * 4 = 1032.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImagePaletteSize(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, int* size);

        /// <summary>
        /// Reads the pixel format code.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImagePixelFormat(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, int* format);

        /// <summary>
        /// Writes the GUID identifying the file format that the image was loaded from.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageRawFormat(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::System.Guid* format);

        /// <summary>
        /// thumbWidth and thumbHeight of 0 let GDI+ pick a size; the caller disposes thumbImage,
        /// and a non-zero callback can abort.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageThumbnail(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint thumbWidth, uint thumbHeight, global::Windows.Win32.Graphics.GdiPlus.GpImage** thumbImage, nint callback, void* callbackData);

        /// <summary>
        /// Tells a bitmap from a metafile, which decides which casts of the image pointer are
        /// valid.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageType(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.ImageType* type);

        /// <summary>
        /// Reads the vertical DPI.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageVerticalResolution(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, float* resolution);

        /// <summary>
        /// Reads the width in pixels.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetImageWidth(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint* width);

        /// <summary>
        /// Reads the resampling mode used when scaling images.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetInterpolationMode(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.InterpolationMode* interpolationMode);

        /// <summary>
        /// blend and positions need count entries from GdipGetLineBlendCount.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLineBlend(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, float* blend, float* positions, int count);

        /// <summary>
        /// Reports how many blend factors are set.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLineBlendCount(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, int* count);

        /// <summary>
        /// colors must point to two uints: the start and end colours.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLineColors(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, uint* colors);

        /// <summary>
        /// Reads whether gamma correction is applied to the gradient.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLineGammaCorrection(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, global::Windows.Win32.Foundation.BOOL* useGammaCorrection);

        /// <summary>
        /// blend holds ARGB colours and positions their offsets; count comes from
        /// GdipGetLinePresetBlendCount.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLinePresetBlend(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, uint* blend, float* positions, int count);

        /// <summary>
        /// Reports how many preset colours are set.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLinePresetBlendCount(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, int* count);

        /// <summary>
        /// Reads the rectangle that one gradient repetition spans.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLineRect(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, global::Windows.Win32.Graphics.GdiPlus.RectF* rect);

        /// <summary>
        /// Reads the line spacing in design units.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLineSpacing(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* family, int style, ushort* LineSpacing);

        /// <summary>
        /// Copies the brush transform into an existing matrix.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLineTransform(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Reads how the gradient repeats outside its rectangle.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLineWrapMode(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, global::Windows.Win32.Graphics.GdiPlus.WrapMode* wrapmode);

        /// <summary>
        /// Converts the font to LOGFONTW, using graphics to map its size.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetLogFont(global::Windows.Win32.Graphics.GdiPlus.GpFont* font, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.Gdi.LOGFONTW* logfontW);

        /// <summary>
        /// matrixOut must hold 6 floats, written in the order m11, m12, m21, m22, dx, dy.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetMatrixElements(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, float* matrixOut);

        /// <summary>
        /// Reads the header of an EMF handle without creating a metafile object.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetMetafileHeaderFromEmf(global::Windows.Win32.Graphics.Gdi.HENHMETAFILE hEmf, global::Windows.Win32.Graphics.GdiPlus.MetafileHeader* header);

        /// <summary>
        /// Reads the header straight from a file path.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetMetafileHeaderFromFile(char* filename, global::Windows.Win32.Graphics.GdiPlus.MetafileHeader* header);

        /// <summary>
        /// Reads the header of an open metafile object.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetMetafileHeaderFromMetafile(global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.GdiPlus.MetafileHeader* header);

        /// <summary>
        /// Reads the header from a COM stream.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetMetafileHeaderFromStream(global::Windows.Win32.System.Com.IStream* stream, global::Windows.Win32.Graphics.GdiPlus.MetafileHeader* header);

        /// <summary>
        /// WMF header read, with bounds taken from the placeable header.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetMetafileHeaderFromWmf(global::Windows.Win32.Graphics.Gdi.HMETAFILE hWmf, global::Windows.Win32.Graphics.GdiPlus.WmfPlaceableFileHeader* wmfPlaceableFileHeader, global::Windows.Win32.Graphics.GdiPlus.MetafileHeader* header);

        /// <summary>
        /// argb is both input and output: it is replaced by the closest colour the device can show.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetNearestColor(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, uint* argb);

        /// <summary>
        /// Reads the scale applied on top of the page unit.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPageScale(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, float* scale);

        /// <summary>
        /// Reads the unit that world coordinates map to.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPageUnit(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.Unit* unit);

        /// <summary>
        /// Count must match GdipGetPointCount, and both arrays must be allocated to that length
        /// first.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathData(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.PathData* pathData);

        /// <summary>
        /// Reads the alternate or winding fill mode.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathFillMode(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.FillMode* fillmode);

        /// <summary>
        /// blend and positions need the count from GdipGetPathGradientBlendCount.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientBlend(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, float* blend, float* positions, int count);

        /// <summary>
        /// Reports how many blend factors the gradient has.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientBlendCount(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, int* count);

        /// <summary>
        /// Reads the centre colour as ARGB.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientCenterColor(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, uint* colors);

        /// <summary>
        /// Writes the gradient's centre point.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientCenterPoint(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, global::Windows.Win32.Graphics.GdiPlus.PointF* points);

        /// <summary>
        /// Reads the scale of the inner area painted in the centre colour.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientFocusScales(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, float* xScale, float* yScale);

        /// <summary>
        /// Reads the multicolour blend; count must match the preset count.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientPresetBlend(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, uint* blend, float* positions, int count);

        /// <summary>
        /// Reports how many preset colours are set.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientPresetBlendCount(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, int* count);

        /// <summary>
        /// Reads the gradient's bounding rectangle.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientRect(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, global::Windows.Win32.Graphics.GdiPlus.RectF* rect);

        /// <summary>
        /// Reports how many boundary colours are stored.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientSurroundColorCount(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, int* count);

        /// <summary>
        /// count is in and out: it gives the array size on entry and the number written on return.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientSurroundColorsWithCount(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, uint* color, int* count);

        /// <summary>
        /// Copies the gradient transform into an existing matrix.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientTransform(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Reads the gradient's wrap mode.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathGradientWrapMode(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, global::Windows.Win32.Graphics.GdiPlus.WrapMode* wrapmode);

        /// <summary>
        /// Writes the last point; an empty path returns a non-zero Status.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathLastPoint(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.PointF* lastPoint);

        /// <summary>
        /// points must hold count entries, matching GdipGetPointCount.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathPoints(global::Windows.Win32.Graphics.GdiPlus.GpPath* param0, global::Windows.Win32.Graphics.GdiPlus.PointF* points, int count);

        /// <summary>
        /// Writes one type byte per point, with count matching the point count.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathTypes(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, byte* types, int count);

        /// <summary>
        /// Bounds after applying matrix; with pen, the stroke width is included; either may be
        /// null.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPathWorldBounds(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.RectF* bounds, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen);

        /// <summary>
        /// Writes the brush that the pen paints with.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenBrushFill(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.GpBrush** brush);

        /// <summary>
        /// Reads the pen colour; only meaningful for solid-colour pens.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenColor(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, uint* argb);

        /// <summary>
        /// dash must hold count floats from GdipGetPenCompoundCount.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenCompoundArray(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float* dash, int count);

        /// <summary>
        /// Reports the compound array length.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenCompoundCount(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, int* count);

        /// <summary>
        /// Writes the pen's custom end cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenCustomEndCap(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap** customCap);

        /// <summary>
        /// Writes the pen's custom start cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenCustomStartCap(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap** customCap);

        /// <summary>
        /// dash needs count floats, each length measured in pen widths.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenDashArray(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float* dash, int count);

        /// <summary>
        /// Reads the cap drawn on the ends of dashes.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenDashCap197819(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.DashCap* dashCap);

        /// <summary>
        /// Reports the dash array length.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenDashCount(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, int* count);

        /// <summary>
        /// Reads how far into the dash pattern the line starts.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenDashOffset(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float* offset);

        /// <summary>
        /// Reads the dash style; it is custom after a dash array is set.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenDashStyle(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.DashStyle* dashstyle);

        /// <summary>
        /// Reads the line end cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenEndCap(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.LineCap* endCap);

        /// <summary>
        /// Reports whether the pen is solid or brush-filled, which decides whether GdipGetPenColor
        /// is meaningful.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenFillType(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.PenType* type);

        /// <summary>
        /// Reads how segments join at corners.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenLineJoin(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.LineJoin* lineJoin);

        /// <summary>
        /// Reads the limit for mitered corners before they are bevelled.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenMiterLimit(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float* miterLimit);

        /// <summary>
        /// Reads whether the stroke is centred on the line or inset.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenMode(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.PenAlignment* penMode);

        /// <summary>
        /// Reads the line start cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenStartCap(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.LineCap* startCap);

        /// <summary>
        /// Copies the pen transform into an existing matrix.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenTransform(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Reads the pen width.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenWidth(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float* width);

        /// <summary>
        /// Reads how pixel centres are offset when drawing.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPixelOffsetMode(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.PixelOffsetMode* pixelOffsetMode);

        /// <summary>
        /// Point count used to size the arrays for GdipGetPathPoints, GdipGetPathTypes and
        /// GdipGetPathData.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPointCount(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, int* count);

        /// <summary>
        /// Reports how many metadata items the image has.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPropertyCount(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint* numOfProperty);

        /// <summary>
        /// list must hold numOfProperty IDs.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPropertyIdList(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint numOfProperty, uint* list);

        /// <summary>
        /// buffer must be propSize bytes from GdipGetPropertyItemSize: a header followed by the
        /// value bytes.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPropertyItem(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint propId, uint propSize, global::Windows.Win32.Graphics.GdiPlus.PropertyItem* buffer);

        /// <summary>
        /// Reports the bytes that one property item needs.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPropertyItemSize(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint propId, uint* size);

        /// <summary>
        /// Reports the total bytes and item count for GdipGetAllPropertyItems.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPropertySize(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint* totalBufferSize, uint* numProperties);

        /// <summary>
        /// Writes the region bounds in graphics' world coordinates.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionBounds(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.RectF* rect);

        /// <summary>
        /// bufferSize comes from GdipGetRegionDataSize; the bytes can rebuild the region with
        /// GdipCreateRegionRgnData.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionData(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, byte* buffer, uint bufferSize, uint* sizeFilled);

        /// <summary>
        /// Reports the bytes that the region's serialized form needs.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionDataSize(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, uint* bufferSize);

        /// <summary>
        /// Returns a new GDI region that the caller deletes; an infinite region gives a null
        /// handle.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionHRgn(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.Gdi.HRGN* hRgn);

        /// <summary>
        /// Splits the region, after matrix, into non-overlapping rectangles; rects must hold the
        /// count from GdipGetRegionScansCount.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionScans(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.RectF* rects, int* count, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Reports how many scan rectangles the region yields under matrix.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionScansCount(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, uint* count, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Reads the origin used to align dither and hatch patterns.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRenderingOrigin(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, int* x, int* y);

        /// <summary>
        /// Reads the antialiasing mode for lines and curves.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetSmoothingMode(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.SmoothingMode* smoothingMode);

        /// <summary>
        /// Reads the brush colour as ARGB.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetSolidFillColor(global::Windows.Win32.Graphics.GdiPlus.GpSolidFill* brush, uint* color);

        /// <summary>
        /// Reads the horizontal alignment: near, centre or far.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatAlign(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format, global::Windows.Win32.Graphics.GdiPlus.StringAlignment* align);

        /// <summary>
        /// Reads the digit substitution and its language.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatDigitSubstitution(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format, ushort* language, global::Windows.Win32.Graphics.GdiPlus.StringDigitSubstitute* substitute);

        /// <summary>
        /// Reads the format flag bits.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatFlags(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format, int* flags);

        /// <summary>
        /// Reads how ampersand hotkey prefixes are treated.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatHotkeyPrefix(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format, int* hotkeyPrefix);

        /// <summary>
        /// Reads the vertical alignment.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatLineAlign(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format, global::Windows.Win32.Graphics.GdiPlus.StringAlignment* align);

        /// <summary>
        /// Reports the range count, which is the number of regions GdipMeasureCharacterRanges
        /// expects.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatMeasurableCharacterRangeCount(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format, int* count);

        /// <summary>
        /// Reports how many tab stops are set.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatTabStopCount(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format, int* count);

        /// <summary>
        /// tabStops needs count floats, each offset measured from the previous stop.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatTabStops(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format, int count, float* firstTabOffset, float* tabStops);

        /// <summary>
        /// Reads how overflowing text is trimmed.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatTrimming(global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* format, global::Windows.Win32.Graphics.GdiPlus.StringTrimming* trimming);

        /// <summary>
        /// Reads the text gamma, in the range 0 to 12.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetTextContrast(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, uint* contrast);

        /// <summary>
        /// Reads the text antialiasing mode.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetTextRenderingHint(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.TextRenderingHint* mode);

        /// <summary>
        /// Writes the texture brush's image.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetTextureImage(global::Windows.Win32.Graphics.GdiPlus.GpTexture* brush, global::Windows.Win32.Graphics.GdiPlus.GpImage** image);

        /// <summary>
        /// Copies the texture transform into an existing matrix.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetTextureTransform(global::Windows.Win32.Graphics.GdiPlus.GpTexture* brush, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Reads how the texture tiles.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetTextureWrapMode(global::Windows.Win32.Graphics.GdiPlus.GpTexture* brush, global::Windows.Win32.Graphics.GdiPlus.WrapMode* wrapmode);

        /// <summary>
        /// Writes the intersection of the clip with the visible device area.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetVisibleClipBounds(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.RectF* rect);

        /// <summary>
        /// Copies the world transform into an existing matrix.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetWorldTransform(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Replaces every pixel in the clip with the ARGB colour.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGraphicsClear(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, uint color);

        /// <summary>
        /// Forces the image data to decode now, so errors surface here rather than later.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageForceValidation(global::Windows.Win32.Graphics.GdiPlus.GpImage* image);

        /// <summary>
        /// dimensionID selects pages, time frames or resolutions.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageGetFrameCount(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::System.Guid* dimensionID, uint* count);

        /// <summary>
        /// Reports how many frame dimensions the image has.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageGetFrameDimensionsCount(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint* count);

        /// <summary>
        /// dimensionIDs must hold count GUIDs.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageGetFrameDimensionsList(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::System.Guid* dimensionIDs, uint count);

        /// <summary>
        /// Changes the image in place; 90 and 270 degree rotations swap width and height.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageRotateFlip(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.RotateFlipType rfType);

        /// <summary>
        /// Later reads and drawing use the frame at 0-based frameIndex along dimensionID.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageSelectActiveFrame(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::System.Guid* dimensionID, uint frameIndex);

        /// <summary>
        /// palette must already have room for its Count entries; for optimal types, bitmap supplies
        /// the colours.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipInitializePalette(global::Windows.Win32.Graphics.GdiPlus.ColorPalette* palette, global::Windows.Win32.Graphics.GdiPlus.PaletteType palettetype, int optimalColors, global::Windows.Win32.Foundation.BOOL useTransparentColor, global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmap);

        /// <summary>
        /// Inverts in place; a singular matrix returns a non-zero Status.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipInvertMatrix(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Reports whether the clip is empty.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsClipEmpty(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Empty test made in graphics' coordinates.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsEmptyRegion(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Compares the two regions as they appear on graphics.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsEqualRegion(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.GpRegion* region2, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Reports whether the region is unbounded.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsInfiniteRegion(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Compares the two matrices.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsMatrixEqual(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix2, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Reports whether the matrix is the identity.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsMatrixIdentity(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Reports whether GdipInvertMatrix would succeed.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsMatrixInvertible(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Tests whether (x, y) lies on the stroke that pen would draw; graphics may be null.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsOutlineVisiblePathPoint(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, float x, float y, global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Reports whether the family supports the style bits.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsStyleAvailable(global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* family, int style, global::Windows.Win32.Foundation.BOOL* IsStyleAvailable);

        /// <summary>
        /// Reports whether the visible clip is empty.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisibleClipEmpty(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Tests whether (x, y) is inside the fill area under the path's fill mode.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisiblePathPoint(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, float x, float y, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Tests whether the point is inside the visible clip.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisiblePoint(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, float x, float y, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Reports true if any part of the rectangle is visible.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisibleRect(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, float x, float y, float width, float height, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Tests whether the point is in region.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisibleRegionPoint(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, float x, float y, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// Reports true if any part of the rectangle overlaps region.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisibleRegionRect(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, float x, float y, float width, float height, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.BOOL* result);

        /// <summary>
        /// May return a bitmap or a metafile; check with GdipGetImageType before casting.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipLoadImageFromFile(global::Windows.Win32.Foundation.PCWSTR filename, global::Windows.Win32.Graphics.GdiPlus.GpImage** image);

        /// <summary>
        /// Colour-managed form of GdipLoadImageFromFile.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipLoadImageFromFileICM(global::Windows.Win32.Foundation.PCWSTR filename, global::Windows.Win32.Graphics.GdiPlus.GpImage** image);

        /// <summary>
        /// The stream must stay open for the image's lifetime.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipLoadImageFromStream(global::Windows.Win32.System.Com.IStream* stream, global::Windows.Win32.Graphics.GdiPlus.GpImage** image);

        /// <summary>
        /// Colour-managed stream load.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipLoadImageFromStreamICM(global::Windows.Win32.System.Com.IStream* stream, global::Windows.Win32.Graphics.GdiPlus.GpImage** image);

        /// <summary>
        /// regionCount must equal the ranges set on stringFormat, and regions must hold that many
        /// regions created beforehand.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMeasureCharacterRanges(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.PCWSTR @string, int length, global::Windows.Win32.Graphics.GdiPlus.GpFont* font, global::Windows.Win32.Graphics.GdiPlus.RectF* layoutRect, global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* stringFormat, int regionCount, global::Windows.Win32.Graphics.GdiPlus.GpRegion** regions);

        /// <summary>
        /// boundingBox receives the measured size; codepointsFitted and linesFilled report how much
        /// fitted.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMeasureString(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Foundation.PCWSTR @string, int length, global::Windows.Win32.Graphics.GdiPlus.GpFont* font, global::Windows.Win32.Graphics.GdiPlus.RectF* layoutRect, global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* stringFormat, global::Windows.Win32.Graphics.GdiPlus.RectF* boundingBox, int* codepointsFitted, int* linesFilled);

        /// <summary>
        /// order picks whether matrix applies before or after the brush's current transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyLineTransform(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Multiplies matrix by matrix2 in place; matrix2 is only read.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyMatrix(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix2, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Combines matrix with the gradient transform in the given order.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyPathGradientTransform(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Combines matrix with the pen transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyPenTransform(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Combines matrix with the texture transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyTextureTransform(global::Windows.Win32.Graphics.GdiPlus.GpTexture* brush, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Combines matrix with the world transform in the given order.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyWorldTransform(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Writes the collection of fonts installed on the system.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipNewInstalledFontCollection(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection** fontCollection);

        /// <summary>
        /// Creates an empty collection, filled by the add calls and freed with
        /// GdipDeletePrivateFontCollection.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipNewPrivateFontCollection(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection** fontCollection);

        /// <summary>
        /// Copies the points from startIndex to endIndex inclusive, so the arrays need endIndex -
        /// startIndex + 1 entries.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterCopyData(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, int* resultCount, global::Windows.Win32.Graphics.GdiPlus.PointF* points, byte* types, int startIndex, int endIndex);

        /// <summary>
        /// Copies up to count points and types; resultCount receives how many.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterEnumerate(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, int* resultCount, global::Windows.Win32.Graphics.GdiPlus.PointF* points, byte* types, int count);

        /// <summary>
        /// Reports the total number of points in the path.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterGetCount(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, int* count);

        /// <summary>
        /// Reports how many figures the path has.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterGetSubpathCount(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, int* count);

        /// <summary>
        /// Reports whether any segment is a curve.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterHasCurve(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, global::Windows.Win32.Foundation.BOOL* hasCurve);

        /// <summary>
        /// Reports whether the iterator is usable.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterIsValid(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, global::Windows.Win32.Foundation.BOOL* valid);

        /// <summary>
        /// Advances to the next marker-delimited span; a resultCount of 0 means none remain.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterNextMarker(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, int* resultCount, int* startIndex, int* endIndex);

        /// <summary>
        /// Copies the next marker span into path.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterNextMarkerPath(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, int* resultCount, global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Within the current figure, advances over the next run of one segment type.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterNextPathType(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, int* resultCount, byte* pathType, int* startIndex, int* endIndex);

        /// <summary>
        /// Advances one figure; isClosed reports whether it ends closed.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterNextSubpath(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, int* resultCount, int* startIndex, int* endIndex, global::Windows.Win32.Foundation.BOOL* isClosed);

        /// <summary>
        /// Copies the next figure into path.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterNextSubpathPath(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, int* resultCount, global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Foundation.BOOL* isClosed);

        /// <summary>
        /// Moves the iterator back to the first point.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterRewind(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator);

        /// <summary>
        /// Called from an enumeration callback to replay one record with its dataSize bytes.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPlayMetafileRecord(global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile, global::Windows.Win32.Graphics.GdiPlus.EmfPlusRecordType recordType, uint flags, uint dataSize, byte* data);

        /// <summary>
        /// Adds the fonts in the file to the private collection.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPrivateAddFontFile(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* fontCollection, global::Windows.Win32.Foundation.PCWSTR filename);

        /// <summary>
        /// Adds fonts from length bytes of font data at memory.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPrivateAddMemoryFont(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* fontCollection, void* memory, int length);

        /// <summary>
        /// referenceHdc sets the resolution; frameRect is measured in frameUnit, and description
        /// may be null.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRecordMetafile(global::Windows.Win32.Graphics.Gdi.HDC referenceHdc, global::Windows.Win32.Graphics.GdiPlus.EmfType type, global::Windows.Win32.Graphics.GdiPlus.RectF* frameRect, global::Windows.Win32.Graphics.GdiPlus.MetafileFrameUnit frameUnit, global::Windows.Win32.Foundation.PCWSTR description, global::Windows.Win32.Graphics.GdiPlus.GpMetafile** metafile);

        /// <summary>
        /// Records into a file at fileName.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRecordMetafileFileName(global::Windows.Win32.Foundation.PCWSTR fileName, global::Windows.Win32.Graphics.Gdi.HDC referenceHdc, global::Windows.Win32.Graphics.GdiPlus.EmfType type, global::Windows.Win32.Graphics.GdiPlus.RectF* frameRect, global::Windows.Win32.Graphics.GdiPlus.MetafileFrameUnit frameUnit, global::Windows.Win32.Foundation.PCWSTR description, global::Windows.Win32.Graphics.GdiPlus.GpMetafile** metafile);

        /// <summary>
        /// Records into a COM stream.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRecordMetafileStream(global::Windows.Win32.System.Com.IStream* stream, global::Windows.Win32.Graphics.Gdi.HDC referenceHdc, global::Windows.Win32.Graphics.GdiPlus.EmfType type, global::Windows.Win32.Graphics.GdiPlus.RectF* frameRect, global::Windows.Win32.Graphics.GdiPlus.MetafileFrameUnit frameUnit, global::Windows.Win32.Foundation.PCWSTR description, global::Windows.Win32.Graphics.GdiPlus.GpMetafile** metafile);

        /// <summary>
        /// Returns the DC from GdipGetDC; graphics calls work again afterwards.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipReleaseDC(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.Gdi.HDC hdc);

        /// <summary>
        /// Removes the metadata item with the ID propId.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRemovePropertyItem(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, uint propId);

        /// <summary>
        /// Makes the clip infinite again.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetClip(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics);

        /// <summary>
        /// Resets the gradient transform to the identity.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetLineTransform(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush);

        /// <summary>
        /// Removes every point and figure, leaving an empty path.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetPath(global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Resets the gradient transform to the identity.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetPathGradientTransform(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush);

        /// <summary>
        /// Resets the pen transform to the identity.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetPenTransform(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen);

        /// <summary>
        /// Resets the texture transform to the identity.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetTextureTransform(global::Windows.Win32.Graphics.GdiPlus.GpTexture* brush);

        /// <summary>
        /// Resets the world transform to the identity.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetWorldTransform(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics);

        /// <summary>
        /// state must come from GdipSaveGraphics; states saved after it are discarded.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRestoreGraphics(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, uint state);

        /// <summary>
        /// Reverses the point order, which swaps where the start and end caps land.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipReversePath(global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Rotates the gradient by angle degrees in the given order.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotateLineTransform(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// angle is in degrees, clockwise when y points down; order sets whether the rotation comes
        /// first or last.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotateMatrix(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Rotates the gradient transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotatePathGradientTransform(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Rotates the pen transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotatePenTransform(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Rotates the texture transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotateTextureTransform(global::Windows.Win32.Graphics.GdiPlus.GpTexture* brush, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Rotates the world transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotateWorldTransform(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Adds a frame to a multi-frame save begun by GdipSaveImageToFile or
        /// GdipSaveImageToStream.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSaveAdd(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters* encoderParams);

        /// <summary>
        /// Appends newImage as the next frame of that save.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSaveAddImage(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.GpImage* newImage, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters* encoderParams);

        /// <summary>
        /// Writes a token that GdipRestoreGraphics later uses to return to this state.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSaveGraphics(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, uint* state);

        /// <summary>
        /// clsidEncoder comes from an encoder entry of GdipGetImageEncoders; encoderParams may be
        /// null.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSaveImageToFile(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Foundation.PCWSTR filename, global::System.Guid* clsidEncoder, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters* encoderParams);

        /// <summary>
        /// Writes the encoded image into the COM stream.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSaveImageToStream(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.System.Com.IStream* stream, global::System.Guid* clsidEncoder, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters* encoderParams);

        /// <summary>
        /// Scales the gradient transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipScaleLineTransform(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, float sx, float sy, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// With scaleX 2, scaleY 1 and append order, x values double after the existing transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipScaleMatrix(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, float scaleX, float scaleY, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Scales the gradient transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipScalePathGradientTransform(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, float sx, float sy, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Scales the pen transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipScalePenTransform(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float sx, float sy, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Scales the texture transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipScaleTextureTransform(global::Windows.Win32.Graphics.GdiPlus.GpTexture* brush, float sx, float sy, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Scales the world transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipScaleWorldTransform(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, float sx, float sy, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order);

        /// <summary>
        /// Sets whether the arrow head is filled.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetAdjustableArrowCapFillState(global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* cap, global::Windows.Win32.Foundation.BOOL fillState);

        /// <summary>
        /// Sets the arrow height in pen widths.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetAdjustableArrowCapHeight(global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* cap, float height);

        /// <summary>
        /// Sets the base midpoint inset.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetAdjustableArrowCapMiddleInset(global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* cap, float middleInset);

        /// <summary>
        /// Sets the arrow width in pen widths.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetAdjustableArrowCapWidth(global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* cap, float width);

        /// <summary>
        /// Combines srcgraphics' clip into this graphics' clip.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetClipGraphics(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpGraphics* srcgraphics, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode);

        /// <summary>
        /// Combines the path's area into the clip.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetClipPath(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode);

        /// <summary>
        /// Combines the rectangle into the clip under combineMode.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetClipRect(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, float x, float y, float width, float height, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode);

        /// <summary>
        /// Combines region into the clip; region stays owned by the caller.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetClipRegion(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.GpRegion* region, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode);

        /// <summary>
        /// Source-copy overwrites destination pixels including alpha, while source-over blends
        /// them.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetCompositingMode(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.CompositingMode compositingMode);

        /// <summary>
        /// Sets the blending quality.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetCompositingQuality(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.CompositingQuality compositingQuality);

        /// <summary>
        /// Sets the base line cap drawn under the custom cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetCustomLineCapBaseCap(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, global::Windows.Win32.Graphics.GdiPlus.LineCap baseCap);

        /// <summary>
        /// Sets the distance the line is shortened under the cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetCustomLineCapBaseInset(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, float inset);

        /// <summary>
        /// Sets the caps used on the cap's own stroke.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetCustomLineCapStrokeCaps(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, global::Windows.Win32.Graphics.GdiPlus.LineCap startCap, global::Windows.Win32.Graphics.GdiPlus.LineCap endCap);

        /// <summary>
        /// Sets the join used within the cap's stroke.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetCustomLineCapStrokeJoin(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, global::Windows.Win32.Graphics.GdiPlus.LineJoin lineJoin);

        /// <summary>
        /// Sets the factor applied to the pen width when sizing the cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetCustomLineCapWidthScale(global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap, float widthScale);

        /// <summary>
        /// params must point to size bytes of the parameter struct for that effect kind.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetEffectParameters(global::Windows.Win32.Graphics.GdiPlus.CGpEffect* effect, void* @params, uint size);

        /// <summary>
        /// Makes the region empty.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetEmpty(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region);

        /// <summary>
        /// Colours between colorLow and colorHigh in every channel become transparent; enableFlag
        /// false removes the key.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetImageAttributesColorKeys(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, global::Windows.Win32.Foundation.BOOL enableFlag, uint colorLow, uint colorHigh);

        /// <summary>
        /// colorMatrix is the 5 by 5 matrix; grayMatrix is used only when flags request gray
        /// handling.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetImageAttributesColorMatrix(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, global::Windows.Win32.Foundation.BOOL enableFlag, global::Windows.Win32.Graphics.GdiPlus.ColorMatrix* colorMatrix, global::Windows.Win32.Graphics.GdiPlus.ColorMatrix* grayMatrix, global::Windows.Win32.Graphics.GdiPlus.ColorMatrixFlags flags);

        /// <summary>
        /// Sets gamma for the given adjustment type.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetImageAttributesGamma(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, global::Windows.Win32.Foundation.BOOL enableFlag, float gamma);

        /// <summary>
        /// Turns off adjustments for type while keeping them stored.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetImageAttributesNoOp(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, global::Windows.Win32.Foundation.BOOL enableFlag);

        /// <summary>
        /// Picks one CMYK channel as the output.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetImageAttributesOutputChannel(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, global::Windows.Win32.Foundation.BOOL enableFlag, global::Windows.Win32.Graphics.GdiPlus.ColorChannelFlags channelFlags);

        /// <summary>
        /// Sets the output colour profile file name.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetImageAttributesOutputChannelColorProfile(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, global::Windows.Win32.Foundation.BOOL enableFlag, char* colorProfileFilename);

        /// <summary>
        /// map holds mapSize pairs, each replacing an old colour with a new one.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetImageAttributesRemapTable(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, global::Windows.Win32.Foundation.BOOL enableFlag, uint mapSize, global::Windows.Win32.Graphics.GdiPlus.ColorMap* map);

        /// <summary>
        /// threshold ranges from 0 to 1 per channel.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetImageAttributesThreshold(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, global::Windows.Win32.Foundation.BOOL enableFlag, float threshold);

        /// <summary>
        /// argb is the border colour when clamping.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetImageAttributesWrapMode(global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageAttr, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrap, uint argb, global::Windows.Win32.Foundation.BOOL clamp);

        /// <summary>
        /// palette must contain Count entries.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetImagePalette(global::Windows.Win32.Graphics.GdiPlus.GpImage* image, global::Windows.Win32.Graphics.GdiPlus.ColorPalette* palette);

        /// <summary>
        /// Makes the region infinite.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetInfinite(global::Windows.Win32.Graphics.GdiPlus.GpRegion* region);

        /// <summary>
        /// Sets the resampling used when scaling images.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetInterpolationMode(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.InterpolationMode interpolationMode);

        /// <summary>
        /// Sets count blend factors at their positions, which run from 0 to 1.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetLineBlend(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, float* blend, float* positions, int count);

        /// <summary>
        /// Sets the gradient's start and end colours.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetLineColors(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, uint color1, uint color2);

        /// <summary>
        /// Sets whether gamma correction is applied to the gradient.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetLineGammaCorrection(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, global::Windows.Win32.Foundation.BOOL useGammaCorrection);

        /// <summary>
        /// focus 0.5 with scale 1 puts the full end colour in the middle.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetLineLinearBlend(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, float focus, float scale);

        /// <summary>
        /// Sets a multicolour blend; the first position is 0 and the last is 1.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetLinePresetBlend(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, uint* blend, float* positions, int count);

        /// <summary>
        /// Bell-curve falloff around focus.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetLineSigmaBlend(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, float focus, float scale);

        /// <summary>
        /// Replaces the gradient transform with a copy of matrix.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetLineTransform(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Sets how the gradient repeats.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetLineWrapMode(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* brush, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapmode);

        /// <summary>
        /// Uses the same element order as GdipCreateMatrix2.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetMatrixElements(global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix, float m11, float m12, float m21, float m22, float dx, float dy);

        /// <summary>
        /// With unit inch, scale 0.5 makes one world unit half an inch.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPageScale(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, float scale);

        /// <summary>
        /// Sets the unit that world coordinates map to.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPageUnit(global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics, global::Windows.Win32.Graphics.GdiPlus.Unit unit);

        /// <summary>
        /// Sets alternate or winding filling.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathFillMode(global::Windows.Win32.Graphics.GdiPlus.GpPath* path, global::Windows.Win32.Graphics.GdiPlus.FillMode fillmode);

        /// <summary>
        /// Sets blend factors at their positions.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathGradientBlend(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, float* blend, float* positions, int count);

        /// <summary>
        /// Sets the centre colour.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathGradientCenterColor(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, uint colors);

        /// <summary>
        /// Sets the centre point, which may lie outside the path.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathGradientCenterPoint(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, global::Windows.Win32.Graphics.GdiPlus.PointF* points);

        /// <summary>
        /// Sets the inner area painted in the centre colour, scaled around the centre.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathGradientFocusScales(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, float xScale, float yScale);

        /// <summary>
        /// Sets a linear falloff.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathGradientLinearBlend(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, float focus, float scale);

        /// <summary>
        /// Sets a multicolour blend.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathGradientPresetBlend(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, uint* blend, float* positions, int count);

        /// <summary>
        /// Sets a bell-curve falloff.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathGradientSigmaBlend(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, float focus, float scale);

        /// <summary>
        /// count is in and out; passing more colours than boundary points fails.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathGradientSurroundColorsWithCount(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, uint* color, int* count);

        /// <summary>
        /// Replaces the gradient transform.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathGradientTransform(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix);

        /// <summary>
        /// Sets how the gradient wraps.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathGradientWrapMode(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* brush, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapmode);

        /// <summary>
        /// Marks the last point so iterators split there.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPathMarker(global::Windows.Win32.Graphics.GdiPlus.GpPath* path);

        /// <summary>
        /// Makes the pen paint with brush.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenBrushFill(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.GpBrush* brush);

        /// <summary>
        /// Sets the pen colour.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenColor(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, uint argb);

        /// <summary>
        /// Takes ascending pairs in 0..1, so 0, 0.25, 0.75, 1 draws two bands.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenCompoundArray(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float* dash, int count);

        /// <summary>
        /// Sets the custom end cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenCustomEndCap(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap);

        /// <summary>
        /// Sets the custom start cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenCustomStartCap(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap);

        /// <summary>
        /// Lengths scale by pen width, so 3, 1 on a 2-unit pen gives a 6-unit dash and a 2-unit
        /// gap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenDashArray(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float* dash, int count);

        /// <summary>
        /// Sets the dash-end cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenDashCap197819(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.DashCap dashCap);

        /// <summary>
        /// Sets where in the pattern the line starts.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenDashOffset(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, float offset);

        /// <summary>
        /// Sets the dash style.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenDashStyle(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.DashStyle dashstyle);

        /// <summary>
        /// Sets the line end cap.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenEndCap(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.LineCap endCap);

        /// <summary>
        /// Sets the start, end and dash caps in one call.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSetPenLineCap197819(global::Windows.Win32.Graphics.GdiPlus.GpPen* pen, global::Windows.Win32.Graphics.GdiPlus.LineCap startCap, global::Windows.Win32.Graphics.GdiPlus.LineCap endCap, global::Windows.Win32.Graphics.GdiPlus.DashCap dashCap);
    }
}
