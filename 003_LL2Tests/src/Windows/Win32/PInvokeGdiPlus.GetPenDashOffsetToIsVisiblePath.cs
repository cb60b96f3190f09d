/*
 * Lets callers reach GDI+ flat-API entry points, from GdipGetPenDashOffset to
 * GdipIsVisiblePathPoint, by passing handles and output slots as ref or in variables instead of
 * raw pointers. Each method pins its reference parameters with fixed statements and passes the
 * pinned pointers, plus any plain value arguments, to the pointer-taking overload of the same
 * name. It returns that call's Status unchanged. Outputs are written straight into the caller's
 * variables, so they mean something only when the Status reports success. No state is kept between
 * calls. The only ordering that matters is GDI+'s own count-or-size query before a call that fills
 * a caller buffer.
 */
namespace Windows.Win32
{
    internal static partial class PInvokeGdiPlus
    {
        /// <summary>
        /// Pins the caller's pen and offset variables so the garbage collector cannot move them
        /// while GDI+ holds their addresses; the dash offset is written directly into offset.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenDashOffset(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref float offset)
        {
            // The pointers exist only inside this block, and the callee must not keep them after
            // it returns. The order of the fixed statements does not matter, because every one
            // stays pinned until the block exits.
            fixed (float* offsetLocal = &offset)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            {
                // The Status is passed back without a check, so the caller must test it before
                // relying on offset.
                return GdipGetPenDashOffset(penLocal, offsetLocal);
            }
        }

        /// <summary>
        /// Same pinning pattern as GdipGetPenDashOffset; the pen's DashStyle enum value is stored
        /// into the caller's dashstyle variable.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenDashStyle(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.DashStyle dashstyle)
        {
            // The DashStyle enum is pinned through its own address; the native side writes the
            // enum's underlying integer into it.
            fixed (global::Windows.Win32.Graphics.GdiPlus.DashStyle* dashstyleLocal = &dashstyle)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            {
                return GdipGetPenDashStyle(penLocal, dashstyleLocal);
            }
        }

