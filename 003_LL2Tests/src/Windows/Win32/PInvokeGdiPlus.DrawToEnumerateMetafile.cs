namespace Windows.Win32
{
    internal static unsafe partial class PInvokeGdiPlus
    {
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawBeziersI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawBeziersI(pGraphics, pPen, pPoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCachedBitmap(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpCachedBitmap cachedBitmap, int x, int y)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpCachedBitmap* pCachedBitmap = &cachedBitmap)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawCachedBitmap(pGraphics, pCachedBitmap, x, y);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurve(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawClosedCurve(pGraphics, pPen, pPoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurve2(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawClosedCurve2(pGraphics, pPen, pPoints, count, tension);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurve2I(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawClosedCurve2I(pGraphics, pPen, pPoints, count, tension);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawClosedCurveI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawClosedCurveI(pGraphics, pPen, pPoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawCurve(pGraphics, pPen, pPoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve2(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawCurve2(pGraphics, pPen, pPoints, count, tension);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve2I(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawCurve2I(pGraphics, pPen, pPoints, count, tension);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve3(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count, int offset, int numberOfSegments, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawCurve3(pGraphics, pPen, pPoints, count, offset, numberOfSegments, tension);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurve3I(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count, int offset, int numberOfSegments, float tension)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawCurve3I(pGraphics, pPen, pPoints, count, offset, numberOfSegments, tension);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawCurveI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawCurveI(pGraphics, pPen, pPoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawEllipse(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float x, float y, float width, float height)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawEllipse(pGraphics, pPen, x, y, width, height);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImage(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, float x, float y)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawImage(pGraphics, pImage, x, y);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImageFX(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, ref global::Windows.Win32.Graphics.GdiPlus.RectF source, ref global::Windows.Win32.Graphics.GdiPlus.Matrix xForm, ref global::Windows.Win32.Graphics.GdiPlus.CGpEffect effect, ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.CGpEffect* pEffect = &effect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pXForm = &xForm)
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pSource = &source)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawImageFX(pGraphics, pImage, pSource, pXForm, pEffect, pImageAttributes, srcUnit);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, float x, float y, float srcx, float srcy, float srcwidth, float srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawImagePointRect(pGraphics, pImage, x, y, srcx, srcy, srcwidth, srcheight, srcUnit);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePoints(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF dstpoints, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pDstpoints = &dstpoints)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawImagePoints(pGraphics, pImage, pDstpoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointsI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point dstpoints, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pDstpoints = &dstpoints)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawImagePointsI(pGraphics, pImage, pDstpoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointsRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count, float srcx, float srcy, float srcwidth, float srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes, nint callback, void* callbackData)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawImagePointsRect(pGraphics, pImage, pPoints, count, srcx, srcy, srcwidth, srcheight, srcUnit, pImageAttributes, callback, callbackData);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImagePointsRectI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count, int srcx, int srcy, int srcwidth, int srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes, nint callback, void* callbackData)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawImagePointsRectI(pGraphics, pImage, pPoints, count, srcx, srcy, srcwidth, srcheight, srcUnit, pImageAttributes, callback, callbackData);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImageRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, float x, float y, float width, float height)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawImageRect(pGraphics, pImage, x, y, width, height);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawImageRectRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, float dstx, float dsty, float dstwidth, float dstheight, float srcx, float srcy, float srcwidth, float srcheight, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes, nint callback, void* callbackData)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pImage = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawImageRectRect(pGraphics, pImage, dstx, dsty, dstwidth, dstheight, srcx, srcy, srcwidth, srcheight, srcUnit, pImageAttributes, callback, callbackData);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawLine(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float x1, float y1, float x2, float y2)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawLine(pGraphics, pPen, x1, y1, x2, y2);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawLines(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawLines(pGraphics, pPen, pPoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawLinesI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawLinesI(pGraphics, pPen, pPoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPath(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.GpPath path)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* pPath = &path)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawPath(pGraphics, pPen, pPath);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPie(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawPie(pGraphics, pPen, x, y, width, height, startAngle, sweepAngle);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPolygon(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawPolygon(pGraphics, pPen, pPoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawPolygonI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pPoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawPolygonI(pGraphics, pPen, pPoints, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawRectangle(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float x, float y, float width, float height)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawRectangle(pGraphics, pPen, x, y, width, height);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawRectangles(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.RectF rects, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pRects = &rects)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawRectangles(pGraphics, pPen, pRects, count);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipDrawRectanglesI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Rect rects, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Rect* pRects = &rects)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* pPen = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawRectanglesI(pGraphics, pPen, pRects, count);
                return __result;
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
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipDrawString(pGraphics, pString, length, pFont, pLayoutRect, pStringFormat, pBrush);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEndContainer(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, uint state)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipEndContainer(pGraphics, state);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestPoint(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF destPoint, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pDestPoint = &destPoint)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipEnumerateMetafileDestPoint(pGraphics, pMetafile, pDestPoint, callback, callbackData, pImageAttributes);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestPoints(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF destPoints, int count, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pDestPoints = &destPoints)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipEnumerateMetafileDestPoints(pGraphics, pMetafile, pDestPoints, count, callback, callbackData, pImageAttributes);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestPointsI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.Point destPoints, int count, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pDestPoints = &destPoints)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipEnumerateMetafileDestPointsI(pGraphics, pMetafile, pDestPoints, count, callback, callbackData, pImageAttributes);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileDestRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.RectF destRect, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pDestRect = &destRect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipEnumerateMetafileDestRect(pGraphics, pMetafile, pDestRect, callback, callbackData, pImageAttributes);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileSrcRectDestPoint(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF destPoint, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.RectF srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pSrcRect = &srcRect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pDestPoint = &destPoint)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipEnumerateMetafileSrcRectDestPoint(pGraphics, pMetafile, pDestPoint, pSrcRect, srcUnit, callback, callbackData, pImageAttributes);
                return __result;
            }
        }

        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileSrcRectDestPoints(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.PointF destPoints, int count, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.RectF srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, nint callback, void* callbackData, /*readonly*/ in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pImageAttributes = &imageAttributes)
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pSrcRect = &srcRect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* pDestPoints = &destPoints)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pMetafile = &metafile)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pGraphics = &graphics)
            {
                global::Windows.Win32.Graphics.GdiPlus.Status __result = GdipEnumerateMetafileSrcRectDestPoints(pGraphics, pMetafile, pDestPoints, count, pSrcRect, srcUnit, callback, callbackData, pImageAttributes);
                return __result;
            }
        }
    }
}
