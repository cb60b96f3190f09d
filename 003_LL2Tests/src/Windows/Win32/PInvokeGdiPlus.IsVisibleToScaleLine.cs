/*
 * Provides overloads for GDI+ flat-API calls that take managed references, strings, spans and
 * `ref` pointer variables instead of raw pointers. The calls cover visibility tests, image loading
 * and saving, text measurement, matrix and brush transforms, path iteration, font collections and
 * metafile recording. Each overload pins its managed arguments with `fixed`, then forwards the
 * pointers and the untouched value arguments to the pointer-based overload of the same name given
 * in its `inheritdoc` cref. It returns that call's `Status` unchanged, with no check of its own.
 * No state is shared between the methods, so calls may come in any order. `GdipPathIterEnumerate`
 * is the only overload that adds logic, a length check on its two spans.
 */
namespace Windows.Win32;

using global::System;

internal static partial class PInvokeGdiPlus
{
    /// <inheritdoc cref="GdipIsVisiblePoint(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, float, float, global::Windows.Win32.Foundation.BOOL*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisiblePoint(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, float x, float y, ref Windows.Win32.Foundation.BOOL result)
    {
        // Pins the caller's `BOOL` so its address can serve as the out slot for the answer; the
        // visibility result lands directly in the variable the caller passed by `ref`.
        fixed (global::Windows.Win32.Foundation.BOOL* pResult = &result)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            // The `Status` is returned unchanged, so the caller must test it before trusting
            // `result`. The pins end with this block, so both pointers are valid only for the
            // duration of this call.
            return GdipIsVisiblePoint(pgraphics, x, y, pResult);
        }
    }

    /// <inheritdoc cref="GdipIsVisibleRect(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, float, float, float, float, global::Windows.Win32.Foundation.BOOL*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisibleRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, float x, float y, float width, float height, ref Windows.Win32.Foundation.BOOL result)
    {
        // Same shape as the point test, but the rectangle is given as four loose floats (x, y,
        // width, height) that pass by value, so only the graphics object and the result slot need
        // pinning.
        fixed (global::Windows.Win32.Foundation.BOOL* pResult = &result)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            return GdipIsVisibleRect(pgraphics, x, y, width, height, pResult);
        }
    }

    /// <inheritdoc cref="GdipIsVisibleRegionPoint(global::Windows.Win32.Graphics.GdiPlus.GpRegion*, float, float, global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, global::Windows.Win32.Foundation.BOOL*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisibleRegionPoint(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, float x, float y, ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref Windows.Win32.Foundation.BOOL result)
    {
        // Three pins are taken here. Their order has no effect, since all of them are held until
        // the block exits and the forwarded call has returned.
        fixed (global::Windows.Win32.Foundation.BOOL* pResult = &result)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* pregion = &region)
        {
            // The graphics object rides along with the region so the region test can be evaluated
            // against that graphics context; both pointers refer to the caller's own objects, not
            // copies.
            return GdipIsVisibleRegionPoint(pregion, x, y, pgraphics, pResult);
        }
    }

    /// <inheritdoc cref="GdipIsVisibleRegionRect(global::Windows.Win32.Graphics.GdiPlus.GpRegion*, float, float, float, float, global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, global::Windows.Win32.Foundation.BOOL*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisibleRegionRect(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, float x, float y, float width, float height, ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref Windows.Win32.Foundation.BOOL result)
    {
        // Pins follow the same pattern as the region point test; only the four float coordinates
        // differ, and they need no pinning because they travel by value.
        fixed (global::Windows.Win32.Foundation.BOOL* pResult = &result)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* pregion = &region)
        {
            // The argument order of the pointer overload puts the region first and the graphics
            // object after the rectangle, unlike this method's pin order; keeping the call order
            // matching the cref is what matters.
            return GdipIsVisibleRegionRect(pregion, x, y, width, height, pgraphics, pResult);
        }
    }

    /// <inheritdoc cref="GdipLoadImageFromFile(global::Windows.Win32.Foundation.PCWSTR, global::Windows.Win32.Graphics.GdiPlus.GpImage**)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipLoadImageFromFile(string filename, ref global::Windows.Win32.Graphics.GdiPlus.GpImage* image)
    {
        // The caller's pointer variable itself is pinned, yielding a `GpImage**`, so the newly
        // loaded image's pointer is written straight into the variable the caller passed by `ref`.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage** pimage = &image)
        fixed (char* pfilename = filename)
        {
            // Fixing a string gives a pointer to its null-terminated characters, which is what the
            // `PCWSTR` cast expects. A null `filename` yields a null pointer; how that is handled
            // is left to the forwarded call.
            return GdipLoadImageFromFile((global::Windows.Win32.Foundation.PCWSTR)pfilename, pimage);
        }
    }

    /// <inheritdoc cref="GdipLoadImageFromFileICM(global::Windows.Win32.Foundation.PCWSTR, global::Windows.Win32.Graphics.GdiPlus.GpImage**)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipLoadImageFromFileICM(string filename, ref global::Windows.Win32.Graphics.GdiPlus.GpImage* image)
    {
        // Identical pinning to the plain file loader; the ICM variant differs only in which
        // pointer overload receives the arguments.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage** pimage = &image)
        fixed (char* pfilename = filename)
        {
            // The `Status` result is the only failure signal; on a failing status the caller
            // should not assume `image` was set to a usable pointer.
            return GdipLoadImageFromFileICM((global::Windows.Win32.Foundation.PCWSTR)pfilename, pimage);
        }
    }

    /// <inheritdoc cref="GdipLoadImageFromStream(global::Windows.Win32.System.Com.IStream*, global::Windows.Win32.Graphics.GdiPlus.GpImage**)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipLoadImageFromStream(global::Windows.Win32.System.Com.IStream* stream, ref global::Windows.Win32.Graphics.GdiPlus.GpImage* image)
    {
        // The stream is already an unmanaged COM pointer, so it is passed through as-is; only the
        // managed variable that receives the image pointer needs pinning.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage** pimage = &image)
        {
            // The caller remains responsible for keeping the stream alive and usable until this
            // call returns, since nothing here adds a reference to it.
            return GdipLoadImageFromStream(stream, pimage);
        }
    }

    /// <inheritdoc cref="GdipLoadImageFromStreamICM(global::Windows.Win32.System.Com.IStream*, global::Windows.Win32.Graphics.GdiPlus.GpImage**)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipLoadImageFromStreamICM(global::Windows.Win32.System.Com.IStream* stream, ref global::Windows.Win32.Graphics.GdiPlus.GpImage* image)
    {
        // Only the output image pointer variable is pinned. The stream argument passes through
        // untouched, exactly as in `GdipLoadImageFromStream`.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage** pimage = &image)
        {
            return GdipLoadImageFromStreamICM(stream, pimage);
        }
    }

    /// <inheritdoc cref="GdipMeasureCharacterRanges(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, global::Windows.Win32.Foundation.PCWSTR, int, global::Windows.Win32.Graphics.GdiPlus.GpFont*, global::Windows.Win32.Graphics.GdiPlus.RectF*, global::Windows.Win32.Graphics.GdiPlus.GpStringFormat*, int, global::Windows.Win32.Graphics.GdiPlus.GpRegion**)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMeasureCharacterRanges(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, string @string, int length, in global::Windows.Win32.Graphics.GdiPlus.GpFont font, in global::Windows.Win32.Graphics.GdiPlus.RectF layoutRect, in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat stringFormat, int regionCount, ref global::Windows.Win32.Graphics.GdiPlus.GpRegion* regions)
    {
        // Six pins are taken, one per reference-like argument. The `in` parameters are pinned just
        // like the `ref` ones because the pointer overload needs addresses for all of them.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion** pregions = &regions)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* pstringFormat = &stringFormat)
        fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* player = &layoutRect)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpFont* pfont = &font)
        fixed (char* @pstring = @string)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            // `length` and `regionCount` go through unchanged. Nothing here compares `length` with
            // `@string.Length`, nor checks that `regions` is backed by `regionCount` slots; the
            // caller must size both to match.
            return GdipMeasureCharacterRanges(pgraphics, (global::Windows.Win32.Foundation.PCWSTR)pstring, length, pfont, player, pstringFormat, regionCount, pregions);
        }
    }

    /// <inheritdoc cref="GdipMeasureString(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, global::Windows.Win32.Foundation.PCWSTR, int, global::Windows.Win32.Graphics.GdiPlus.GpFont*, global::Windows.Win32.Graphics.GdiPlus.RectF*, global::Windows.Win32.Graphics.GdiPlus.GpStringFormat*, global::Windows.Win32.Graphics.GdiPlus.RectF*, int*, int*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMeasureString(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, string @string, int length, in global::Windows.Win32.Graphics.GdiPlus.GpFont font, in global::Windows.Win32.Graphics.GdiPlus.RectF layoutRect, in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat stringFormat, ref global::Windows.Win32.Graphics.GdiPlus.RectF boundingBox, ref int codepointsFitted, ref int linesFilled)
    {
        // The pins are listed from the last parameter to the first; order does not matter because
        // all eight stay pinned until the forwarded call returns.
        fixed (int* plinesFilled = &linesFilled)
        fixed (int* pcodepointsFitted = &codepointsFitted)
        fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pboundingBox = &boundingBox)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* pstringFormat = &stringFormat)
        fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* player = &layoutRect)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpFont* pfont = &font)
        fixed (char* @pstring = @string)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            // Three values come back through the pinned outputs: the bounding box, the number of
            // code points that fit and the number of lines filled. For example, measuring "Hello"
            // with `length` 5 reads those five characters, and the terminator that the pinned
            // string supplies sits just after them.
            return GdipMeasureString(pgraphics, (global::Windows.Win32.Foundation.PCWSTR)pstring, length, pfont, player, pstringFormat, pboundingBox, pcodepointsFitted, plinesFilled);
        }
    }

    /// <inheritdoc cref="GdipMultiplyLineTransform(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient*, global::Windows.Win32.Graphics.GdiPlus.Matrix*, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyLineTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, in global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The matrix is taken as `in` because it only supplies the factor; the brush is pinned by
        // `ref` because its transform is the one being changed.
        fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
        {
            // `order` decides on which side of the brush's existing transform the matrix is
            // multiplied, so swapping `Prepend` and `Append` generally changes the result.
            return GdipMultiplyLineTransform(pbrush, pmatrix, order);
        }
    }

    /// <inheritdoc cref="GdipMultiplyMatrix(global::Windows.Win32.Graphics.GdiPlus.Matrix*, global::Windows.Win32.Graphics.GdiPlus.Matrix*, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyMatrix(ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix2, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // Both matrices are `ref` here, unlike the brush and pen variants that take the multiplier
        // as `in`; both are pinned for the whole call.
        fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix2 = &matrix2)
        fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
        {
            // The order of the two pointers matches the cref, with `matrix` first and `matrix2`
            // second; swapping the arguments at a call site would change which matrix the
            // operation treats as the one being multiplied.
            return GdipMultiplyMatrix(pmatrix, pmatrix2, order);
        }
    }

    /// <inheritdoc cref="GdipMultiplyPathGradientTransform(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient*, global::Windows.Win32.Graphics.GdiPlus.Matrix*, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyPathGradientTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, in global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The same pattern as the line-gradient variant, applied to a path-gradient brush: the
        // matrix is a read-only multiplier and the brush is pinned by reference.
        fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
        {
            return GdipMultiplyPathGradientTransform(pbrush, pmatrix, order);
        }
    }

    /// <inheritdoc cref="GdipMultiplyPenTransform(global::Windows.Win32.Graphics.GdiPlus.GpPen*, global::Windows.Win32.Graphics.GdiPlus.Matrix*, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyPenTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, in global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The pen's own transform is the target; the matrix is pinned only so its address can be
        // handed over for the duration of the call.
        fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
        {
            return GdipMultiplyPenTransform(ppen, pmatrix, order);
        }
    }

    /// <inheritdoc cref="GdipMultiplyTextureTransform(global::Windows.Win32.Graphics.GdiPlus.GpTexture*, global::Windows.Win32.Graphics.GdiPlus.Matrix*, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyTextureTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpTexture brush, in global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The texture brush is pinned by reference so the multiply acts on the caller's object,
        // not on a copy of it.
        fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpTexture* pbrush = &brush)
        {
            return GdipMultiplyTextureTransform(pbrush, pmatrix, order);
        }
    }

    /// <inheritdoc cref="GdipMultiplyWorldTransform(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, global::Windows.Win32.Graphics.GdiPlus.Matrix*, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipMultiplyWorldTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, in global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The world transform of the graphics object is the one multiplied; the matrix reference
        // stays pinned until the call returns.
        fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            // The `Status` comes back unchanged; a failing status leaves the caller to decide what
            // to do with the world transform.
            return GdipMultiplyWorldTransform(pgraphics, pmatrix, order);
        }
    }

    /// <inheritdoc cref="GdipNewInstalledFontCollection(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection**)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipNewInstalledFontCollection(ref global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* fontCollection)
    {
        // The caller's collection pointer variable is pinned, so the new collection pointer is
        // written into that variable rather than returned.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontCollection** pfontCollection = &fontCollection)
        {
            return GdipNewInstalledFontCollection(pfontCollection);
        }
    }

    /// <inheritdoc cref="GdipNewPrivateFontCollection(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection**)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipNewPrivateFontCollection(ref global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* fontCollection)
    {
        // Same out-pointer pattern as the installed collection; this is the collection that
        // `GdipPrivateAddFontFile` and `GdipPrivateAddMemoryFont` later take by reference.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontCollection** pfontCollection = &fontCollection)
        {
            // On success, the variable the caller passed by `ref` holds the private collection
            // pointer that the font-adding methods expect.
            return GdipNewPrivateFontCollection(pfontCollection);
        }
    }

    /// <inheritdoc cref="GdipPathIterCopyData(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, int*, global::Windows.Win32.Graphics.GdiPlus.PointF*, byte*, int, int)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterCopyData(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, out int resultCount, out global::Windows.Win32.Graphics.GdiPlus.PointF points, out byte types, int startIndex, int endIndex)
    {
        // `resultCount`, `points` and `types` are `out` parameters, so C# treats them as assigned
        // once the method returns. Their addresses are pinned and handed over, and the range
        // bounds `startIndex` and `endIndex` travel by value.
        fixed (byte* ptypes = &types)
        fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* ppoints = &points)
        fixed (int* presultCount = &resultCount)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            // Only the address of the single referenced `PointF` and `byte` is passed on. Any room
            // beyond those single variables has to be arranged by the caller.
            return GdipPathIterCopyData(piterator, presultCount, ppoints, ptypes, startIndex, endIndex);
        }
    }

    /// <inheritdoc cref="GdipPathIterEnumerate(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, int*, global::Windows.Win32.Graphics.GdiPlus.PointF*, byte*, int)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterEnumerate(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, out int resultCount, Span<global::Windows.Win32.Graphics.GdiPlus.PointF> points, Span<byte> types)
    {
        // `GetPinnableReference` lets whole spans be pinned. For an empty span, the reference is
        // null, so the resulting pointer is null as well.
        fixed (byte* ptypes = &types.GetPinnableReference())
        fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* ppoints = &points.GetPinnableReference())
        fixed (int* presultCount = &resultCount)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            // The two spans must line up entry for entry, because one count is passed for both.
            // For example, 4 points with 4 types forwards a count of 4, while 4 points with 3
            // types throws.
            if (points.Length != types.Length)
            {
                // The exception is thrown inside the `fixed` block, before any native call, so the
                // pins are simply released and `resultCount` is never written by the native side.
                throw new ArgumentException();
            }

            // `types.Length` serves as the capacity for both buffers, which the check above makes
            // equal to `points.Length`; the number of entries actually written comes back through
            // `resultCount`.
            return GdipPathIterEnumerate(piterator, presultCount, ppoints, ptypes, types.Length);
        }
    }

    /// <inheritdoc cref="GdipPathIterGetCount(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, int*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterGetCount(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, ref int count)
    {
        // The count variable is pinned by `ref` so the iterator's point count is written straight
        // into it.
        fixed (int* pcount = &count)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            // The caller should read `count` only after checking that the returned `Status`
            // indicates success.
            return GdipPathIterGetCount(piterator, pcount);
        }
    }

    /// <inheritdoc cref="GdipPathIterGetSubpathCount(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, int*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterGetSubpathCount(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, ref int count)
    {
        // The pinning is the same as for `GdipPathIterGetCount`; here the value written back is
        // the number of subpaths instead of points.
        fixed (int* pcount = &count)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            return GdipPathIterGetSubpathCount(piterator, pcount);
        }
    }

    /// <inheritdoc cref="GdipPathIterHasCurve(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, global::Windows.Win32.Foundation.BOOL*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterHasCurve(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, ref Windows.Win32.Foundation.BOOL hasCurve)
    {
        // The `BOOL` is pinned so the answer to whether the iterator's path contains curves is
        // written into the caller's variable.
        fixed (global::Windows.Win32.Foundation.BOOL* phasCurve = &hasCurve)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            return GdipPathIterHasCurve(piterator, phasCurve);
        }
    }

    /// <inheritdoc cref="GdipPathIterIsValid(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, global::Windows.Win32.Foundation.BOOL*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterIsValid(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, ref Windows.Win32.Foundation.BOOL valid)
    {
        // The validity flag is returned through the pinned `BOOL`, leaving the method's return
        // value free for the `Status`.
        fixed (global::Windows.Win32.Foundation.BOOL* pvalid = &valid)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            return GdipPathIterIsValid(piterator, pvalid);
        }
    }

    /// <inheritdoc cref="GdipPathIterNextMarker(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, int*, int*, int*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterNextMarker(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, ref int resultCount, ref int startIndex, ref int endIndex)
    {
        // Three integer outputs are pinned here: the count of points in the next marker section
        // and its start and end indices.
        fixed (int* pendIndex = &endIndex)
        fixed (int* pstartIndex = &startIndex)
        fixed (int* presultCount = &resultCount)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            // Each successful call moves on to the next marker-delimited section.
            // `GdipPathIterRewind` resets the iterator so that sections are enumerated from the
            // beginning again.
            return GdipPathIterNextMarker(piterator, presultCount, pstartIndex, pendIndex);
        }
    }

    /// <inheritdoc cref="GdipPathIterNextMarkerPath(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, int*, global::Windows.Win32.Graphics.GdiPlus.GpPath*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterNextMarkerPath(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, ref int resultCount, ref global::Windows.Win32.Graphics.GdiPlus.GpPath path)
    {
        // Instead of returning indices, this variant pins a caller-owned path object that receives
        // the points of the next marker section.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
        fixed (int* presultCount = &resultCount)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            // The path is passed by reference, so its existing contents are handed to the
            // forwarded call as they are; nothing here clears it first.
            return GdipPathIterNextMarkerPath(piterator, presultCount, ppath);
        }
    }

    /// <inheritdoc cref="GdipPathIterNextPathType(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, int*, byte*, int*, int*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterNextPathType(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, out int resultCount, out byte pathType, out int startIndex, out int endIndex)
    {
        // All four results are `out` parameters, so C# treats them as assigned on return. Each one
        // is pinned so the native side can write the count, the path type byte and the section
        // bounds.
        fixed (int* pendIndex = &endIndex)
        fixed (int* pstartIndex = &startIndex)
        fixed (byte* ppathType = &pathType)
        fixed (int* presultCount = &resultCount)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            // The pointer overload's argument order is iterator, count, type, start, end, the
            // reverse of the pin list; keeping that order matters because three of the outputs
            // share the type `int*`.
            return GdipPathIterNextPathType(piterator, presultCount, ppathType, pstartIndex, pendIndex);
        }
    }

    /// <inheritdoc cref="GdipPathIterNextSubpath(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, int*, int*, int*, global::Windows.Win32.Foundation.BOOL*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterNextSubpath(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, ref int resultCount, ref int startIndex, ref int endIndex, ref Windows.Win32.Foundation.BOOL isClosed)
    {
        // Five pins are taken, for the closed flag, both indices, the count and the iterator, so
        // the next subpath's extent and whether it is closed land in the caller's variables.
        fixed (global::Windows.Win32.Foundation.BOOL* pisClosed = &isClosed)
        fixed (int* pendIndex = &endIndex)
        fixed (int* pstartIndex = &startIndex)
        fixed (int* presultCount = &resultCount)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            // Because `startIndex` and `endIndex` are both `int*`, swapping them here would not be
            // caught at compile time; the order must stay as shown.
            return GdipPathIterNextSubpath(piterator, presultCount, pstartIndex, pendIndex, pisClosed);
        }
    }

    /// <inheritdoc cref="GdipPathIterNextSubpathPath(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*, int*, global::Windows.Win32.Graphics.GdiPlus.GpPath*, global::Windows.Win32.Foundation.BOOL*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterNextSubpathPath(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator, ref int resultCount, ref global::Windows.Win32.Graphics.GdiPlus.GpPath path, ref Windows.Win32.Foundation.BOOL isClosed)
    {
        // The subpath is written into a caller-supplied path object instead of being reported as
        // indices. The closed flag still comes back through the pinned `BOOL`.
        fixed (global::Windows.Win32.Foundation.BOOL* pisClosed = &isClosed)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
        fixed (int* presultCount = &resultCount)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            return GdipPathIterNextSubpathPath(piterator, presultCount, ppath, pisClosed);
        }
    }

    /// <inheritdoc cref="GdipPathIterRewind(global::Windows.Win32.Graphics.GdiPlus.GpPathIterator*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPathIterRewind(ref global::Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator)
    {
        // A single pin is needed, since rewinding only acts on the iterator itself.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
        {
            // After a successful rewind, the next-subpath, next-marker and next-type calls start
            // again from the first section of the path.
            return GdipPathIterRewind(piterator);
        }
    }

    /// <inheritdoc cref="GdipPlayMetafileRecord(global::Windows.Win32.Graphics.GdiPlus.GpMetafile*, global::Windows.Win32.Graphics.GdiPlus.EmfPlusRecordType, uint, uint, byte*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPlayMetafileRecord(in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, global::Windows.Win32.Graphics.GdiPlus.EmfPlusRecordType recordType, uint flags, uint dataSize, in byte data)
    {
        // Both `in` arguments are pinned to get their addresses. `dataSize` and `flags` are passed
        // by value and are not checked here.
        fixed (byte* pdata = &data)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pmetafile = &metafile)
        {
            // `recordType` and `flags` travel unchanged; the pinned `data` address is handed over
            // together with `dataSize` as one record.
            return GdipPlayMetafileRecord(pmetafile, recordType, flags, dataSize, pdata);
        }
    }

    /// <inheritdoc cref="GdipPrivateAddFontFile(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection*, global::Windows.Win32.Foundation.PCWSTR)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPrivateAddFontFile(ref global::Windows.Win32.Graphics.GdiPlus.GpFontCollection fontCollection, string filename)
    {
        // The font file name is pinned as a null-terminated character buffer, and the collection
        // is pinned by reference.
        fixed (char* pfilename = filename)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* pfontCollection = &fontCollection)
        {
            // The collection passed in is normally one created through
            // `GdipNewPrivateFontCollection`; the `Status` reports whether the file was added.
            return GdipPrivateAddFontFile(pfontCollection, (global::Windows.Win32.Foundation.PCWSTR)pfilename);
        }
    }

    /// <inheritdoc cref="GdipPrivateAddMemoryFont(global::Windows.Win32.Graphics.GdiPlus.GpFontCollection*, void*, int)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipPrivateAddMemoryFont(ref global::Windows.Win32.Graphics.GdiPlus.GpFontCollection fontCollection, void* memory, int length)
    {
        // `memory` is already a raw pointer and is not pinned here, so the caller must keep that
        // block valid for the whole call; only the collection needs pinning.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* pfontCollection = &fontCollection)
        {
            // `length` is forwarded as given and is not checked against the memory block.
            return GdipPrivateAddMemoryFont(pfontCollection, memory, length);
        }
    }

    /// <inheritdoc cref="GdipRecordMetafile(global::Windows.Win32.Graphics.Gdi.HDC, global::Windows.Win32.Graphics.GdiPlus.EmfType, global::Windows.Win32.Graphics.GdiPlus.RectF*, global::Windows.Win32.Graphics.GdiPlus.MetafileFrameUnit, global::Windows.Win32.Foundation.PCWSTR, global::Windows.Win32.Graphics.GdiPlus.GpMetafile**)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRecordMetafile(global::Windows.Win32.Graphics.Gdi.HDC referenceHdc, global::Windows.Win32.Graphics.GdiPlus.EmfType type, in global::Windows.Win32.Graphics.GdiPlus.RectF frameRect, global::Windows.Win32.Graphics.GdiPlus.MetafileFrameUnit frameUnit, string description, ref global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile)
    {
        // The caller's metafile pointer variable is pinned so the new metafile's pointer is
        // written into it. The description string and frame rectangle are pinned for reading.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile** pmetafile = &metafile)
        fixed (char* pdescription = description)
        fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pframeRect = &frameRect)
        {
            // `referenceHdc`, `type` and `frameUnit` pass by value, while `frameUnit` tells how
            // the coordinates in `frameRect` are to be read.
            return GdipRecordMetafile(referenceHdc, type, pframeRect, frameUnit, (global::Windows.Win32.Foundation.PCWSTR)pdescription, pmetafile);
        }
    }

    /// <inheritdoc cref="GdipRecordMetafileFileName(global::Windows.Win32.Foundation.PCWSTR, global::Windows.Win32.Graphics.Gdi.HDC, global::Windows.Win32.Graphics.GdiPlus.EmfType, global::Windows.Win32.Graphics.GdiPlus.RectF*, global::Windows.Win32.Graphics.GdiPlus.MetafileFrameUnit, global::Windows.Win32.Foundation.PCWSTR, global::Windows.Win32.Graphics.GdiPlus.GpMetafile**)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRecordMetafileFileName(string fileName, global::Windows.Win32.Graphics.Gdi.HDC referenceHdc, global::Windows.Win32.Graphics.GdiPlus.EmfType type, in global::Windows.Win32.Graphics.GdiPlus.RectF frameRect, global::Windows.Win32.Graphics.GdiPlus.MetafileFrameUnit frameUnit, string description, ref global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile)
    {
        // Two strings are pinned, the output file name and the description, each yielding a
        // null-terminated buffer that is cast to `PCWSTR` below.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile** pmetafile = &metafile)
        fixed (char* pdescription = description)
        fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pframeRect = &frameRect)
        fixed (char* pfileName = fileName)
        {
            // The file name goes first in the forwarded call, matching the cref. The rest of the
            // arguments mirror `GdipRecordMetafile`, with the new metafile pointer returned
            // through `metafile`.
            return GdipRecordMetafileFileName((global::Windows.Win32.Foundation.PCWSTR)pfileName, referenceHdc, type, pframeRect, frameUnit, (global::Windows.Win32.Foundation.PCWSTR)pdescription, pmetafile);
        }
    }

    /// <inheritdoc cref="GdipRecordMetafileStream(global::Windows.Win32.System.Com.IStream*, global::Windows.Win32.Graphics.Gdi.HDC, global::Windows.Win32.Graphics.GdiPlus.EmfType, global::Windows.Win32.Graphics.GdiPlus.RectF*, global::Windows.Win32.Graphics.GdiPlus.MetafileFrameUnit, global::Windows.Win32.Foundation.PCWSTR, global::Windows.Win32.Graphics.GdiPlus.GpMetafile**)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRecordMetafileStream(global::Windows.Win32.System.Com.IStream* stream, global::Windows.Win32.Graphics.Gdi.HDC referenceHdc, global::Windows.Win32.Graphics.GdiPlus.EmfType type, in global::Windows.Win32.Graphics.GdiPlus.RectF frameRect, global::Windows.Win32.Graphics.GdiPlus.MetafileFrameUnit frameUnit, string description, ref global::Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile)
    {
        // The stream is an unmanaged COM pointer and is passed through unpinned; only the managed
        // description, the rectangle and the output pointer variable are pinned.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile** pmetafile = &metafile)
        fixed (char* pdescription = description)
        fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pframeRect = &frameRect)
        {
            return GdipRecordMetafileStream(stream, referenceHdc, type, pframeRect, frameUnit, (global::Windows.Win32.Foundation.PCWSTR)pdescription, pmetafile);
        }
    }

    /// <inheritdoc cref="GdipReleaseDC(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, global::Windows.Win32.Graphics.Gdi.HDC)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipReleaseDC(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, global::Windows.Win32.Graphics.Gdi.HDC hdc)
    {
        // The graphics object is pinned, while the `HDC` is a plain handle passed by value.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            // The handle given here is normally one obtained earlier from the same graphics
            // object; this method only forwards it and returns the `Status`.
            return GdipReleaseDC(pgraphics, hdc);
        }
    }

    /// <inheritdoc cref="GdipRemovePropertyItem(global::Windows.Win32.Graphics.GdiPlus.GpImage*, uint)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRemovePropertyItem(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, uint propId)
    {
        // The image is pinned by reference so the property with id `propId` is removed from the
        // caller's image, not from a copy.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
        {
            return GdipRemovePropertyItem(pimage, propId);
        }
    }

    /// <inheritdoc cref="GdipResetClip(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetClip(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics)
    {
        // One pin on the graphics object is all that is needed, since resetting the clip takes no
        // other arguments.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            return GdipResetClip(pgraphics);
        }
    }

    /// <inheritdoc cref="GdipResetLineTransform(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetLineTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush)
    {
        // The same single-pin pattern resets the line-gradient brush's transform; the `Status` is
        // returned as is.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
        {
            return GdipResetLineTransform(pbrush);
        }
    }

    /// <inheritdoc cref="GdipResetPath(global::Windows.Win32.Graphics.GdiPlus.GpPath*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetPath(ref global::Windows.Win32.Graphics.GdiPlus.GpPath path)
    {
        // The caller's path object is pinned so the reset applies to that object itself.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
        {
            return GdipResetPath(ppath);
        }
    }

    /// <inheritdoc cref="GdipResetPathGradientTransform(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetPathGradientTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush)
    {
        // One pin on the path-gradient brush; its transform is reset through the forwarded call.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
        {
            return GdipResetPathGradientTransform(pbrush);
        }
    }

    /// <inheritdoc cref="GdipResetPenTransform(global::Windows.Win32.Graphics.GdiPlus.GpPen*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetPenTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen)
    {
        // One pin on the pen, whose transform the forwarded call resets.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
        {
            return GdipResetPenTransform(ppen);
        }
    }

    /// <inheritdoc cref="GdipResetTextureTransform(global::Windows.Win32.Graphics.GdiPlus.GpTexture*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetTextureTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpTexture brush)
    {
        // One pin on the texture brush, whose transform the forwarded call resets.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpTexture* pbrush = &brush)
        {
            return GdipResetTextureTransform(pbrush);
        }
    }

    /// <inheritdoc cref="GdipResetWorldTransform(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipResetWorldTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics)
    {
        // One pin on the graphics object; the world transform that the multiply, rotate and reset
        // calls all act on is the one being reset.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            return GdipResetWorldTransform(pgraphics);
        }
    }

    /// <inheritdoc cref="GdipRestoreGraphics(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, uint)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRestoreGraphics(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, uint state)
    {
        // `state` is passed by value; it is the same kind of `uint` that `GdipSaveGraphics` writes
        // back through its `ref` parameter.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            // Restoring with a `state` value produced by `GdipSaveGraphics` on the same graphics
            // object is how the two calls pair up; this method only forwards the value.
            return GdipRestoreGraphics(pgraphics, state);
        }
    }

    /// <inheritdoc cref="GdipReversePath(global::Windows.Win32.Graphics.GdiPlus.GpPath*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipReversePath(ref global::Windows.Win32.Graphics.GdiPlus.GpPath path)
    {
        // The path is pinned by reference so the reversal applies to the caller's path object.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
        {
            return GdipReversePath(ppath);
        }
    }

    /// <inheritdoc cref="GdipRotateLineTransform(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient*, float, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotateLineTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // `angle` and `order` pass by value; only the brush whose transform is rotated needs
        // pinning.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
        {
            return GdipRotateLineTransform(pbrush, angle, order);
        }
    }

    /// <inheritdoc cref="GdipRotateMatrix(global::Windows.Win32.Graphics.GdiPlus.Matrix*, float, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotateMatrix(ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The matrix is pinned by `ref` because it is the matrix being rotated.
        fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
        {
            // `order` decides whether the rotation is applied before or after the existing matrix,
            // so swapping `Prepend` and `Append` generally changes the result.
            return GdipRotateMatrix(pmatrix, angle, order);
        }
    }

    /// <inheritdoc cref="GdipRotatePathGradientTransform(global::Windows.Win32.Graphics.GdiPlus.GpPathGradient*, float, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotatePathGradientTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The same single-pin rotate pattern, applied to a path-gradient brush.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
        {
            return GdipRotatePathGradientTransform(pbrush, angle, order);
        }
    }

    /// <inheritdoc cref="GdipRotatePenTransform(global::Windows.Win32.Graphics.GdiPlus.GpPen*, float, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotatePenTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The pen's transform is rotated; only the pen needs pinning.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
        {
            return GdipRotatePenTransform(ppen, angle, order);
        }
    }

    /// <inheritdoc cref="GdipRotateTextureTransform(global::Windows.Win32.Graphics.GdiPlus.GpTexture*, float, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotateTextureTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpTexture brush, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The texture brush's transform is rotated through the pinned reference.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpTexture* pbrush = &brush)
        {
            return GdipRotateTextureTransform(pbrush, angle, order);
        }
    }

    /// <inheritdoc cref="GdipRotateWorldTransform(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, float, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipRotateWorldTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, float angle, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The rotation is applied to the graphics object's world transform, which is the same
        // transform the multiply and reset methods above act on.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            return GdipRotateWorldTransform(pgraphics, angle, order);
        }
    }

    /// <inheritdoc cref="GdipSaveAdd(global::Windows.Win32.Graphics.GdiPlus.GpImage*, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSaveAdd(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters* encoderParams)
    {
        // `encoderParams` is already a raw pointer and passes through unpinned; only the image is
        // pinned.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
        {
            return GdipSaveAdd(pimage, encoderParams);
        }
    }

    /// <inheritdoc cref="GdipSaveAddImage(global::Windows.Win32.Graphics.GdiPlus.GpImage*, global::Windows.Win32.Graphics.GdiPlus.GpImage*, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSaveAddImage(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, ref global::Windows.Win32.Graphics.GdiPlus.GpImage newImage, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters* encoderParams)
    {
        // Two images are pinned, the image being saved to and the new image to add to it.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pnewImage = &newImage)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
        {
            // The argument order must stay image first, new image second: both are `GpImage*`, so
            // swapping them would compile unnoticed.
            return GdipSaveAddImage(pimage, pnewImage, encoderParams);
        }
    }

    /// <inheritdoc cref="GdipSaveGraphics(global::Windows.Win32.Graphics.GdiPlus.GpGraphics*, uint*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSaveGraphics(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref uint state)
    {
        // The state slot is pinned so the saved state value is written back into the caller's
        // `uint`, ready to pass to `GdipRestoreGraphics`.
        fixed (uint* pstate = &state)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
        {
            return GdipSaveGraphics(pgraphics, pstate);
        }
    }

    /// <inheritdoc cref="GdipSaveImageToFile(global::Windows.Win32.Graphics.GdiPlus.GpImage*, global::Windows.Win32.Foundation.PCWSTR, global::System.Guid*, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSaveImageToFile(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, string filename, in Guid clsidEncoder, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters* encoderParams)
    {
        // The encoder `Guid` is pinned via `in` only to get an address; the file name is pinned as
        // a null-terminated buffer and the image by reference.
        fixed (Guid* pclsidEncoder = &clsidEncoder)
        fixed (char* pfilename = filename)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
        {
            // `encoderParams` is forwarded as the raw pointer the caller gave; the `Status`
            // reports whether the file was written.
            return GdipSaveImageToFile(pimage, (global::Windows.Win32.Foundation.PCWSTR)pfilename, pclsidEncoder, encoderParams);
        }
    }

    /// <inheritdoc cref="GdipSaveImageToStream(global::Windows.Win32.Graphics.GdiPlus.GpImage*, global::Windows.Win32.System.Com.IStream*, global::System.Guid*, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters*)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipSaveImageToStream(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, global::Windows.Win32.System.Com.IStream* stream, in Guid clsidEncoder, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters* encoderParams)
    {
        // Only the encoder `Guid` and the image are pinned; the stream and encoder parameters are
        // already unmanaged pointers.
        fixed (Guid* pclsidEncoder = &clsidEncoder)
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
        {
            return GdipSaveImageToStream(pimage, stream, pclsidEncoder, encoderParams);
        }
    }

    /// <inheritdoc cref="GdipScaleLineTransform(global::Windows.Win32.Graphics.GdiPlus.GpLineGradient*, float, float, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder)"/>
    internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipScaleLineTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, float sx, float sy, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
    {
        // The line-gradient brush is pinned so the scale factors `sx` and `sy` apply to its own
        // transform.
        fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
        {
            // `sx` and `sy` scale x and y independently; for example, 2 and 1 doubles horizontal
            // extent only, and `order` decides on which side of the existing transform the scale
            // is applied.
            return GdipScaleLineTransform(pbrush, sx, sy, order);
        }
    }
}
