/*
 * Adapts a group of GDI+ flat-API calls (scaling transforms and setters for matrices, gradient and
 * texture brushes, pens, line caps, regions, image attributes and graphics state) so callers can
 * pass objects and values by ref or in instead of raw pointers. Each method pins every
 * by-reference argument with a fixed statement, calls the pointer-taking overload of the same name
 * with the pinned addresses in that overload's parameter order, and returns its Status unchanged.
 * The pins last only for that single call, and no state is shared between the methods. Scalars,
 * enums and parameters that are already pointers pass through untouched.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.GdiPlus;

namespace Windows.Win32
{
    internal static partial class PInvokeGdiPlus
    {
        /// <summary>
        /// Scales a GDI+ matrix in place by scaleX and scaleY. The order value says whether the
        /// scale is prepended or appended to the existing transform; for example, with a
        /// translation already present, prepending scales before the translation is applied, so the
        /// offset itself is not scaled.
        /// </summary>
        internal static unsafe Status GdipScaleMatrix(ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, float scaleX, float scaleY, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
        {
            // Pinning keeps the garbage collector from moving the caller's Matrix while native
            // code holds its address; the pointer is valid only inside this block.
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
            {
                // A failure comes back as a Status code rather than an exception, so callers must
                // inspect the result themselves.
                return GdipScaleMatrix(pmatrix, scaleX, scaleY, order);
            }
        }

        /// <summary>
        /// Same pin-and-forward pattern as the matrix overload, but it scales the transform
        /// attached to a path gradient brush.
        /// </summary>
        internal static unsafe Status GdipScalePathGradientTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, float sx, float sy, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipScalePathGradientTransform(pbrush, sx, sy, order);
            }
        }

        /// <summary>
        /// Scales the transform stored on a pen, which changes the drawn stroke geometry rather
        /// than the path being stroked.
        /// </summary>
        internal static unsafe Status GdipScalePenTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float sx, float sy, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipScalePenTransform(ppen, sx, sy, order);
            }
        }

        /// <summary>
        /// Scales the transform of a texture brush; sx and sy pass through unchanged, so zero or
        /// negative factors reach the native call as given.
        /// </summary>
        internal static unsafe Status GdipScaleTextureTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpTexture brush, float sx, float sy, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpTexture* pbrush = &brush)
            {
                return GdipScaleTextureTransform(pbrush, sx, sy, order);
            }
        }

        /// <summary>
        /// Scales the world transform of a Graphics object, so it affects every later drawing call
        /// made through that same Graphics object until the transform is changed again.
        /// </summary>
        internal static unsafe Status GdipScaleWorldTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, float sx, float sy, global::Windows.Win32.Graphics.GdiPlus.MatrixOrder order)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipScaleWorldTransform(pgraphics, sx, sy, order);
            }
        }

        /// <summary>
        /// Passes the fill state as the Win32 BOOL struct rather than a C# bool, so the value
        /// crosses the boundary with the native integer layout.
        /// </summary>
        internal static unsafe Status GdipSetAdjustableArrowCapFillState(ref global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap cap, BOOL fillState)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* pcap = &cap)
            {
                return GdipSetAdjustableArrowCapFillState(pcap, fillState);
            }
        }

        /// <summary>
        /// Sets the arrow cap height; the float is forwarded as is with no range check in this
        /// wrapper.
        /// </summary>
        internal static unsafe Status GdipSetAdjustableArrowCapHeight(ref global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap cap, float height)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* pcap = &cap)
            {
                return GdipSetAdjustableArrowCapHeight(pcap, height);
            }
        }

        /// <summary>
        /// Sets the middle inset of the adjustable arrow cap; like the other cap setters it only
        /// pins the cap and forwards the single float.
        /// </summary>
        internal static unsafe Status GdipSetAdjustableArrowCapMiddleInset(ref global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap cap, float middleInset)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* pcap = &cap)
            {
                return GdipSetAdjustableArrowCapMiddleInset(pcap, middleInset);
            }
        }

        /// <summary>
        /// Sets the arrow cap width, forwarding the float directly to the pointer overload.
        /// </summary>
        internal static unsafe Status GdipSetAdjustableArrowCapWidth(ref global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap cap, float width)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpAdjustableArrowCap* pcap = &cap)
            {
                return GdipSetAdjustableArrowCapWidth(pcap, width);
            }
        }

        /// <summary>
        /// Replaces or combines the clip of graphics with the clip of srcgraphics, using
        /// combineMode to choose how the two are merged.
        /// </summary>
        internal static unsafe Status GdipSetClipGraphics(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics srcgraphics, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode)
        {
            // The two fixed statements pin both objects for the whole call; the order they are
            // pinned in does not matter, because the call below passes graphics first and
            // srcgraphics second regardless.
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* psrcgraphics = &srcgraphics)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipSetClipGraphics(pgraphics, psrcgraphics, combineMode);
            }
        }

        /// <summary>
        /// Combines the Graphics clip with a path; both the Graphics object and the path are pinned
        /// only for the duration of the call.
        /// </summary>
        internal static unsafe Status GdipSetClipPath(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpPath path, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipSetClipPath(pgraphics, ppath, combineMode);
            }
        }

        /// <summary>
        /// Clips to a rectangle given as floats; x, y, width and height are plain values, so only
        /// the Graphics object needs pinning.
        /// </summary>
        internal static unsafe Status GdipSetClipRect(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, float x, float y, float width, float height, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipSetClipRect(pgraphics, x, y, width, height, combineMode);
            }
        }

        /// <summary>
        /// Combines the Graphics clip with a region object, pinning the region and the Graphics
        /// object together for the call.
        /// </summary>
        internal static unsafe Status GdipSetClipRegion(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region, global::Windows.Win32.Graphics.GdiPlus.CombineMode combineMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* pregion = &region)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipSetClipRegion(pgraphics, pregion, combineMode);
            }
        }

        /// <summary>
        /// Sets how drawn pixels combine with the destination (for example blending versus
        /// overwriting) on this Graphics object.
        /// </summary>
        internal static unsafe Status GdipSetCompositingMode(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, global::Windows.Win32.Graphics.GdiPlus.CompositingMode compositingMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipSetCompositingMode(pgraphics, compositingMode);
            }
        }

        /// <summary>
        /// Sets the compositing quality enum on the Graphics object; the enum is forwarded as its
        /// underlying value.
        /// </summary>
        internal static unsafe Status GdipSetCompositingQuality(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, global::Windows.Win32.Graphics.GdiPlus.CompositingQuality compositingQuality)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipSetCompositingQuality(pgraphics, compositingQuality);
            }
        }

        /// <summary>
        /// Sets the base cap of a custom line cap; the pattern is identical to the pen cap setters,
        /// pinning only the cap object.
        /// </summary>
        internal static unsafe Status GdipSetCustomLineCapBaseCap(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, global::Windows.Win32.Graphics.GdiPlus.LineCap baseCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
            {
                return GdipSetCustomLineCapBaseCap(pcustomCap, baseCap);
            }
        }

        /// <summary>
        /// Sets the base inset of a custom line cap, forwarding the float without validation.
        /// </summary>
        internal static unsafe Status GdipSetCustomLineCapBaseInset(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, float inset)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
            {
                return GdipSetCustomLineCapBaseInset(pcustomCap, inset);
            }
        }

        /// <summary>
        /// Sets both stroke caps in one call; startCap and endCap are passed in that order to match
        /// the pointer overload.
        /// </summary>
        internal static unsafe Status GdipSetCustomLineCapStrokeCaps(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, global::Windows.Win32.Graphics.GdiPlus.LineCap startCap, global::Windows.Win32.Graphics.GdiPlus.LineCap endCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
            {
                return GdipSetCustomLineCapStrokeCaps(pcustomCap, startCap, endCap);
            }
        }

        /// <summary>
        /// Sets the line join used when the custom cap is stroked.
        /// </summary>
        internal static unsafe Status GdipSetCustomLineCapStrokeJoin(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, global::Windows.Win32.Graphics.GdiPlus.LineJoin lineJoin)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
            {
                return GdipSetCustomLineCapStrokeJoin(pcustomCap, lineJoin);
            }
        }

        /// <summary>
        /// Sets the width scale of a custom line cap.
        /// </summary>
        internal static unsafe Status GdipSetCustomLineCapWidthScale(ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap, float widthScale)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
            {
                return GdipSetCustomLineCapWidthScale(pcustomCap, widthScale);
            }
        }

        /// <summary>
        /// The parameter block is already a raw pointer, so it is not pinned here; the caller must
        /// keep that memory valid and size must describe it for the native call to read it
        /// correctly.
        /// </summary>
        internal static unsafe Status GdipSetEffectParameters(ref global::Windows.Win32.Graphics.GdiPlus.CGpEffect effect, void* @params, uint size)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.CGpEffect* peffect = &effect)
            {
                return GdipSetEffectParameters(peffect, @params, size);
            }
        }

        /// <summary>
        /// Makes the region empty; the only argument is the region itself, so the whole method is a
        /// single pin and forward.
        /// </summary>
        internal static unsafe Status GdipSetEmpty(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* pregion = &region)
            {
                return GdipSetEmpty(pregion);
            }
        }

        /// <summary>
        /// Sets a color-key range on image attributes; colorLow and colorHigh are packed 32-bit
        /// color values forwarded as plain uints.
        /// </summary>
        internal static unsafe Status GdipSetImageAttributesColorKeys(ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, BOOL enableFlag, uint colorLow, uint colorHigh)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageattr = &imageattr)
            {
                return GdipSetImageAttributesColorKeys(pimageattr, type, enableFlag, colorLow, colorHigh);
            }
        }

        /// <summary>
        /// Both matrices arrive as in references, so the wrapper reads but does not reassign them;
        /// each is pinned separately, giving three live pins while the native call runs.
        /// </summary>
        internal static unsafe Status GdipSetImageAttributesColorMatrix(ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, BOOL enableFlag, in global::Windows.Win32.Graphics.GdiPlus.ColorMatrix colorMatrix, in global::Windows.Win32.Graphics.GdiPlus.ColorMatrix grayMatrix, global::Windows.Win32.Graphics.GdiPlus.ColorMatrixFlags flags)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.ColorMatrix* pcolorMatrix = &colorMatrix)
            fixed (global::Windows.Win32.Graphics.GdiPlus.ColorMatrix* pgrayMatrix = &grayMatrix)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageattr = &imageattr)
            {
                // The pinned addresses are reordered here to the native signature: attributes
                // first, then the color matrix, then the gray matrix.
                return GdipSetImageAttributesColorMatrix(pimageattr, type, enableFlag, pcolorMatrix, pgrayMatrix, flags);
            }
        }

        /// <summary>
        /// Sets a gamma value for the selected adjustment type, with enableFlag controlling whether
        /// it is turned on.
        /// </summary>
        internal static unsafe Status GdipSetImageAttributesGamma(ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, BOOL enableFlag, float gamma)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageattr = &imageattr)
            {
                return GdipSetImageAttributesGamma(pimageattr, type, enableFlag, gamma);
            }
        }

        /// <summary>
        /// Sets the no-op flag for the given color-adjust type.
        /// </summary>
        internal static unsafe Status GdipSetImageAttributesNoOp(ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, BOOL enableFlag)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageattr = &imageattr)
            {
                return GdipSetImageAttributesNoOp(pimageattr, type, enableFlag);
            }
        }

        /// <summary>
        /// Selects the output channel for the given adjust type through a ColorChannelFlags value.
        /// </summary>
        internal static unsafe Status GdipSetImageAttributesOutputChannel(ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, BOOL enableFlag, global::Windows.Win32.Graphics.GdiPlus.ColorChannelFlags channelFlags)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageattr = &imageattr)
            {
                return GdipSetImageAttributesOutputChannel(pimageattr, type, enableFlag, channelFlags);
            }
        }

        /// <summary>
        /// Pins the filename string so native code receives a pointer to its characters; a C#
        /// string pinned this way is followed by a terminating null character, and a null string
        /// yields a null pointer.
        /// </summary>
        internal static unsafe Status GdipSetImageAttributesOutputChannelColorProfile(ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, BOOL enableFlag, string colorProfileFilename)
        {
            fixed (char* pcolorProfileFilename = colorProfileFilename)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageattr = &imageattr)
            {
                return GdipSetImageAttributesOutputChannelColorProfile(pimageattr, type, enableFlag, pcolorProfileFilename);
            }
        }

        /// <summary>
        /// Only the first ColorMap is taken by reference; the caller must pass the first element of
        /// storage holding at least mapSize contiguous entries, since native code reads mapSize
        /// entries from that address.
        /// </summary>
        internal static unsafe Status GdipSetImageAttributesRemapTable(ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, BOOL enableFlag, uint mapSize, in global::Windows.Win32.Graphics.GdiPlus.ColorMap map)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.ColorMap* pmap = &map)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageattr = &imageattr)
            {
                return GdipSetImageAttributesRemapTable(pimageattr, type, enableFlag, mapSize, pmap);
            }
        }

        /// <summary>
        /// Sets a threshold for the given adjust type, forwarding the float unchanged.
        /// </summary>
        internal static unsafe Status GdipSetImageAttributesThreshold(ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageattr, global::Windows.Win32.Graphics.GdiPlus.ColorAdjustType type, BOOL enableFlag, float threshold)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageattr = &imageattr)
            {
                return GdipSetImageAttributesThreshold(pimageattr, type, enableFlag, threshold);
            }
        }

        /// <summary>
        /// Sets the wrap mode for image attributes; argb is a packed 32-bit color and clamp is a
        /// Win32 BOOL.
        /// </summary>
        internal static unsafe Status GdipSetImageAttributesWrapMode(ref global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttr, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrap, uint argb, BOOL clamp)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageAttr = &imageAttr)
            {
                return GdipSetImageAttributesWrapMode(pimageAttr, wrap, argb, clamp);
            }
        }

        /// <summary>
        /// The palette is already a pointer and is passed straight through; only the image is
        /// pinned, so the palette memory must stay valid by other means.
        /// </summary>
        internal static unsafe Status GdipSetImagePalette(ref global::Windows.Win32.Graphics.GdiPlus.GpImage image, global::Windows.Win32.Graphics.GdiPlus.ColorPalette* palette)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
            {
                return GdipSetImagePalette(pimage, palette);
            }
        }

        /// <summary>
        /// Makes the region infinite, mirroring GdipSetEmpty but with the opposite result.
        /// </summary>
        internal static unsafe Status GdipSetInfinite(ref global::Windows.Win32.Graphics.GdiPlus.GpRegion region)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpRegion* pregion = &region)
            {
                return GdipSetInfinite(pregion);
            }
        }

        /// <summary>
        /// Sets the interpolation mode on the Graphics object used when images are scaled or
        /// rotated.
        /// </summary>
        internal static unsafe Status GdipSetInterpolationMode(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, global::Windows.Win32.Graphics.GdiPlus.InterpolationMode interpolationMode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipSetInterpolationMode(pgraphics, interpolationMode);
            }
        }

        /// <summary>
        /// Blend factors and positions are each passed as a reference to their first element, and
        /// count says how many entries native code reads from each; for example, three factors with
        /// positions 0, 0.5 and 1 need count 3 and both first elements passed.
        /// </summary>
        internal static unsafe Status GdipSetLineBlend(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, in float blend, in float positions, int count)
        {
            // Three pins are held together so both arrays and the brush stay in place for the
            // whole native call.
            fixed (float* pblend = &blend)
            fixed (float* ppositions = &positions)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
            {
                return GdipSetLineBlend(pbrush, pblend, ppositions, count);
            }
        }

        /// <summary>
        /// Sets the two end colors of a linear gradient brush as packed 32-bit values.
        /// </summary>
        internal static unsafe Status GdipSetLineColors(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, uint color1, uint color2)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
            {
                return GdipSetLineColors(pbrush, color1, color2);
            }
        }

        /// <summary>
        /// Turns gamma correction on or off for the line gradient using a Win32 BOOL.
        /// </summary>
        internal static unsafe Status GdipSetLineGammaCorrection(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, BOOL useGammaCorrection)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
            {
                return GdipSetLineGammaCorrection(pbrush, useGammaCorrection);
            }
        }

        /// <summary>
        /// Forwards focus and scale for a linear blend on the line gradient without checking their
        /// range.
        /// </summary>
        internal static unsafe Status GdipSetLineLinearBlend(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, float focus, float scale)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
            {
                return GdipSetLineLinearBlend(pbrush, focus, scale);
            }
        }

        /// <summary>
        /// Like GdipSetLineBlend but the blend array holds packed uint colors instead of float
        /// factors; count must not exceed the length of either array.
        /// </summary>
        internal static unsafe Status GdipSetLinePresetBlend(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, in uint blend, in float positions, int count)
        {
            fixed (uint* pblend = &blend)
            fixed (float* ppositions = &positions)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
            {
                return GdipSetLinePresetBlend(pbrush, pblend, ppositions, count);
            }
        }

        /// <summary>
        /// Forwards focus and scale for a sigma (bell-shaped) blend on the line gradient.
        /// </summary>
        internal static unsafe Status GdipSetLineSigmaBlend(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, float focus, float scale)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
            {
                return GdipSetLineSigmaBlend(pbrush, focus, scale);
            }
        }

        /// <summary>
        /// The matrix is taken as an in reference and pinned, so native code reads the caller's
        /// matrix directly instead of a copy made by this wrapper.
        /// </summary>
        internal static unsafe Status GdipSetLineTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, in global::Windows.Win32.Graphics.GdiPlus.Matrix matrix)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
            {
                return GdipSetLineTransform(pbrush, pmatrix);
            }
        }

        /// <summary>
        /// Sets how the line gradient repeats outside its defined area.
        /// </summary>
        internal static unsafe Status GdipSetLineWrapMode(ref global::Windows.Win32.Graphics.GdiPlus.GpLineGradient brush, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapmode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpLineGradient* pbrush = &brush)
            {
                return GdipSetLineWrapMode(pbrush, wrapmode);
            }
        }

        /// <summary>
        /// Overwrites all six affine elements of the matrix: the 2x2 linear part m11, m12, m21, m22
        /// and the translation dx, dy.
        /// </summary>
        internal static unsafe Status GdipSetMatrixElements(ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix, float m11, float m12, float m21, float m22, float dx, float dy)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
            {
                return GdipSetMatrixElements(pmatrix, m11, m12, m21, m22, dx, dy);
            }
        }

        /// <summary>
        /// Sets the page scale on the Graphics object, forwarding the float as given.
        /// </summary>
        internal static unsafe Status GdipSetPageScale(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, float scale)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipSetPageScale(pgraphics, scale);
            }
        }

        /// <summary>
        /// Sets the page unit enum, which together with the page scale decides how coordinates map
        /// to device units.
        /// </summary>
        internal static unsafe Status GdipSetPageUnit(ref global::Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, global::Windows.Win32.Graphics.GdiPlus.Unit unit)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipSetPageUnit(pgraphics, unit);
            }
        }

        /// <summary>
        /// Sets the fill mode of a path, which decides how overlapping figures are filled.
        /// </summary>
        internal static unsafe Status GdipSetPathFillMode(ref global::Windows.Win32.Graphics.GdiPlus.GpPath path, global::Windows.Win32.Graphics.GdiPlus.FillMode fillmode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
            {
                return GdipSetPathFillMode(ppath, fillmode);
            }
        }

        /// <summary>
        /// Same two-array contract as GdipSetLineBlend, applied to a path gradient brush.
        /// </summary>
        internal static unsafe Status GdipSetPathGradientBlend(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, in float blend, in float positions, int count)
        {
            fixed (float* pblend = &blend)
            fixed (float* ppositions = &positions)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipSetPathGradientBlend(pbrush, pblend, ppositions, count);
            }
        }

        /// <summary>
        /// Sets the center color of a path gradient; despite the plural parameter name it is a
        /// single packed uint.
        /// </summary>
        internal static unsafe Status GdipSetPathGradientCenterColor(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, uint colors)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipSetPathGradientCenterColor(pbrush, colors);
            }
        }

        /// <summary>
        /// The center point is passed by in reference and pinned; the parameter is a single PointF,
        /// not an array.
        /// </summary>
        internal static unsafe Status GdipSetPathGradientCenterPoint(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, in global::Windows.Win32.Graphics.GdiPlus.PointF points)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.PointF* ppoints = &points)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipSetPathGradientCenterPoint(pbrush, ppoints);
            }
        }

        /// <summary>
        /// Sets the focus scales of the path gradient in x and y.
        /// </summary>
        internal static unsafe Status GdipSetPathGradientFocusScales(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, float xScale, float yScale)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipSetPathGradientFocusScales(pbrush, xScale, yScale);
            }
        }

        /// <summary>
        /// Forwards focus and scale for a linear blend on the path gradient.
        /// </summary>
        internal static unsafe Status GdipSetPathGradientLinearBlend(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, float focus, float scale)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipSetPathGradientLinearBlend(pbrush, focus, scale);
            }
        }

        /// <summary>
        /// Preset colors and positions are read from the first elements of two arrays, count
        /// entries each, as in the line gradient version.
        /// </summary>
        internal static unsafe Status GdipSetPathGradientPresetBlend(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, in uint blend, in float positions, int count)
        {
            fixed (uint* pblend = &blend)
            fixed (float* ppositions = &positions)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipSetPathGradientPresetBlend(pbrush, pblend, ppositions, count);
            }
        }

        /// <summary>
        /// Forwards focus and scale for a sigma blend on the path gradient.
        /// </summary>
        internal static unsafe Status GdipSetPathGradientSigmaBlend(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, float focus, float scale)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipSetPathGradientSigmaBlend(pbrush, focus, scale);
            }
        }

        /// <summary>
        /// The count is pinned and passed by pointer, so any value the pointer overload writes back
        /// reaches the caller's variable through the ref parameter.
        /// </summary>
        internal static unsafe Status GdipSetPathGradientSurroundColorsWithCount(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, in uint color, ref int count)
        {
            fixed (uint* pcolor = &color)
            fixed (int* pcount = &count)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipSetPathGradientSurroundColorsWithCount(pbrush, pcolor, pcount);
            }
        }

        /// <summary>
        /// Unlike GdipSetLineTransform, the matrix here is taken by ref rather than in, though it
        /// is pinned and forwarded the same way.
        /// </summary>
        internal static unsafe Status GdipSetPathGradientTransform(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, ref global::Windows.Win32.Graphics.GdiPlus.Matrix matrix)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipSetPathGradientTransform(pbrush, pmatrix);
            }
        }

        /// <summary>
        /// Sets how the path gradient wraps beyond its boundary.
        /// </summary>
        internal static unsafe Status GdipSetPathGradientWrapMode(ref global::Windows.Win32.Graphics.GdiPlus.GpPathGradient brush, global::Windows.Win32.Graphics.GdiPlus.WrapMode wrapmode)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPathGradient* pbrush = &brush)
            {
                return GdipSetPathGradientWrapMode(pbrush, wrapmode);
            }
        }

        /// <summary>
        /// Sets a marker on the path, taking only the path itself.
        /// </summary>
        internal static unsafe Status GdipSetPathMarker(ref global::Windows.Win32.Graphics.GdiPlus.GpPath path)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
            {
                return GdipSetPathMarker(ppath);
            }
        }

        /// <summary>
        /// Makes the pen draw with the given brush; both the pen and the brush are pinned for the
        /// call.
        /// </summary>
        internal static unsafe Status GdipSetPenBrushFill(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.GpBrush brush)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenBrushFill(ppen, pbrush);
            }
        }

        /// <summary>
        /// Sets the pen color from a packed 32-bit ARGB value.
        /// </summary>
        internal static unsafe Status GdipSetPenColor(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, uint argb)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenColor(ppen, argb);
            }
        }

        /// <summary>
        /// Passes the first float of the compound array and its count; native code reads count
        /// values starting at that address.
        /// </summary>
        internal static unsafe Status GdipSetPenCompoundArray(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, in float dash, int count)
        {
            fixed (float* pdash = &dash)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenCompoundArray(ppen, pdash, count);
            }
        }

        /// <summary>
        /// Assigns a custom end cap; the pen and the cap are pinned together and passed pen first.
        /// </summary>
        internal static unsafe Status GdipSetPenCustomEndCap(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenCustomEndCap(ppen, pcustomCap);
            }
        }

        /// <summary>
        /// Assigns a custom start cap, mirroring GdipSetPenCustomEndCap.
        /// </summary>
        internal static unsafe Status GdipSetPenCustomStartCap(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, ref global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenCustomStartCap(ppen, pcustomCap);
            }
        }

        /// <summary>
        /// Dash lengths follow the same first-element-plus-count contract as the compound array.
        /// </summary>
        internal static unsafe Status GdipSetPenDashArray(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, in float dash, int count)
        {
            fixed (float* pdash = &dash)
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenDashArray(ppen, pdash, count);
            }
        }

        /// <summary>
        /// Pins the pen and forwards the DashCap value to the pointer overload of the same name.
        /// </summary>
        internal static unsafe Status GdipSetPenDashCap197819(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, global::Windows.Win32.Graphics.GdiPlus.DashCap dashCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenDashCap197819(ppen, dashCap);
            }
        }

        /// <summary>
        /// Sets the dash offset on the pen, forwarding the float unchanged.
        /// </summary>
        internal static unsafe Status GdipSetPenDashOffset(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, float offset)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenDashOffset(ppen, offset);
            }
        }

        /// <summary>
        /// Sets the dash style enum on the pen.
        /// </summary>
        internal static unsafe Status GdipSetPenDashStyle(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, global::Windows.Win32.Graphics.GdiPlus.DashStyle dashstyle)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenDashStyle(ppen, dashstyle);
            }
        }

        /// <summary>
        /// Sets only the end cap, leaving the start and dash caps as they were.
        /// </summary>
        internal static unsafe Status GdipSetPenEndCap(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, global::Windows.Win32.Graphics.GdiPlus.LineCap endCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenEndCap(ppen, endCap);
            }
        }

        /// <summary>
        /// Sets start cap, end cap and dash cap in one call, forwarding them in that order after
        /// pinning the pen.
        /// </summary>
        internal static unsafe Status GdipSetPenLineCap197819(ref global::Windows.Win32.Graphics.GdiPlus.GpPen pen, global::Windows.Win32.Graphics.GdiPlus.LineCap startCap, global::Windows.Win32.Graphics.GdiPlus.LineCap endCap, global::Windows.Win32.Graphics.GdiPlus.DashCap dashCap)
        {
            fixed (global::Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipSetPenLineCap197819(ppen, startCap, endCap, dashCap);
            }
        }
    }
}
