/*
 * Lets callers pass managed references to GDI+ flat-API calls instead of raw pointers. Each method
 * pins its by-reference arguments with nested fixed statements. It then forwards those addresses,
 * along with the value arguments and any raw pointers it was given, to the pointer-taking overload
 * of the same name, and returns that overload's Status unchanged. No method checks or converts the
 * Status, so failures show up only in the returned code. Several methods work in pairs: one
 * queries a size or count, and the next fills a buffer the caller sized from that result.
 */
namespace Windows.Win32
{
    /// <summary>
    /// P/Invoke class for the GdiPlus library
    /// </summary>
    internal static partial class PInvokeGdiPlus
    {
        /// <summary>
        /// Plays the metafile records that fall inside srcRect, measured in srcUnit, through
        /// callback, and maps them onto the destination described by destPoints and count using
        /// integer coordinates. destPoints must reference the first of count contiguous Point
        /// values, such as element zero of an array or span; pinning that element keeps the whole
        /// array from moving. callback is a native function pointer carried as an nint, and
        /// callbackData reaches it unchanged. Neither is pinned here, so the caller must keep both
        /// valid until the call returns.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileSrcRectDestPointsI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, in global::Windows.Win32.Graphics.GdiPlus.Point destPoints, int count, in global::Windows.Win32.Graphics.GdiPlus.Rect srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, nint callback, void* callbackData, in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            // A single fixed statement can only declare pointers of one type, so each argument
            // type gets its own nested block. The nesting order does not change the call, and
            // every pin is released as soon as the return leaves the innermost block.
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageAttributes = &imageAttributes)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.Rect* psrcRect = &srcRect)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.Point* pdestPoints = &destPoints)
                    {
                        fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pmetafile = &metafile)
                        {
                            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                            {
                                // The native call runs while all five references are pinned, so
                                // the garbage collector cannot move any heap-held argument during
                                // the call. A reference into native memory, such as a dereferenced
                                // handle, is not affected by pinning and passes through as the
                                // same address.
                                return GdipEnumerateMetafileSrcRectDestPointsI(pgraphics, pmetafile, pdestPoints, count, psrcRect, srcUnit, callback, callbackData, pimageAttributes);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Float-rectangle form of the enumeration above: the srcRect part of the metafile, in
        /// srcUnit, is scaled onto destRect. For example, a 100 by 50 source drawn into a 200 by
        /// 100 destination is doubled on both axes. The callback, its data and the image attributes
        /// are handled exactly as in the point-based overload.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipEnumerateMetafileSrcRectDestRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, in global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, in global::Windows.Win32.Graphics.GdiPlus.RectF destRect, in global::Windows.Win32.Graphics.GdiPlus.RectF srcRect, global::Windows.Win32.Graphics.GdiPlus.Unit srcUnit, nint callback, void* callbackData, in global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageAttributes = &imageAttributes)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* psrcRect = &srcRect)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* pdestRect = &destRect)
                    {
                        fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pmetafile = &metafile)
                        {
                            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                            {
                                // Only srcUnit, callback and callbackData cross by value. The
                                // other arguments become addresses of the caller's variables, and
                                // those addresses are valid only inside these blocks, so nothing
                                // native may keep them after the return.
                                return GdipEnumerateMetafileSrcRectDestRect(pgraphics, pmetafile, pdestRect, psrcRect, srcUnit, callback, callbackData, pimageAttributes);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills a closed cardinal spline through count PointF values starting at the pinned
        /// address of points. Unlike GdipFillClosedCurve2, it takes no tension or fill-mode
        /// argument. count must not exceed the storage behind points, because the native side reads
        /// that many elements from the address.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillClosedCurve(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* ppoints = &points)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                    {
                        return GdipFillClosedCurve(pgraphics, pbrush, ppoints, count);
                    }
                }
            }
        }

        /// <summary>
        /// Same fill with explicit tension and fillMode. Tension sets how tightly the spline bends
        /// between points, and 0 gives straight segments. fillMode chooses alternate or winding
        /// filling wherever the curve crosses itself.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillClosedCurve2(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count, float tension, global::Windows.Win32.Graphics.GdiPlus.FillMode fillMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* ppoints = &points)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                    {
                        return GdipFillClosedCurve2(pgraphics, pbrush, ppoints, count, tension, fillMode);
                    }
                }
            }
        }

        /// <summary>
        /// Integer-point form of GdipFillClosedCurve2: the points are read as Point, so a
        /// coordinate such as (10, 20) arrives as whole numbers. Tension and fill mode pass through
        /// unchanged.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillClosedCurve2I(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, in global::Windows.Win32.Graphics.GdiPlus.Point points, int count, float tension, global::Windows.Win32.Graphics.GdiPlus.FillMode fillMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* ppoints = &points)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                    {
                        return GdipFillClosedCurve2I(pgraphics, pbrush, ppoints, count, tension, fillMode);
                    }
                }
            }
        }

        /// <summary>
        /// Integer-point form of GdipFillClosedCurve, reading count Point values from the pinned
        /// address of points.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillClosedCurveI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, in global::Windows.Win32.Graphics.GdiPlus.Point points, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* ppoints = &points)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                    {
                        return GdipFillClosedCurveI(pgraphics, pbrush, ppoints, count);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the ellipse inscribed in the rectangle with top-left corner (x, y) and the given
        /// width and height. For example, x 10, y 20, width 100 and height 50 give an ellipse
        /// centred at (60, 45). Only graphics and brush are pinned; the four floats travel by
        /// value.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillEllipse(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, float x, float y, float width, float height)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    // The floats are copied into the native call, so only the two handle
                    // references depend on the pins that end when this block exits.
                    return GdipFillEllipse(pgraphics, pbrush, x, y, width, height);
                }
            }
        }

        /// <summary>
        /// Fills the interior of path with brush. The graphics, brush and path references are
        /// pinned for the duration of the native call, so the native side works on the caller's own
        /// variables.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillPath(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, ref global::Windows.Win32.Graphics.GdiPlus.GpPath path)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                    {
                        return GdipFillPath(pgraphics, pbrush, ppath);
                    }
                }
            }
        }

        /// <summary>
        /// Fills a pie slice of the ellipse bounded by x, y, width and height. The slice starts at
        /// startAngle and sweeps sweepAngle degrees. GDI+ measures angles clockwise from the
        /// positive x-axis with y pointing down, so start 0 and sweep 90 fill the lower-right
        /// quarter.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillPie(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    return GdipFillPie(pgraphics, pbrush, x, y, width, height, startAngle, sweepAngle);
                }
            }
        }

        /// <summary>
        /// Fills the polygon formed by count PointF vertices read from the pinned address of
        /// points, joining the last vertex back to the first. fillMode decides how overlapping
        /// areas are filled. For a self-crossing five-point star, alternate leaves the centre
        /// pentagon empty while winding fills it.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillPolygon(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, in global::Windows.Win32.Graphics.GdiPlus.PointF points, int count, global::Windows.Win32.Graphics.GdiPlus.FillMode fillMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* ppoints = &points)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                    {
                        // points is pinned only as the address of its first element, so the
                        // caller's buffer must hold count vertices laid out one after another.
                        return GdipFillPolygon(pgraphics, pbrush, ppoints, count, fillMode);
                    }
                }
            }
        }

        /// <summary>
        /// Integer-vertex form of GdipFillPolygon. points must reference the first of count
        /// contiguous Point values.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillPolygonI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, in global::Windows.Win32.Graphics.GdiPlus.Point points, int count, global::Windows.Win32.Graphics.GdiPlus.FillMode fillMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Point* ppoints = &points)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                    {
                        return GdipFillPolygonI(pgraphics, pbrush, ppoints, count, fillMode);
                    }
                }
            }
        }

        /// <summary>
        /// Fills one rectangle given as x, y, width and height in the graphics' current units. Only
        /// the graphics and brush references are pinned.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillRectangle(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, float x, float y, float width, float height)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    return GdipFillRectangle(pgraphics, pbrush, x, y, width, height);
                }
            }
        }

        /// <summary>
        /// Fills count rectangles read as consecutive RectF values from the pinned address of
        /// rects. Passing a reference to element zero of a four-element array with count 4 fills
        /// all four rectangles in one native call.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillRectangles(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, in global::Windows.Win32.Graphics.GdiPlus.RectF rects, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* prects = &rects)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                    {
                        return GdipFillRectangles(pgraphics, pbrush, prects, count);
                    }
                }
            }
        }

        /// <summary>
        /// Integer-rectangle form of GdipFillRectangles, reading count Rect values from the pinned
        /// address.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillRectanglesI(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, in global::Windows.Win32.Graphics.GdiPlus.Rect rects, int count)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Rect* prects = &rects)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                    {
                        return GdipFillRectanglesI(pgraphics, pbrush, prects, count);
                    }
                }
            }
        }

        /// <summary>
        /// Fills region with brush. The region is pinned outermost and the graphics innermost,
        /// which has no effect on the call.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFillRegion(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush, ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* pregion = &region)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                    {
                        return GdipFillRegion(pgraphics, pbrush, pregion);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the curves in path with line segments after transforming the path by matrix.
        /// flatness is the largest gap allowed between a curve and its segments, so a smaller value
        /// produces more, shorter segments.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFlattenPath(ref global::Windows.Win32.Graphics.GdiPlus.GpPath path, ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, float flatness)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
                {
                    return GdipFlattenPath(ppath, pmatrix, flatness);
                }
            }
        }

        /// <summary>
        /// Pushes pending graphics operations to the device. intention chooses between returning
        /// once they are queued and waiting until they finish. Only the graphics reference is
        /// pinned.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipFlush(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, global::Windows.Win32.Graphics.GdiPlus.FlushIntention intention)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipFlush(pgraphics, intention);
            }
        }

        /// <summary>
        /// Writes the cap's fill flag into fillState as a Win32 BOOL. Zero means false and any
        /// non-zero value means true, so test against zero rather than comparing with 1.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetAdjustableArrowCapFillState(ref global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap cap, ref global::Windows.Win32.Foundation.BOOL fillState)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* pfillState = &fillState)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* pcap = &cap)
                {
                    return GdipGetAdjustableArrowCapFillState(pcap, pfillState);
                }
            }
        }

        /// <summary>
        /// Reads the arrow cap's height into the caller's float. The output variable is pinned
        /// along with the cap, and because the Status is returned unchecked, the caller should
        /// confirm success before using the value.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetAdjustableArrowCapHeight(ref global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap cap, ref float height)
        {
            fixed (float* pheight = &height)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* pcap = &cap)
                {
                    return GdipGetAdjustableArrowCapHeight(pcap, pheight);
                }
            }
        }

        /// <summary>
        /// Reads how far the midpoint of the arrow's base is pulled toward its tip. A value of 0
        /// gives a plain triangle.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetAdjustableArrowCapMiddleInset(ref global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap cap, ref float middleInset)
        {
            fixed (float* pmiddleInset = &middleInset)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* pcap = &cap)
                {
                    return GdipGetAdjustableArrowCapMiddleInset(pcap, pmiddleInset);
                }
            }
        }

        /// <summary>
        /// Reads the arrow cap's width into width, pinning the output and the cap in the same way
        /// as the other arrow-cap getters.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetAdjustableArrowCapWidth(ref global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap cap, ref float width)
        {
            fixed (float* pwidth = &width)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* pcap = &cap)
                {
                    return GdipGetAdjustableArrowCapWidth(pcap, pwidth);
                }
            }
        }

        /// <summary>
        /// Copies every property item of image into a caller-owned buffer that starts at allItems.
        /// totalBufferSize is the buffer's size in bytes and numProperties is the number of items
        /// it must hold. The native side places the item headers first and their value bytes after
        /// them in the same block. The buffer must therefore be raw memory of totalBufferSize bytes
        /// rather than an array of PropertyItem, and values are read through each header's value
        /// pointer.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetAllPropertyItems(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, uint totalBufferSize, uint numProperties, ref global::Windows.Win32.Graphics.GdiPlus.PropertyItem allItems)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PropertyItem* pallItems = &allItems)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
                {
                    // Only allItems and image are pinned; the two sizes travel by value and must
                    // agree with the buffer the caller allocated.
                    return GdipGetAllPropertyItems(pimage, totalBufferSize, numProperties, pallItems);
                }
            }
        }

        /// <summary>
        /// Reads the family's cell ascent for the given style flags as a ushort in font design
        /// units. To get pixels, scale by the em height: a 12-pixel font with ascent 1854 and em
        /// height 2048 rises about 12 × 1854 / 2048 ≈ 10.9 pixels.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCellAscent(in global::Windows.Win32.Graphics.GdiPlus.GpFontFamily family, int style, ref ushort CellAscent)
        {
            fixed (ushort* pCellAscent = &CellAscent)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* pfamily = &family)
                {
                    return GdipGetCellAscent(pfamily, style, pCellAscent);
                }
            }
        }

        /// <summary>
        /// Reads the cell descent in the same design units. Adding it to the ascent and scaling
        /// gives the glyph extent, for example (1854 + 434) / 2048 × 12 ≈ 13.4 pixels.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCellDescent(in global::Windows.Win32.Graphics.GdiPlus.GpFontFamily family, int style, ref ushort CellDescent)
        {
            fixed (ushort* pCellDescent = &CellDescent)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* pfamily = &family)
                {
                    return GdipGetCellDescent(pfamily, style, pCellDescent);
                }
            }
        }

        /// <summary>
        /// Copies the graphics' clip into region, which must already be a live region handle. The
        /// native side overwrites that region's contents rather than creating a new one, so the
        /// caller still owns the region.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetClip(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* pregion = &region)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    return GdipGetClip(pgraphics, pregion);
                }
            }
        }

        /// <summary>
        /// Writes the bounding rectangle of the current clip into rect, in the graphics' current
        /// coordinate space.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetClipBounds(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.RectF rect)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* prect = &rect)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    return GdipGetClipBounds(pgraphics, prect);
                }
            }
        }

        /// <summary>
        /// Reads into the caller's enum variable whether drawing blends with existing pixels or
        /// overwrites them.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCompositingMode(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.CompositingMode compositingMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.CompositingMode* pcompositingMode = &compositingMode)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    return GdipGetCompositingMode(pgraphics, pcompositingMode);
                }
            }
        }

        /// <summary>
        /// Reads the compositing quality into the caller's enum. Pinning an enum variable gives the
        /// native side a pointer to its underlying integer.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCompositingQuality(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.CompositingQuality compositingQuality)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.CompositingQuality* pcompositingQuality = &compositingQuality)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    return GdipGetCompositingQuality(pgraphics, pcompositingQuality);
                }
            }
        }

        /// <summary>
        /// Reads the standard line cap that the custom cap is based on. The output variable is
        /// pinned outermost and the cap innermost.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapBaseCap(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, ref global::Windows.Win32.Graphics.GdiPlus.LineCap baseCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.LineCap* pbaseCap = &baseCap)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
                {
                    return GdipGetCustomLineCapBaseCap(pcustomCap, pbaseCap);
                }
            }
        }

        /// <summary>
        /// Reads the distance between the end of the line and the point where the cap begins.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapBaseInset(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, ref float inset)
        {
            fixed (float* pinset = &inset)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
                {
                    return GdipGetCustomLineCapBaseInset(pcustomCap, pinset);
                }
            }
        }

        /// <summary>
        /// Writes two results, the start and end caps used when the cap's own outline is stroked.
        /// startCap and endCap must be separate variables; if they are the same variable, only one
        /// result survives.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapStrokeCaps(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, ref global::Windows.Win32.Graphics.GdiPlus.LineCap startCap, ref global::Windows.Win32.Graphics.GdiPlus.LineCap endCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.LineCap* pendCap = &endCap)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.LineCap* pstartCap = &startCap)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
                    {
                        return GdipGetCustomLineCapStrokeCaps(pcustomCap, pstartCap, pendCap);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the join style used where segments of the cap's outline meet.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapStrokeJoin(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, ref global::Windows.Win32.Graphics.GdiPlus.LineJoin lineJoin)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.LineJoin* plineJoin = &lineJoin)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
                {
                    return GdipGetCustomLineCapStrokeJoin(pcustomCap, plineJoin);
                }
            }
        }

        /// <summary>
        /// Reads whether the cap is a basic custom cap or an adjustable arrow cap, which tells the
        /// caller whether the arrow-cap getters above apply.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapType(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, ref global::Windows.Win32.Graphics.GdiPlus.CustomLineCapType capType)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.CustomLineCapType* pcapType = &capType)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
                {
                    return GdipGetCustomLineCapType(pcustomCap, pcapType);
                }
            }
        }

        /// <summary>
        /// Reads the factor applied to the pen width when sizing the cap. With a scale of 2 and a
        /// 3-unit pen, the cap is drawn as if for a 6-unit pen.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetCustomLineCapWidthScale(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, ref float widthScale)
        {
            fixed (float* pwidthScale = &widthScale)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
                {
                    return GdipGetCustomLineCapWidthScale(pcustomCap, pwidthScale);
                }
            }
        }

        /// <summary>
        /// Writes a GDI device context for the graphics into hdc. GDI+ expects that context to be
        /// released back to the same graphics before any further GDI+ drawing on it.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetDC(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.Gdi.HDC hdc)
        {
            fixed (global::Windows.Win32.Graphics.Gdi.HDC* phdc = &hdc)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    return GdipGetDC(pgraphics, phdc);
                }
            }
        }

        /// <summary>
        /// Reads the horizontal resolution of the device behind graphics in dots per inch. At 96
        /// DPI, a 12-point font spans 12 / 72 × 96 = 16 pixels.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetDpiX(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref float dpi)
        {
            fixed (float* pdpi = &dpi)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    return GdipGetDpiX(pgraphics, pdpi);
                }
            }
        }

        /// <summary>
        /// Vertical counterpart of GdipGetDpiX; the two values can differ on devices whose pixels
        /// are not square.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetDpiY(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref float dpi)
        {
            fixed (float* pdpi = &dpi)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    return GdipGetDpiY(pgraphics, pdpi);
                }
            }
        }

        /// <summary>
        /// Reads the em square height in design units. It is the divisor used when scaling the cell
        /// ascent and descent into pixels, as shown for GdipGetCellAscent.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetEmHeight(in global::Windows.Win32.Graphics.GdiPlus.GpFontFamily family, int style, ref ushort EmHeight)
        {
            fixed (ushort* pEmHeight = &EmHeight)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* pfamily = &family)
                {
                    return GdipGetEmHeight(pfamily, style, pEmHeight);
                }
            }
        }

        /// <summary>
        /// Fills a caller-allocated buffer with the parameters that the encoder identified by
        /// clsidEncoder accepts for image. size should be the byte count reported by
        /// GdipGetEncoderParameterListSize, and buffer must point to at least that many bytes.
        /// buffer is already a raw pointer, so it is not pinned here and the caller must keep it in
        /// place.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetEncoderParameterList(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, in global::System.Guid clsidEncoder, uint size, global::Windows.Win32.Graphics.GdiPlus.EncoderParameters* buffer)
        {
            fixed (global::System.Guid* pclsidEncoder = &clsidEncoder)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
                {
                    return GdipGetEncoderParameterList(pimage, pclsidEncoder, size, buffer);
                }
            }
        }

        /// <summary>
        /// First step of the encoder-parameter query: writes the byte count the list needs into
        /// size. If size comes back as 48, the caller allocates 48 bytes and passes 48 and that
        /// block to GdipGetEncoderParameterList.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetEncoderParameterListSize(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, in global::System.Guid clsidEncoder, ref uint size)
        {
            fixed (uint* psize = &size)
            {
                fixed (global::System.Guid* pclsidEncoder = &clsidEncoder)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
                    {
                        return GdipGetEncoderParameterListSize(pimage, pclsidEncoder, psize);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the font's family into the caller's GpFontFamily* variable. Pinning that variable
        /// yields a pointer to a pointer, which lets the native side replace the handle the caller
        /// holds.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFamily(ref global::Windows.Win32.Graphics.GdiPlus.GpFont font, ref global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* family)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** pfamily = &family)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpFont* pfont = &font)
                {
                    return GdipGetFamily(pfont, pfamily);
                }
            }
        }

        /// <summary>
        /// Writes the family name for the given language into name. name is passed straight through
        /// unpinned, so the caller supplies writable storage large enough for a face name, which is
        /// 32 characters in GDI.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFamilyName(in global::Windows.Win32.Graphics.GdiPlus.GpFontFamily family, global::Windows.Win32.Foundation.PWSTR name, ushort language)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* pfamily = &family)
            {
                return GdipGetFamilyName(pfamily, name, language);
            }
        }

        /// <summary>
        /// Writes the number of families in the collection into numFound. That number sizes the
        /// array passed to GdipGetFontCollectionFamilyList.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontCollectionFamilyCount(ref global::Windows.Win32.Graphics.GdiPlus.GpFontCollection fontCollection, ref int numFound)
        {
            fixed (int* pnumFound = &numFound)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* pfontCollection = &fontCollection)
                {
                    return GdipGetFontCollectionFamilyCount(pfontCollection, pnumFound);
                }
            }
        }

        /// <summary>
        /// Second step of family enumeration: gpfamilies must point to room for numSought family
        /// pointers, and numFound receives how many were written. With a count of 5 from the call
        /// above, the caller allocates 5 pointers and passes 5. gpfamilies is passed through
        /// unpinned.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontCollectionFamilyList(in global::Windows.Win32.Graphics.GdiPlus.GpFontCollection fontCollection, int numSought, global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** gpfamilies, out int numFound)
        {
            fixed (int* pnumFound = &numFound)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontCollection* pfontCollection = &fontCollection)
                {
                    return GdipGetFontCollectionFamilyList(pfontCollection, numSought, gpfamilies, pnumFound);
                }
            }
        }

        /// <summary>
        /// Writes the font's line spacing into height, converted using the unit and resolution of
        /// graphics. font and graphics are in parameters but are pinned the same way as the ref
        /// ones.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontHeight(in global::Windows.Win32.Graphics.GdiPlus.GpFont font, in global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref float height)
        {
            fixed (float* pheight = &height)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
                {
                    fixed (global::Windows.Win32.Graphics.GdiPlus.GpFont* pfont = &font)
                    {
                        return GdipGetFontHeight(pfont, pgraphics, pheight);
                    }
                }
            }
        }

        /// <summary>
        /// Computes the same height for an explicit dpi instead of a graphics, so the value can be
        /// obtained without any device. The font reference and the output float are the only pins.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontHeightGivenDPI(in global::Windows.Win32.Graphics.GdiPlus.GpFont font, float dpi, ref float height)
        {
            fixed (float* pheight = &height)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpFont* pfont = &font)
                {
                    return GdipGetFontHeightGivenDPI(pfont, dpi, pheight);
                }
            }
        }

        /// <summary>
        /// Reads the em size in the unit reported by GdipGetFontUnit, so a size of 12 means 12
        /// points only when that unit is Point.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontSize(ref global::Windows.Win32.Graphics.GdiPlus.GpFont font, ref float size)
        {
            fixed (float* psize = &size)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpFont* pfont = &font)
                {
                    return GdipGetFontSize(pfont, psize);
                }
            }
        }

        /// <summary>
        /// Reads the style as an int of combined flags; bold and italic together come back as their
        /// bitwise OR.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontStyle(ref global::Windows.Win32.Graphics.GdiPlus.GpFont font, ref int style)
        {
            fixed (int* pstyle = &style)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpFont* pfont = &font)
                {
                    return GdipGetFontStyle(pfont, pstyle);
                }
            }
        }

        /// <summary>
        /// Reads the unit in which GdipGetFontSize reports the size, into the caller's enum
        /// variable.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetFontUnit(ref global::Windows.Win32.Graphics.GdiPlus.GpFont font, ref global::Windows.Win32.Graphics.GdiPlus.Unit unit)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Unit* punit = &unit)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpFont* pfont = &font)
                {
                    return GdipGetFontUnit(pfont, punit);
                }
            }
        }

        /// <summary>
        /// Writes a pointer to the generic monospace family into the caller's pointer variable. The
        /// address of that variable is what gets pinned and passed.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetGenericFontFamilyMonospace(ref global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* nativeFamily)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** pnativeFamily = &nativeFamily)
            {
                return GdipGetGenericFontFamilyMonospace(pnativeFamily);
            }
        }

        /// <summary>
        /// Same single-pin pattern, writing the generic sans-serif family pointer into the caller's
        /// variable.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetGenericFontFamilySansSerif(ref global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* nativeFamily)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** pnativeFamily = &nativeFamily)
            {
                return GdipGetGenericFontFamilySansSerif(pnativeFamily);
            }
        }

        /// <summary>
        /// Same single-pin pattern, writing the generic serif family pointer into the caller's
        /// variable.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetGenericFontFamilySerif(ref global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* nativeFamily)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontFamily** pnativeFamily = &nativeFamily)
            {
                return GdipGetGenericFontFamilySerif(pnativeFamily);
            }
        }

        /// <summary>
        /// Reads the hatch background color as a packed ARGB uint with alpha in the top byte, so
        /// opaque red reads as 0xFFFF0000.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetHatchBackgroundColor(ref global::Windows.Win32.Graphics.GdiPlus.GpHatch brush, ref uint backcol)
        {
            fixed (uint* pbackcol = &backcol)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpHatch* pbrush = &brush)
                {
                    return GdipGetHatchBackgroundColor(pbrush, pbackcol);
                }
            }
        }

        /// <summary>
        /// Reads the hatch foreground color in the same packed ARGB layout as the background
        /// getter.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetHatchForegroundColor(ref global::Windows.Win32.Graphics.GdiPlus.GpHatch brush, ref uint forecol)
        {
            fixed (uint* pforecol = &forecol)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpHatch* pbrush = &brush)
                {
                    return GdipGetHatchForegroundColor(pbrush, pforecol);
                }
            }
        }

        /// <summary>
        /// Reads which hatch pattern the brush draws into the caller's enum variable.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetHatchStyle(ref global::Windows.Win32.Graphics.GdiPlus.GpHatch brush, ref global::Windows.Win32.Graphics.GdiPlus.HatchStyle hatchstyle)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.HatchStyle* phatchstyle = &hatchstyle)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpHatch* pbrush = &brush)
                {
                    return GdipGetHatchStyle(pbrush, phatchstyle);
                }
            }
        }

        /// <summary>
        /// Writes an enhanced-metafile handle for metafile into hEmf. In GDI+ this hands the
        /// underlying metafile over: the metafile object can no longer be used for drawing, and the
        /// caller becomes responsible for deleting the returned handle through GDI.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetHemfFromMetafile(ref global::Windows.Win32.Graphics.GdiPlus.GpMetafile metafile, ref global::Windows.Win32.Graphics.Gdi.HENHMETAFILE hEmf)
        {
            fixed (global::Windows.Win32.Graphics.Gdi.HENHMETAFILE* phEmf = &hEmf)
            {
                fixed (global::Windows.Win32.Graphics.GdiPlus.GpMetafile* pmetafile = &metafile)
                {
                    return GdipGetHemfFromMetafile(pmetafile, phEmf);
                }
            }
        }
    }
}