        /// <summary>
        /// Reads the cap drawn at the end of the pen's lines into endCap; GdipGetPenStartCap below
        /// is the matching query for the start cap.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenEndCap(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.LineCap endCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.LineCap* endCapLocal = &endCap)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            {
                return GdipGetPenEndCap(penLocal, endCapLocal);
            }
        }

        /// <summary>
        /// Reports through type which fill the pen uses, such as solid colour or brush, written as
        /// a PenType enum value.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenFillType(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.PenType type)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PenType* typeLocal = &type)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            {
                return GdipGetPenFillType(penLocal, typeLocal);
            }
        }

        /// <summary>
        /// Writes the pen's LineJoin setting into lineJoin. It is often read together with
        /// GdipGetPenMiterLimit, since the miter limit only matters for mitered joins.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenLineJoin(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.LineJoin lineJoin)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.LineJoin* lineJoinLocal = &lineJoin)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            {
                return GdipGetPenLineJoin(penLocal, lineJoinLocal);
            }
        }

        /// <summary>
        /// Stores the pen's miter limit as a float into miterLimit. The value is read as-is, with
        /// no conversion or clamping here.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenMiterLimit(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref float miterLimit)
        {
            fixed (float* miterLimitLocal = &miterLimit)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            {
                return GdipGetPenMiterLimit(penLocal, miterLimitLocal);
            }
        }

        /// <summary>
        /// Reads the pen's alignment into penMode as a PenAlignment value, despite the parameter
        /// name.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenMode(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.PenAlignment penMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PenAlignment* penModeLocal = &penMode)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            {
                return GdipGetPenMode(penLocal, penModeLocal);
            }
        }

        /// <summary>
        /// Counterpart of GdipGetPenEndCap for the cap drawn at the start of the pen's lines.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenStartCap(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.LineCap startCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.LineCap* startCapLocal = &startCap)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            {
                return GdipGetPenStartCap(penLocal, startCapLocal);
            }
        }

        /// <summary>
        /// GDI+ copies the pen's transform into the matrix object referenced by matrix, so the
        /// caller passes an existing matrix rather than receiving a new one.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* matrixLocal = &matrix)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            {
                return GdipGetPenTransform(penLocal, matrixLocal);
            }
        }

        /// <summary>
        /// Writes the pen's width, a float, into width; like the other pen getters, width only
        /// changes when the call succeeds.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPenWidth(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref float width)
        {
            fixed (float* widthLocal = &width)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            {
                return GdipGetPenWidth(penLocal, widthLocal);
            }
        }

        /// <summary>
        /// Reads the graphics object's PixelOffsetMode setting into pixelOffsetMode; only the
        /// graphics handle and the output slot are pinned.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPixelOffsetMode(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.PixelOffsetMode pixelOffsetMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PixelOffsetMode* pixelOffsetModeLocal = &pixelOffsetMode)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            {
                return GdipGetPixelOffsetMode(graphicsLocal, pixelOffsetModeLocal);
            }
        }

        /// <summary>
        /// Writes how many points the path holds into count. That number is what a caller uses to
        /// size point or type buffers before fetching them.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPointCount(ref global::Windows.Win32.Graphics.GdiPlus.GpPath path, ref int count)
        {
            fixed (int* countLocal = &count)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* pathLocal = &path)
            {
                return GdipGetPointCount(pathLocal, countLocal);
            }
        }

        /// <summary>
        /// Writes how many property items the image carries into numOfProperty. That number is what
        /// to allocate before calling GdipGetPropertyIdList.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPropertyCount(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, ref uint numOfProperty)
        {
            fixed (uint* numOfPropertyLocal = &numOfProperty)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                return GdipGetPropertyCount(imageLocal, numOfPropertyLocal);
            }
        }

        /// <summary>
        /// list is the first slot of a caller buffer; pinning ref to an array element pins the
        /// whole array. numOfProperty must not exceed the slots available. For example, with 4
        /// properties pass ref ids[0] of a uint[4] and 4.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPropertyIdList(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, uint numOfProperty, ref uint list)
        {
            // Only the address of list is taken, so GDI+ writes past it into the following
            // elements; list must not be a lone local when numOfProperty is above 1.
            fixed (uint* listLocal = &list)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                return GdipGetPropertyIdList(imageLocal, numOfProperty, listLocal);
            }
        }

        /// <summary>
        /// buffer must be the start of at least propSize bytes, not just one PropertyItem, because
        /// GDI+ places the item's value bytes after the struct in the same block. propSize normally
        /// comes from GdipGetPropertyItemSize for the same propId.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPropertyItem(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, uint propId, uint propSize, ref global::Windows.Win32.Graphics.GdiPlus.PropertyItem buffer)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PropertyItem* bufferLocal = &buffer)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                return GdipGetPropertyItem(imageLocal, propId, propSize, bufferLocal);
            }
        }

        /// <summary>
        /// Writes the number of bytes GdipGetPropertyItem needs for propId into size, counting the
        /// PropertyItem header plus its value.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPropertyItemSize(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, uint propId, ref uint size)
        {
            fixed (uint* sizeLocal = &size)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                return GdipGetPropertyItemSize(imageLocal, propId, sizeLocal);
            }
        }

        /// <summary>
        /// Returns two outputs at once: the total bytes needed to fetch every property item, and
        /// how many there are.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetPropertySize(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, ref uint totalBufferSize, ref uint numProperties)
        {
            fixed (uint* numPropertiesLocal = &numProperties)
            fixed (uint* totalBufferSizeLocal = &totalBufferSize)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                // The arguments go in native order, total size then count, even though the fixed
                // statements declare them the other way round.
                return GdipGetPropertySize(imageLocal, totalBufferSizeLocal, numPropertiesLocal);
            }
        }

        /// <summary>
        /// Writes the region's bounding rectangle into rect. The graphics object is passed because
        /// GDI+ measures the bounds against that graphics context.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionBounds(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.RectF rect)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* rectLocal = &rect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* regionLocal = &region)
            {
                return GdipGetRegionBounds(regionLocal, graphicsLocal, rectLocal);
            }
        }

        /// <summary>
        /// Copies the region's serialized form into buffer. sizeFilled is already a pointer, so it
        /// is forwarded without pinning; being Optional, it may be null, and otherwise the caller
        /// keeps it valid.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionData(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, global::System.Span<byte> buffer, [global::System.Runtime.InteropServices.Optional] uint* sizeFilled)
        {
            // For an empty span GetPinnableReference returns a null reference, so bufferLocal
            // becomes null and a length of 0 is sent with it.
            fixed (byte* bufferLocal = &buffer.GetPinnableReference())
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* regionLocal = &region)
            {
                // The span length is cast to uint to form the capacity argument; for example, a
                // 128-byte span passes 128. Size the span from GdipGetRegionDataSize first.
                return GdipGetRegionData(regionLocal, bufferLocal, (uint)buffer.Length, sizeFilled);
            }
        }

        /// <summary>
        /// Writes into bufferSize how many bytes the region data occupies, which is the span length
        /// GdipGetRegionData needs.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionDataSize(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, ref uint bufferSize)
        {
            fixed (uint* bufferSizeLocal = &bufferSize)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* regionLocal = &region)
            {
                return GdipGetRegionDataSize(regionLocal, bufferSizeLocal);
            }
        }

        /// <summary>
        /// GDI+ creates a GDI region handle describing this region as seen through the graphics
        /// object and stores it in hRgn.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionHRgn(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.Gdi.HRGN hRgn)
        {
            fixed (global::Windows.Win32.Graphics.Gdi.HRGN* hRgnLocal = &hRgn)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* regionLocal = &region)
            {
                return GdipGetRegionHRgn(regionLocal, graphicsLocal, hRgnLocal);
            }
        }

        /// <summary>
        /// rects is the first element of a RectF buffer and count receives how many rectangles were
        /// written. Size the buffer from GdipGetRegionScansCount with the same matrix; for example,
        /// a count of 3 needs ref r[0] of a RectF[3].
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionScans(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, ref global::Windows.Win32.Graphics.GdiPlus.RectF rects, ref int count, ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* matrixLocal = &matrix)
            fixed (int* countLocal = &count)
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* rectsLocal = &rects)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* regionLocal = &region)
            {
                // GdipGetRegionScansCount reports a uint while this count is an int, so the caller
                // converts between them.
                return GdipGetRegionScans(regionLocal, rectsLocal, countLocal, matrixLocal);
            }
        }

        /// <summary>
        /// Writes into count the number of rectangles that GdipGetRegionScans will produce once the
        /// region is transformed by matrix.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRegionScansCount(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, ref uint count, ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* matrixLocal = &matrix)
            fixed (uint* countLocal = &count)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* regionLocal = &region)
            {
                return GdipGetRegionScansCount(regionLocal, countLocal, matrixLocal);
            }
        }

        /// <summary>
        /// Both coordinates are outputs and are written into the caller's x and y; both are pinned
        /// before the graphics handle.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetRenderingOrigin(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref int x, ref int y)
        {
            fixed (int* xLocal = &x)
            fixed (int* yLocal = &y)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            {
                return GdipGetRenderingOrigin(graphicsLocal, xLocal, yLocal);
            }
        }

        /// <summary>
        /// Reads the graphics object's current SmoothingMode into smoothingMode.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetSmoothingMode(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.SmoothingMode smoothingMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.SmoothingMode* smoothingModeLocal = &smoothingMode)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            {
                return GdipGetSmoothingMode(graphicsLocal, smoothingModeLocal);
            }
        }

        /// <summary>
        /// The brush's colour comes back as one packed 32-bit ARGB value in color, not as separate
        /// channels.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetSolidFillColor(ref global::Windows.Win32.Graphics.GdiPlus.GpSolidFill brush, ref uint color)
        {
            fixed (uint* colorLocal = &color)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpSolidFill* brushLocal = &brush)
            {
                return GdipGetSolidFillColor(brushLocal, colorLocal);
            }
        }

        /// <summary>
        /// format is taken by in, so this wrapper cannot assign to it, but its address reaches GDI+
        /// the same way a ref argument would. The horizontal alignment is written into align.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatAlign(in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat format, ref global::Windows.Win32.Graphics.GdiPlus.StringAlignment align)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.StringAlignment* alignLocal = &align)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* formatLocal = &format)
            {
                return GdipGetStringFormatAlign(formatLocal, alignLocal);
            }
        }

        /// <summary>
        /// Two outputs: the language identifier used for digit substitution goes into language, and
        /// the substitution method into substitute.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatDigitSubstitution(in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat format, ref ushort language, ref global::Windows.Win32.Graphics.GdiPlus.StringDigitSubstitute substitute)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.StringDigitSubstitute* substituteLocal = &substitute)
            fixed (ushort* languageLocal = &language)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* formatLocal = &format)
            {
                return GdipGetStringFormatDigitSubstitution(formatLocal, languageLocal, substituteLocal);
            }
        }

        /// <summary>
        /// flags receives the format's option bits combined into one int; the caller tests
        /// individual bits.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatFlags(in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat format, ref int flags)
        {
            fixed (int* flagsLocal = &flags)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* formatLocal = &format)
            {
                return GdipGetStringFormatFlags(formatLocal, flagsLocal);
            }
        }

        /// <summary>
        /// Writes the hotkey-prefix handling mode into hotkeyPrefix as a plain int.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatHotkeyPrefix(in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat format, ref int hotkeyPrefix)
        {
            fixed (int* hotkeyPrefixLocal = &hotkeyPrefix)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* formatLocal = &format)
            {
                return GdipGetStringFormatHotkeyPrefix(formatLocal, hotkeyPrefixLocal);
            }
        }

        /// <summary>
        /// Like GdipGetStringFormatAlign but for the vertical line alignment; both store a
        /// StringAlignment value.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatLineAlign(in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat format, ref global::Windows.Win32.Graphics.GdiPlus.StringAlignment align)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.StringAlignment* alignLocal = &align)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* formatLocal = &format)
            {
                return GdipGetStringFormatLineAlign(formatLocal, alignLocal);
            }
        }

        /// <summary>
        /// count receives how many measurable character ranges are set on the format.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatMeasurableCharacterRangeCount(in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat format, ref int count)
        {
            fixed (int* countLocal = &count)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* formatLocal = &format)
            {
                return GdipGetStringFormatMeasurableCharacterRangeCount(formatLocal, countLocal);
            }
        }

        /// <summary>
        /// Writes into count the number of tab stops on the format, which is the count
        /// GdipGetStringFormatTabStops expects.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatTabStopCount(in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat format, ref int count)
        {
            fixed (int* countLocal = &count)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* formatLocal = &format)
            {
                return GdipGetStringFormatTabStopCount(formatLocal, countLocal);
            }
        }

        /// <summary>
        /// count says how many floats tabStops must hold, normally the value from
        /// GdipGetStringFormatTabStopCount. firstTabOffset receives a single float, while tabStops
        /// is the first of count floats; for example, count 3 needs ref stops[0] of a float[3].
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatTabStops(in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat format, int count, ref float firstTabOffset, ref float tabStops)
        {
            fixed (float* firstTabOffsetLocal = &firstTabOffset)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* formatLocal = &format)
            fixed (float* tabStopsLocal = &tabStops)
            {
                // The fixed statements pin in a different order than the arguments, but the call
                // passes them in native order: format, count, offset, stops.
                return GdipGetStringFormatTabStops(formatLocal, count, firstTabOffsetLocal, tabStopsLocal);
            }
        }

        /// <summary>
        /// Writes the format's StringTrimming setting into trimming.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetStringFormatTrimming(in global::Windows.Win32.Graphics.GdiPlus.GpStringFormat format, ref global::Windows.Win32.Graphics.GdiPlus.StringTrimming trimming)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.StringTrimming* trimmingLocal = &trimming)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpStringFormat* formatLocal = &format)
            {
                return GdipGetStringFormatTrimming(formatLocal, trimmingLocal);
            }
        }

        /// <summary>
        /// Reads the graphics object's text contrast setting into contrast as an unsigned integer.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetTextContrast(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref uint contrast)
        {
            fixed (uint* contrastLocal = &contrast)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            {
                return GdipGetTextContrast(graphicsLocal, contrastLocal);
            }
        }

        /// <summary>
        /// Writes the current TextRenderingHint of the graphics object into mode.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetTextRenderingHint(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.TextRenderingHint mode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.TextRenderingHint* modeLocal = &mode)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            {
                return GdipGetTextRenderingHint(graphicsLocal, modeLocal);
            }
        }

        /// <summary>
        /// image is itself a pointer variable; pinning it yields a GpImage**, so GDI+ stores the
        /// texture's image pointer into the caller's variable.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetTextureImage(ref global::Windows.Win32.Graphics.GdiPlus.GpTexture brush, ref global::Windows.Win32.Graphics.GdiPlus.GpImage* image)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage** imageLocal = &image)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpTexture* brushLocal = &brush)
            {
                return GdipGetTextureImage(brushLocal, imageLocal);
            }
        }

        /// <summary>
        /// GDI+ copies the texture brush's transform into the caller's existing matrix object, as
        /// GdipGetPenTransform does for pens.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetTextureTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpTexture brush, ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* matrixLocal = &matrix)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpTexture* brushLocal = &brush)
            {
                return GdipGetTextureTransform(brushLocal, matrixLocal);
            }
        }

        /// <summary>
        /// Reads how the texture repeats or flips across the fill area into wrapmode.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetTextureWrapMode(ref global::Windows.Win32.Graphics.GdiPlus.GpTexture brush, ref global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapmode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.WrapMode* wrapmodeLocal = &wrapmode)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpTexture* brushLocal = &brush)
            {
                return GdipGetTextureWrapMode(brushLocal, wrapmodeLocal);
            }
        }

        /// <summary>
        /// Writes the bounds of the visible clip region of the graphics object into rect.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetVisibleClipBounds(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.RectF rect)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.RectF* rectLocal = &rect)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            {
                return GdipGetVisibleClipBounds(graphicsLocal, rectLocal);
            }
        }

        /// <summary>
        /// Copies the graphics object's world transform into the matrix the caller supplies.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGetWorldTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* matrixLocal = &matrix)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            {
                return GdipGetWorldTransform(graphicsLocal, matrixLocal);
            }
        }

        /// <summary>
        /// color is a packed ARGB value passed by value, so only the graphics handle needs pinning.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipGraphicsClear(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, uint color)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            {
                return GdipGraphicsClear(graphicsLocal, color);
            }
        }

        /// <summary>
        /// Takes only the image handle; the Status alone reports the outcome.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageForceValidation(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                return GdipImageForceValidation(imageLocal);
            }
        }

        /// <summary>
        /// dimensionID selects which frame dimension to count, and the number of frames in that
        /// dimension is written into count.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageGetFrameCount(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, in global::System.Guid dimensionID, ref uint count)
        {
            fixed (uint* countLocal = &count)
            fixed (global::System.Guid* dimensionIDLocal = &dimensionID)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                return GdipImageGetFrameCount(imageLocal, dimensionIDLocal, countLocal);
            }
        }

        /// <summary>
        /// Writes into count how many frame dimensions the image has. That count sizes the Guid
        /// buffer for GdipImageGetFrameDimensionsList.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageGetFrameDimensionsCount(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, ref uint count)
        {
            fixed (uint* countLocal = &count)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                return GdipImageGetFrameDimensionsCount(imageLocal, countLocal);
            }
        }

        /// <summary>
        /// dimensionIDs is the first element of a Guid buffer holding count entries; for example, 2
        /// dimensions need ref ids[0] of a Guid[2].
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageGetFrameDimensionsList(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, ref global::System.Guid dimensionIDs, uint count)
        {
            fixed (global::System.Guid* dimensionIDsLocal = &dimensionIDs)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                return GdipImageGetFrameDimensionsList(imageLocal, dimensionIDsLocal, count);
            }
        }

        /// <summary>
        /// rfType is a plain enum passed by value; GDI+ rotates or flips the image in place.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageRotateFlip(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, global::Windows.Win32.Graphics.GdiPlus.RotateFlipType rfType)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                return GdipImageRotateFlip(imageLocal, rfType);
            }
        }

        /// <summary>
        /// frameIndex selects a frame within the dimension named by dimensionID. It should be below
        /// the count GdipImageGetFrameCount returns for that same dimension.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipImageSelectActiveFrame(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, in global::System.Guid dimensionID, uint frameIndex)
        {
            fixed (global::System.Guid* dimensionIDLocal = &dimensionID)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* imageLocal = &image)
            {
                return GdipImageSelectActiveFrame(imageLocal, dimensionIDLocal, frameIndex);
            }
        }

        /// <summary>
        /// palette is passed on as the raw pointer given, with no pinning here, so the caller must
        /// keep that memory fixed or unmanaged. Only bitmap is pinned.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipInitializePalette(global::Windows.Win32.Graphics.GdiPlus.ColorPalette* palette, global::Windows.Win32.Graphics.GdiPlus.PaletteType palettetype, int optimalColors, global::Windows.Win32.Foundation.BOOL useTransparentColor, ref global::Windows.Win32.Graphics.GdiPlus.GpBitmap bitmap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpBitmap* bitmapLocal = &bitmap)
            {
                return GdipInitializePalette(palette, palettetype, optimalColors, useTransparentColor, bitmapLocal);
            }
        }

        /// <summary>
        /// The matrix is replaced by its inverse in place. GdipIsMatrixInvertible can be called
        /// first, since a non-invertible matrix makes the call fail.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipInvertMatrix(ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* matrixLocal = &matrix)
            {
                return GdipInvertMatrix(matrixLocal);
            }
        }

        /// <summary>
        /// result is a 32-bit BOOL, where any nonzero value means the clip region of the graphics
        /// object is empty.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsClipEmpty(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Foundation.BOOL result)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* resultLocal = &result)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            {
                return GdipIsClipEmpty(graphicsLocal, resultLocal);
            }
        }

        /// <summary>
        /// Tests whether the region is empty with respect to the graphics object; the answer goes
        /// into result as a BOOL.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsEmptyRegion(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Foundation.BOOL result)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* resultLocal = &result)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* regionLocal = &region)
            {
                return GdipIsEmptyRegion(regionLocal, graphicsLocal, resultLocal);
            }
        }

        /// <summary>
        /// Four locations are pinned: both regions, the graphics object and the result. result
        /// becomes nonzero when the two regions are equal under that graphics context.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsEqualRegion(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region2, ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Foundation.BOOL result)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* resultLocal = &result)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* region2Local = &region2)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* regionLocal = &region)
            {
                return GdipIsEqualRegion(regionLocal, region2Local, graphicsLocal, resultLocal);
            }
        }

        /// <summary>
        /// result becomes nonzero when GDI+ reports the region as infinite, as judged with the
        /// given graphics object.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsInfiniteRegion(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Foundation.BOOL result)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* resultLocal = &result)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* regionLocal = &region)
            {
                return GdipIsInfiniteRegion(regionLocal, graphicsLocal, resultLocal);
            }
        }

        /// <summary>
        /// Both matrices are taken by in, since they are only compared; the answer is written as a
        /// BOOL into result.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsMatrixEqual(in global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, in global::Windows.Win32.Graphics.GdiPlus.Matrix matrix2, ref global::Windows.Win32.Foundation.BOOL result)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* resultLocal = &result)
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* matrix2Local = &matrix2)
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* matrixLocal = &matrix)
            {
                return GdipIsMatrixEqual(matrixLocal, matrix2Local, resultLocal);
            }
        }

        /// <summary>
        /// Writes into result whether the matrix is the identity transform.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsMatrixIdentity(in global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, ref global::Windows.Win32.Foundation.BOOL result)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* resultLocal = &result)
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* matrixLocal = &matrix)
            {
                return GdipIsMatrixIdentity(matrixLocal, resultLocal);
            }
        }

        /// <summary>
        /// result reports whether the matrix can be inverted, which is the precondition for
        /// GdipInvertMatrix to succeed.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsMatrixInvertible(in global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, ref global::Windows.Win32.Foundation.BOOL result)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* resultLocal = &result)
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* matrixLocal = &matrix)
            {
                return GdipIsMatrixInvertible(matrixLocal, resultLocal);
            }
        }

        /// <summary>
        /// Tests whether the point (x, y) lies on the path's outline as drawn by pen. The
        /// coordinates are plain floats, so only the handles and the result need pinning.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsOutlineVisiblePathPoint(ref global::Windows.Win32.Graphics.GdiPlus.GpPath path, float x, float y, ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Foundation.BOOL result)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* resultLocal = &result)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* penLocal = &pen)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* pathLocal = &path)
            {
                return GdipIsOutlineVisiblePathPoint(pathLocal, x, y, penLocal, graphicsLocal, resultLocal);
            }
        }

        /// <summary>
        /// style is passed through as an int of style flags, and IsStyleAvailable receives the BOOL
        /// answer for that family.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsStyleAvailable(in global::Windows.Win32.Graphics.GdiPlus.GpFontFamily family, int style, ref global::Windows.Win32.Foundation.BOOL IsStyleAvailable)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* IsStyleAvailableLocal = &IsStyleAvailable)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpFontFamily* familyLocal = &family)
            {
                return GdipIsStyleAvailable(familyLocal, style, IsStyleAvailableLocal);
            }
        }

        /// <summary>
        /// Like GdipIsClipEmpty, but it tests the visible clip region of the graphics object.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisibleClipEmpty(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Foundation.BOOL result)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* resultLocal = &result)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            {
                return GdipIsVisibleClipEmpty(graphicsLocal, resultLocal);
            }
        }

        /// <summary>
        /// Tests whether the point (x, y) falls inside the filled path, judged with the graphics
        /// object, and writes the BOOL answer into result.
        /// </summary>
        internal static unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdipIsVisiblePathPoint(ref global::Windows.Win32.Graphics.GdiPlus.GpPath path, float x, float y, ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Foundation.BOOL result)
        {
            fixed (global::Windows.Win32.Foundation.BOOL* resultLocal = &result)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* graphicsLocal = &graphics)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* pathLocal = &path)
            {
                return GdipIsVisiblePathPoint(pathLocal, x, y, graphicsLocal, resultLocal);
            }
        }
    }
}
