/*
 * Lets callers invoke GDI+ drawing and metafile-enumeration functions with managed references
 * instead of raw pointers. Each method pins its ref, in and string arguments with fixed statements
 * and takes their addresses. It then forwards them, with its plain value arguments, to the
 * same-named overload that takes pointers. The pins last only while that inner call runs and are
 * all released when it returns, so no pointer handed on may be kept after the call. The Status
 * result comes back unchanged, and no count, size, offset or tension is checked here.
 */
namespace Windows.Win32
{
    internal static unsafe partial class PInvokeGdiPlus
    {
        /// <summary>
        /// Only the address of points is forwarded, so points must be the first of count contiguous
        /// Point values, such as element zero of an array or span. The reader continues past it for
        /// count elements. Passing a single local with count greater than one breaks that
        /// precondition.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawBeziersI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            // The three fixed statements pin points, pen and graphics together. Their order has no
            // effect, because every pin holds until the nested block exits and all are released at
            // once.
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                // The arguments are now typed pointers, so overload resolution picks the pointer
                // overload. Passing the original ref arguments here instead would resolve back to
                // this same method and recurse without end.
                return GdipDrawBeziersI(pGraphics, pPen, pPoints, count);
            }
        }

        /// <summary>
        /// x and y are passed by value, so only the graphics and the cached bitmap need pinning.
        /// Both are refs, so this overload cannot pass a null handle in ordinary C#.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCachedBitmap(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpCachedBitmap cachedBitmap, int x, int y)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpCachedBitmap* pCachedBitmap = &cachedBitmap)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                // The Status is returned as is and nothing is thrown on failure, so a caller that
                // needs an exception must test the result itself.
                return GdipDrawCachedBitmap(pGraphics, pCachedBitmap, x, y);
            }
        }

        /// <summary>
        /// This is the float-coordinate form of GdipDrawClosedCurveI, and it follows the same
        /// contiguous-array rule: count must not exceed the number of PointF values stored from
        /// points onward.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurve(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawClosedCurve(pGraphics, pPen, pPoints, count);
            }
        }

        /// <summary>
        /// It matches GdipDrawClosedCurve except for tension, which is forwarded untouched. No
        /// range is enforced here, so a negative, zero or NaN tension reaches the pointer overload
        /// exactly as given.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurve2(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawClosedCurve2(pGraphics, pPen, pPoints, count, tension);
            }
        }

        /// <summary>
        /// This is the integer-point twin of GdipDrawClosedCurve2. It pins a Point rather than a
        /// PointF, while tension stays a float and is passed through by value.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurve2I(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawClosedCurve2I(pGraphics, pPen, pPoints, count, tension);
            }
        }

        /// <summary>
        /// This is the integer-point twin of GdipDrawClosedCurve with no tension argument. Only the
        /// three references are pinned, and count is forwarded unchecked.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurveI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawClosedCurveI(pGraphics, pPen, pPoints, count);
            }
        }

        /// <summary>
        /// It draws through a PointF sequence starting at points. With an array of 4 points, pass
        /// array[0] and count 4; passing array[1] with count 4 would have the reader go one element
        /// past the array's end.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawCurve(pGraphics, pPen, pPoints, count);
            }
        }

        /// <summary>
        /// This is GdipDrawCurve plus a tension value passed by value. The pinning and forwarding
        /// follow the same pattern, with tension appended as the last argument.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve2(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawCurve2(pGraphics, pPen, pPoints, count, tension);
            }
        }

        /// <summary>
        /// This is the integer-point form of GdipDrawCurve2. The Point sequence is pinned through
        /// its first element, and count and tension pass through unchanged.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve2I(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawCurve2I(pGraphics, pPen, pPoints, count, tension);
            }
        }

        /// <summary>
        /// offset and numberOfSegments are forwarded without any check against count. With count 5,
        /// offset 1 and numberOfSegments 2, those three values arrive unchanged, and keeping offset
        /// plus numberOfSegments within the points supplied is left to the caller.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve3(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count, int offset, int numberOfSegments, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawCurve3(pGraphics, pPen, pPoints, count, offset, numberOfSegments, tension);
            }
        }

        /// <summary>
        /// This is the integer-point form of GdipDrawCurve3. It has the same argument order, and
        /// none of count, offset or numberOfSegments is validated before forwarding.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve3I(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count, int offset, int numberOfSegments, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawCurve3I(pGraphics, pPen, pPoints, count, offset, numberOfSegments, tension);
            }
        }

        /// <summary>
        /// This is the integer-point form of GdipDrawCurve. Only the graphics, pen and first point
        /// are pinned, and count is passed straight through.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurveI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawCurveI(pGraphics, pPen, pPoints, count);
            }
        }

        /// <summary>
        /// The bounding box arrives as four floats by value, so only the pen and graphics are
        /// pinned. A zero or negative width or height is forwarded as given.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawEllipse(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float x, float y, float width, float height)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawEllipse(pGraphics, pPen, x, y, width, height);
            }
        }

        /// <summary>
        /// The destination is a single float position, so the image and graphics are the only
        /// references that need pinning.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImage(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, float x, float y)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawImage(pGraphics, pImage, x, y);
            }
        }

        /// <summary>
        /// Six references are pinned at once: source, xForm, effect and imageAttributes alongside
        /// the graphics and image. Because each is a ref, none can be written as null here; a call
        /// that omits any of them has to use the pointer overload directly.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImageFX(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, ref global::Windows.Win32.Graphics.GdiPlus.RectF source, ref global::Windows.Win32.Graphics.GdiPlus.Matrix xForm, ref global::Windows.Win32.Graphics.GdiPlus.CGpEffect effect, ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.CGpEffect* pEffect = &effect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pXForm = &xForm)
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pSource = &source)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawImageFX(pGraphics, pImage, pSource, pXForm, pEffect, pImageAttributes, srcUnit);
            }
        }

        /// <summary>
        /// The destination point and source rectangle are all floats passed by value, and srcUnit
        /// is forwarded with them. Only the image and graphics are pinned.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, float x, float y, float srcx, float srcy, float srcwidth, float srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawImagePointRect(pGraphics, pImage, x, y, srcx, srcy, srcwidth, srcheight, srcUnit);
            }
        }

        /// <summary>
        /// dstpoints is the first of count PointF values, pinned through its address. The same
        /// contiguous-sequence precondition as the curve methods applies.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePoints(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF dstpoints, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pDstpoints = &dstpoints)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawImagePoints(pGraphics, pImage, pDstpoints, count);
            }
        }

        /// <summary>
        /// This is the integer-point form of GdipDrawImagePoints. The Point sequence is pinned
        /// through its first element, and count is forwarded as is.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointsI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point dstpoints, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pDstpoints = &dstpoints)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawImagePointsI(pGraphics, pImage, pDstpoints, count);
            }
        }

        /// <summary>
        /// callback and callbackData are not pinned; they pass through unchanged as an address and
        /// a raw pointer. Any delegate behind callback must be kept alive by the caller, and
        /// callbackData must stay valid for as long as it is used. imageAttributes is an in
        /// reference, so it cannot be null through this overload.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointsRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count, float srcx, float srcy, float srcwidth, float srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes, nint callback, void* callbackData)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawImagePointsRect(pGraphics, pImage, pPoints, count, srcx, srcy, srcwidth, srcheight, srcUnit, pImageAttributes, callback, callbackData);
            }
        }

        /// <summary>
        /// This is the integer form of GdipDrawImagePointsRect: the points and source rectangle use
        /// int values, while srcUnit, callback and callbackData are forwarded in the same
        /// positions.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointsRectI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count, int srcx, int srcy, int srcwidth, int srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes, nint callback, void* callbackData)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawImagePointsRectI(pGraphics, pImage, pPoints, count, srcx, srcy, srcwidth, srcheight, srcUnit, pImageAttributes, callback, callbackData);
            }
        }

        /// <summary>
        /// The destination rectangle is four floats by value, and the image is drawn there through
        /// the pointer overload with only the graphics and image pinned.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImageRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, float x, float y, float width, float height)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawImageRect(pGraphics, pImage, x, y, width, height);
            }
        }

        /// <summary>
        /// The destination and source rectangles are both passed as eight scalars rather than
        /// structs, so the pinned references are only imageAttributes, image and graphics. callback
        /// and callbackData are forwarded without pinning.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImageRectRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, float dstx, float dsty, float dstwidth, float dstheight, float srcx, float srcy, float srcwidth, float srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes, nint callback, void* callbackData)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawImageRectRect(pGraphics, pImage, dstx, dsty, dstwidth, dstheight, srcx, srcy, srcwidth, srcheight, srcUnit, pImageAttributes, callback, callbackData);
            }
        }

        /// <summary>
        /// Both end points are plain floats, so only the pen and graphics are pinned before
        /// forwarding.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawLine(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float x1, float y1, float x2, float y2)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawLine(pGraphics, pPen, x1, y1, x2, y2);
            }
        }

        /// <summary>
        /// points must be the first of count contiguous PointF values. With 3 points, pass the
        /// first element and count 3 to forward two connected segments' worth of points.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawLines(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawLines(pGraphics, pPen, pPoints, count);
            }
        }

        /// <summary>
        /// This is the integer-point form of GdipDrawLines, with the same contiguous-sequence rule
        /// for points and count.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawLinesI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawLinesI(pGraphics, pPen, pPoints, count);
            }
        }

        /// <summary>
        /// Three handle references are pinned, and their addresses go to the pointer overload in
        /// graphics, pen, path order.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPath(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.GpPath path)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* pPath = &path)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawPath(pGraphics, pPen, pPath);
            }
        }

        /// <summary>
        /// The bounding box and both angles are floats by value. Any startAngle or sweepAngle,
        /// including negative or large values, is forwarded without adjustment.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPie(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawPie(pGraphics, pPen, x, y, width, height, startAngle, sweepAngle);
            }
        }

        /// <summary>
        /// points is the first of count PointF vertices, pinned through its address. count is
        /// forwarded without a minimum being checked here.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPolygon(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawPolygon(pGraphics, pPen, pPoints, count);
            }
        }

        /// <summary>
        /// This is the integer-point form of GdipDrawPolygon. Point replaces PointF, and everything
        /// else is forwarded the same way.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPolygonI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawPolygonI(pGraphics, pPen, pPoints, count);
            }
        }

        /// <summary>
        /// The rectangle is given as four floats, so only the pen and graphics need pinning.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawRectangle(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float x, float y, float width, float height)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawRectangle(pGraphics, pPen, x, y, width, height);
            }
        }

        /// <summary>
        /// rects is the first of count contiguous RectF values. Only its address is forwarded, so
        /// count must not exceed the rectangles stored from that element onward.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawRectangles(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.RectF rects, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pRects = &rects)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawRectangles(pGraphics, pPen, pRects, count);
            }
        }

        /// <summary>
        /// This is the integer form of GdipDrawRectangles, taking Rect instead of RectF with the
        /// same contiguous-sequence rule.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawRectanglesI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Rect rects, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Rect* pRects = &rects)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipDrawRectanglesI(pGraphics, pPen, pRects, count);
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawString(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, string @string, int length, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpFont font, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.RectF layoutRect, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat stringFormat, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpBrush brush)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pBrush = &brush)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* pStringFormat = &stringFormat)
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pLayoutRect = &layoutRect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpFont* pFont = &font)
            fixed (char* pString = @string)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                // Six pointers are forwarded, and the string characters stay pinned only until
                // this call returns. The characters must not be referenced afterward.
                return GdipDrawString(pGraphics, pString, length, pFont, pLayoutRect, pStringFormat, pBrush);
            }
        }

        /// <summary>
        /// Only the graphics needs pinning, and state is forwarded by value unchanged, so it must
        /// be the value the matching container call produced for this same graphics.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEndContainer(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, uint state)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                // The Status is passed back without inspection, so a caller must check it to learn
                // whether the container was ended.
                return GdipEndContainer(pGraphics, state);
            }
        }

        /// <summary>
        /// graphics, metafile, destPoint and imageAttributes are pinned, but callback and
        /// callbackData are not. A delegate behind callback must be kept alive by the caller, and
        /// callbackData must stay valid for as long as it is used.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestPoint(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF destPoint, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pDestPoint = &destPoint)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipEnumerateMetafileDestPoint(pGraphics, pMetafile, pDestPoint, callback, callbackData, pImageAttributes);
            }
        }

        /// <summary>
        /// destPoints is the first of count PointF values. Apart from that sequence and its count,
        /// it forwards the same arguments as GdipEnumerateMetafileDestPoint.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestPoints(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF destPoints, int count, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pDestPoints = &destPoints)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipEnumerateMetafileDestPoints(pGraphics, pMetafile, pDestPoints, count, callback, callbackData, pImageAttributes);
            }
        }

        /// <summary>
        /// This is the integer-point form of GdipEnumerateMetafileDestPoints. The same pinning
        /// applies, and callback and callbackData again pass through unpinned.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestPointsI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point destPoints, int count, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pDestPoints = &destPoints)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipEnumerateMetafileDestPointsI(pGraphics, pMetafile, pDestPoints, count, callback, callbackData, pImageAttributes);
            }
        }

        /// <summary>
        /// The destination is a single RectF reference rather than a point. It is pinned with the
        /// metafile, graphics and attributes for the length of the call.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.RectF destRect, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pDestRect = &destRect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipEnumerateMetafileDestRect(pGraphics, pMetafile, pDestRect, callback, callbackData, pImageAttributes);
            }
        }

        /// <summary>
        /// This adds a source rectangle and its unit to GdipEnumerateMetafileDestPoint. srcRect is
        /// pinned as an in reference, and srcUnit is forwarded by value.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileSrcRectDestPoint(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF destPoint, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.RectF srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pSrcRect = &srcRect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pDestPoint = &destPoint)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                return GdipEnumerateMetafileSrcRectDestPoint(pGraphics, pMetafile, pDestPoint, pSrcRect, srcUnit, callback, callbackData, pImageAttributes);
            }
        }

        /// <summary>
        /// Five references are pinned here, the most of any enumeration method: graphics, metafile,
        /// the first of count destination points, the source rectangle and the attributes. The
        /// callback arguments are forwarded as given.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileSrcRectDestPoints(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF destPoints, int count, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.RectF srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pSrcRect = &srcRect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pDestPoints = &destPoints)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                // Arguments are forwarded in the pointer overload's order, which differs from the
                // pinning order. destPoints and count come before srcRect and srcUnit, and
                // imageAttributes comes last.
                return GdipEnumerateMetafileSrcRectDestPoints(pGraphics, pMetafile, pDestPoints, count, pSrcRect, srcUnit, callback, callbackData, pImageAttributes);
            }
        }
    }
}
