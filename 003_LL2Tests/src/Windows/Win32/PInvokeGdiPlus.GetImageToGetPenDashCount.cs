/*
 * Overloads of the GDI+ flat-API wrapper that take managed references, in-references, out
 * parameters, a string or a span in place of raw pointers, and forward each call to the
 * pointer-taking overload with the same name. Every method pins its arguments with fixed
 * statements, makes one native call inside the pinned scope and returns the resulting Status
 * without inspecting it. The methods share no state. Order matters only where a Count or Size
 * query sizes the buffer for the matching array query, such as GdipGetImageDecodersSize before
 * GdipGetImageDecoders, or GdipGetLineBlendCount before GdipGetLineBlend.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.Graphics.GdiPlus;


namespace Windows.Win32
{
	internal static partial class PInvokeGdiPlus
	{
		/// <inheritdoc cref="GdipGetImageAttributesAdjustedPalette(GpImageAttributes*, ColorPalette*, ColorAdjustType)"/>
		internal static unsafe Status GdipGetImageAttributesAdjustedPalette(ref GpImageAttributes imageAttr, ColorPalette* colorPalette, ColorAdjustType colorAdjustType)
		{
			// Pinning the caller's GpImageAttributes stops the garbage collector from moving it
			// while native code holds the pointer. colorPalette is already a raw pointer, so the
			// caller must keep that buffer alive and large enough.
			fixed (GpImageAttributes* pimageAttr = &imageAttr)
			{
				// The pointer is valid only inside this block, so the call and the return both
				// happen here. The GDI+ Status comes back untranslated, so a failure shows up only
				// as a non-Ok value and never as an exception.
				return GdipGetImageAttributesAdjustedPalette(pimageAttr, colorPalette, colorAdjustType);
			}
		}

		/// <inheritdoc cref="GdipGetImageBounds(GpImage*, RectF*, Unit*)"/>
		internal static unsafe Status GdipGetImageBounds(ref GpImage image, ref RectF srcRect, ref Unit srcUnit)
		{
			// The three stacked fixed statements pin all three addresses for the same scope. They
			// are declared in reverse parameter order, which has no effect because all of them are
			// released together when the block ends.
			fixed (Unit* psrcUnit = &srcUnit)
			fixed (RectF* psrcRect = &srcRect)
			fixed (GpImage* pimage = &image)
			{
				// srcRect and srcUnit are outputs written through these pointers. Their values on
				// entry are ignored, but they must be assignable locations.
				return GdipGetImageBounds(pimage, psrcRect, psrcUnit);
			}
		}

		/// <inheritdoc cref="GdipGetImageDecoders(uint, uint, ImageCodecInfo*)"/>
		internal static unsafe Status GdipGetImageDecoders(uint numDecoders, uint size, out ImageCodecInfo decoders)
		{
			// The compiler treats taking the address of an out parameter inside fixed as assigning
			// it, so this method never sets decoders itself; the native routine fills that
			// location.
			fixed (ImageCodecInfo* pdecoders = &decoders)
			{
				// numDecoders and size are forwarded unchanged. GDI+ expects the values reported
				// by GdipGetImageDecodersSize, and size is a byte count covering the codec entries
				// and their strings, not an element count.
				return GdipGetImageDecoders(numDecoders, size, pdecoders);
			}
		}

		/// <inheritdoc cref="GdipGetImageDecodersSize(uint*, uint*)"/>
		internal static unsafe Status GdipGetImageDecodersSize(out uint numDecoders, out uint size)
		{
			// Both outputs are written by native code. For example, with three decoders installed,
			// numDecoders comes back as 3 and size as the total number of bytes to allocate for
			// the following GdipGetImageDecoders call.
			fixed (uint* psize = &size)
			fixed (uint* pnumDecoders = &numDecoders)
			{
				return GdipGetImageDecodersSize(pnumDecoders, psize);
			}
		}

		/// <inheritdoc cref="GdipGetImageDimension(GpImage*, float*, float*)"/>
		internal static unsafe Status GdipGetImageDimension(ref GpImage image, ref float width, ref float height)
		{
			fixed (float* pheight = &height)
			fixed (float* pwidth = &width)
			fixed (GpImage* pimage = &image)
			{
				return GdipGetImageDimension(pimage, pwidth, pheight);
			}
		}

		/// <inheritdoc cref="GdipGetImageEncoders(uint, uint, ImageCodecInfo*)"/>
		internal static unsafe Status GdipGetImageEncoders(uint numEncoders, uint size, out ImageCodecInfo encoders)
		{
			// This uses the same pinning pattern as the decoder overload; the out encoders
			// location is handed to native code uninitialized.
			fixed (ImageCodecInfo* pencoders = &encoders)
			{
				return GdipGetImageEncoders(numEncoders, size, pencoders);
			}
		}

		/// <inheritdoc cref="GdipGetImageEncodersSize(uint*, uint*)"/>
		internal static unsafe Status GdipGetImageEncodersSize(out uint numEncoders, out uint size)
		{
			// This is the encoder counterpart of the decoder size query, and its two results feed
			// GdipGetImageEncoders.
			fixed (uint* psize = &size)
			fixed (uint* pnumEncoders = &numEncoders)
			{
				return GdipGetImageEncodersSize(pnumEncoders, psize);
			}
		}

		/// <inheritdoc cref="GdipGetImageFlags(GpImage*, uint*)"/>
		internal static unsafe Status GdipGetImageFlags(ref GpImage image, ref uint flags)
		{
			fixed (uint* pflags = &flags)
			fixed (GpImage* pimage = &image)
			{
				return GdipGetImageFlags(pimage, pflags);
			}
		}

		/// <inheritdoc cref="GdipGetImageGraphicsContext(GpImage*, GpGraphics**)"/>
		internal static unsafe Status GdipGetImageGraphicsContext(ref GpImage image, ref GpGraphics* graphics)
		{
			// graphics is a ref to a pointer variable, so its address is a GpGraphics**. The
			// native routine stores a new graphics handle into the caller's variable, not into a
			// GpGraphics struct.
			fixed (GpGraphics** pgraphics = &graphics)
			fixed (GpImage* pimage = &image)
			{
				return GdipGetImageGraphicsContext(pimage, pgraphics);
			}
		}

		/// <inheritdoc cref="GdipGetImageHeight(GpImage*, uint*)"/>
		internal static unsafe Status GdipGetImageHeight(ref GpImage image, ref uint height)
		{
			// height receives the pixel height and is written only through this pinned pointer.
			fixed (uint* pheight = &height)
			fixed (GpImage* pimage = &image)
			{
				return GdipGetImageHeight(pimage, pheight);
			}
		}

		/// <inheritdoc cref="GdipGetImageHorizontalResolution(GpImage*, float*)"/>
		internal static unsafe Status GdipGetImageHorizontalResolution(ref GpImage image, ref float resolution)
		{
			fixed (float* presolution = &resolution)
			fixed (GpImage* pimage = &image)
			{
				return GdipGetImageHorizontalResolution(pimage, presolution);
			}
		}

		/// <inheritdoc cref="GdipGetImagePalette(GpImage*, ColorPalette*, int)"/>
		internal static unsafe Status GdipGetImagePalette(ref GpImage image, ColorPalette* palette, int size)
		{
			// Only the image is pinned here. palette is a raw pointer and size is passed by value,
			// so the caller must supply a buffer of at least size bytes, normally the value from
			// GdipGetImagePaletteSize.
			fixed (GpImage* pimage = &image)
			{
				return GdipGetImagePalette(pimage, palette, size);
			}
		}

		/// <inheritdoc cref="GdipGetImagePaletteSize(GpImage*, int*)"/>
		internal static unsafe Status GdipGetImagePaletteSize(ref GpImage image, ref int size)
		{
			fixed (int* psize = &size)
			fixed (GpImage* pimage = &image)
			{
				// size is written back as a byte count for the palette including its entries,
				// which is what GdipGetImagePalette expects as its size argument.
				return GdipGetImagePaletteSize(pimage, psize);
			}
		}

		/// <inheritdoc cref="GdipGetImagePixelFormat(GpImage*, int*)"/>
		internal static unsafe Status GdipGetImagePixelFormat(ref GpImage image, ref int format)
		{
			// format receives the pixel format code as a plain int, not as an enum.
			fixed (int* pformat = &format)
			fixed (GpImage* pimage = &image)
			{
				return GdipGetImagePixelFormat(pimage, pformat);
			}
		}

		/// <inheritdoc cref="GdipGetImageRawFormat(GpImage*, Guid*)"/>
		internal static unsafe Status GdipGetImageRawFormat(ref GpImage image, ref Guid format)
		{
			fixed (Guid* pformat = &format)
			fixed (GpImage* pimage = &image)
			{
				// format receives a Guid identifying the file format the image came from.
				return GdipGetImageRawFormat(pimage, pformat);
			}
		}

		/// <inheritdoc cref="GdipGetImageThumbnail(GpImage*, uint, uint, GpImage**, nint, void*)"/>
		internal static unsafe Status GdipGetImageThumbnail(ref GpImage image, uint thumbWidth, uint thumbHeight, ref GpImage* thumbImage, nint callback, void* callbackData)
		{
			// As with the graphics context, the ref pointer becomes a GpImage**, so the native
			// routine can return a new thumbnail image through the caller's variable.
			fixed (GpImage** pthumbImage = &thumbImage)
			fixed (GpImage* pimage = &image)
			{
				// callback is an nint and is not marshalled from a delegate, so the caller
				// supplies a raw function address. callbackData is forwarded as given.
				return GdipGetImageThumbnail(pimage, thumbWidth, thumbHeight, pthumbImage, callback, callbackData);
			}
		}

		/// <inheritdoc cref="GdipGetImageType(GpImage*, ImageType*)"/>
		internal static unsafe Status GdipGetImageType(ref GpImage image, ref ImageType type)
		{
			// type receives the image kind, such as bitmap or metafile, through its pinned
			// pointer.
			fixed (ImageType* ptype = &type)
			fixed (GpImage* pimage = &image)
			{
				return GdipGetImageType(pimage, ptype);
			}
		}

		/// <inheritdoc cref="GdipGetImageVerticalResolution(GpImage*, float*)"/>
		internal static unsafe Status GdipGetImageVerticalResolution(ref GpImage image, ref float resolution)
		{
			fixed (float* presolution = &resolution)
			fixed (GpImage* pimage = &image)
			{
				return GdipGetImageVerticalResolution(pimage, presolution);
			}
		}

		/// <inheritdoc cref="GdipGetImageWidth(GpImage*, uint*)"/>
		internal static unsafe Status GdipGetImageWidth(ref GpImage image, ref uint width)
		{
			fixed (uint* pwidth = &width)
			fixed (GpImage* pimage = &image)
			{
				return GdipGetImageWidth(pimage, pwidth);
			}
		}

		/// <inheritdoc cref="GdipGetInterpolationMode(GpGraphics*, InterpolationMode*)"/>
		internal static unsafe Status GdipGetInterpolationMode(ref GpGraphics graphics, ref InterpolationMode interpolationMode)
		{
			fixed (InterpolationMode* pinterpolationMode = &interpolationMode)
			fixed (GpGraphics* pgraphics = &graphics)
			{
				return GdipGetInterpolationMode(pgraphics, pinterpolationMode);
			}
		}

		/// <inheritdoc cref="GdipGetLineBlend(GpLineGradient*, float*, float*, int)"/>
		internal static unsafe Status GdipGetLineBlend(ref GpLineGradient brush, ref float blend, ref float positions, int count)
		{
			// blend and positions refer to the first elements of two caller buffers. Pinning an
			// element pins the array that holds it, and count tells native code how many floats to
			// write into each, so both buffers need at least count elements.
			fixed (float* ppositions = &positions)
			fixed (float* pblend = &blend)
			fixed (GpLineGradient* pbrush = &brush)
			{
				// count normally comes from GdipGetLineBlendCount. For example, a count of 3 lets
				// native code fill blend[0..2] and positions[0..2].
				return GdipGetLineBlend(pbrush, pblend, ppositions, count);
			}
		}

		/// <inheritdoc cref="GdipGetLineBlendCount(GpLineGradient*, int*)"/>
		internal static unsafe Status GdipGetLineBlendCount(ref GpLineGradient brush, ref int count)
		{
			fixed (int* pcount = &count)
			fixed (GpLineGradient* pbrush = &brush)
			{
				return GdipGetLineBlendCount(pbrush, pcount);
			}
		}

		/// <inheritdoc cref="GdipGetLineColors(GpLineGradient*, uint*)"/>
		internal static unsafe Status GdipGetLineColors(ref GpLineGradient brush, ref uint colors)
		{
			// colors points at the first of two consecutive ARGB values, the gradient's start and
			// end colors, so the caller's storage must hold two uints.
			fixed (uint* pcolors = &colors)
			fixed (GpLineGradient* pbrush = &brush)
			{
				return GdipGetLineColors(pbrush, pcolors);
			}
		}

		/// <inheritdoc cref="GdipGetLineGammaCorrection(GpLineGradient*, BOOL*)"/>
		internal static unsafe Status GdipGetLineGammaCorrection(ref GpLineGradient brush, ref BOOL useGammaCorrection)
		{
			// BOOL is the four-byte Win32 boolean, so native code gets an int-sized slot to write
			// into rather than a one-byte C# bool.
			fixed (BOOL* puseGammaCorrection = &useGammaCorrection)
			fixed (GpLineGradient* pbrush = &brush)
			{
				return GdipGetLineGammaCorrection(pbrush, puseGammaCorrection);
			}
		}

		/// <inheritdoc cref="GdipGetLinePresetBlend(GpLineGradient*, uint*, float*, int)"/>
		internal static unsafe Status GdipGetLinePresetBlend(ref GpLineGradient brush, ref uint blend, ref float positions, int count)
		{
			// Preset blends pair one ARGB color with one position. blend and positions therefore
			// each need count elements, with count taken from GdipGetLinePresetBlendCount.
			fixed (float* ppositions = &positions)
			fixed (uint* pblend = &blend)
			fixed (GpLineGradient* pbrush = &brush)
			{
				return GdipGetLinePresetBlend(pbrush, pblend, ppositions, count);
			}
		}

		/// <inheritdoc cref="GdipGetLinePresetBlendCount(GpLineGradient*, int*)"/>
		internal static unsafe Status GdipGetLinePresetBlendCount(ref GpLineGradient brush, ref int count)
		{
			fixed (int* pcount = &count)
			fixed (GpLineGradient* pbrush = &brush)
			{
				return GdipGetLinePresetBlendCount(pbrush, pcount);
			}
		}

		/// <inheritdoc cref="GdipGetLineRect(GpLineGradient*, RectF*)"/>
		internal static unsafe Status GdipGetLineRect(ref GpLineGradient brush, ref RectF rect)
		{
			fixed (RectF* prect = &rect)
			fixed (GpLineGradient* pbrush = &brush)
			{
				return GdipGetLineRect(pbrush, prect);
			}
		}

		/// <inheritdoc cref="GdipGetLineSpacing(GpFontFamily*, int, ushort*)"/>
		internal static unsafe Status GdipGetLineSpacing(in GpFontFamily family, int style, ref ushort LineSpacing)
		{
			// family is an in parameter; fixed still produces the plain GpFontFamily* that the
			// pointer overload requires.
			fixed (ushort* pLineSpacing = &LineSpacing)
			fixed (GpFontFamily* pfamily = &family)
			{
				// style is forwarded as a plain int, and the line spacing comes back as a ushort
				// in font design units.
				return GdipGetLineSpacing(pfamily, style, pLineSpacing);
			}
		}

		/// <inheritdoc cref="GdipGetLineTransform(GpLineGradient*, Matrix*)"/>
		internal static unsafe Status GdipGetLineTransform(ref GpLineGradient brush, ref Matrix matrix)
		{
			fixed (Matrix* pmatrix = &matrix)
			fixed (GpLineGradient* pbrush = &brush)
			{
				return GdipGetLineTransform(pbrush, pmatrix);
			}
		}

		/// <inheritdoc cref="GdipGetLineWrapMode(GpLineGradient*, WrapMode*)"/>
		internal static unsafe Status GdipGetLineWrapMode(ref GpLineGradient brush, ref WrapMode wrapmode)
		{
			fixed (WrapMode* pwrapmode = &wrapmode)
			fixed (GpLineGradient* pbrush = &brush)
			{
				return GdipGetLineWrapMode(pbrush, pwrapmode);
			}
		}

		/// <inheritdoc cref="GdipGetLogFont(GpFont*, GpGraphics*, LOGFONTW*)"/>
		internal static unsafe Status GdipGetLogFont(ref GpFont font, ref GpGraphics graphics, ref LOGFONTW logfontW)
		{
			// This pins the font, the graphics object that gives the conversion its context, and
			// the output LOGFONTW for the duration of the call.
			fixed (LOGFONTW* plogfontW = &logfontW)
			fixed (GpGraphics* pgraphics = &graphics)
			fixed (GpFont* pfont = &font)
			{
				return GdipGetLogFont(pfont, pgraphics, plogfontW);
			}
		}

		/// <inheritdoc cref="GdipGetMatrixElements(Matrix*, float*)"/>
		internal static unsafe Status GdipGetMatrixElements(in Matrix matrix, ref float matrixOut)
		{
			// matrixOut is the first float of the caller's buffer. GDI+ writes the six affine
			// elements there, so the buffer must hold at least six floats.
			fixed (float* pmatrixOut = &matrixOut)
			fixed (Matrix* pmatrix = &matrix)
			{
				return GdipGetMatrixElements(pmatrix, pmatrixOut);
			}
		}

		/// <inheritdoc cref="GdipGetMetafileHeaderFromEmf(HENHMETAFILE, MetafileHeader*)"/>
		internal static unsafe Status GdipGetMetafileHeaderFromEmf(HENHMETAFILE hEmf, ref MetafileHeader header)
		{
			// hEmf is a handle passed by value and needs no pinning; only the header output is
			// pinned.
			fixed (MetafileHeader* pheader = &header)
			{
				return GdipGetMetafileHeaderFromEmf(hEmf, pheader);
			}
		}

		/// <inheritdoc cref="GdipGetMetafileHeaderFromFile(PCWSTR, MetafileHeader*)"/>
		internal static unsafe Status GdipGetMetafileHeaderFromFile(string filename, ref MetafileHeader header)
		{
			// Fixing a string yields a pointer to its null-terminated UTF-16 characters, which
			// matches the PCWSTR parameter. A null string gives a null pointer rather than an
			// exception.
			fixed (MetafileHeader* pheader = &header)
			fixed (char* pfilename = filename)
			{
				return GdipGetMetafileHeaderFromFile(pfilename, pheader);
			}
		}

		/// <inheritdoc cref="GdipGetMetafileHeaderFromMetafile(GpMetafile*, MetafileHeader*)"/>
		internal static unsafe Status GdipGetMetafileHeaderFromMetafile(ref GpMetafile metafile, ref MetafileHeader header)
		{
			fixed (MetafileHeader* pheader = &header)
			fixed (GpMetafile* pmetafile = &metafile)
			{
				return GdipGetMetafileHeaderFromMetafile(pmetafile, pheader);
			}
		}

		/// <inheritdoc cref="GdipGetMetafileHeaderFromStream(IStream*, MetafileHeader*)"/>
		internal static unsafe Status GdipGetMetafileHeaderFromStream(IStream* stream, ref MetafileHeader header)
		{
			// stream is already a raw COM pointer, so its lifetime and reference count stay with
			// the caller.
			fixed (MetafileHeader* pheader = &header)
			{
				return GdipGetMetafileHeaderFromStream(stream, pheader);
			}
		}

		/// <inheritdoc cref="GdipGetMetafileHeaderFromWmf(HMETAFILE, WmfPlaceableFileHeader*, MetafileHeader*)"/>
		internal static unsafe Status GdipGetMetafileHeaderFromWmf(HMETAFILE hWmf, in WmfPlaceableFileHeader wmfPlaceableFileHeader, ref MetafileHeader header)
		{
			// The placeable header is read-only input passed by in. It and the output header are
			// pinned for the same scope.
			fixed (MetafileHeader* pheader = &header)
			fixed (WmfPlaceableFileHeader* pwmfPlaceableFileHeader = &wmfPlaceableFileHeader)
			{
				return GdipGetMetafileHeaderFromWmf(hWmf, pwmfPlaceableFileHeader, pheader);
			}
		}

		/// <inheritdoc cref="GdipGetNearestColor(GpGraphics*, uint*)"/>
		internal static unsafe Status GdipGetNearestColor(ref GpGraphics graphics, ref uint argb)
		{
			// argb is both input and output: the requested color goes in, and the nearest color
			// the device can show comes back in the same slot.
			fixed (uint* pargb = &argb)
			fixed (GpGraphics* pgraphics = &graphics)
			{
				return GdipGetNearestColor(pgraphics, pargb);
			}
		}

		/// <inheritdoc cref="GdipGetPageScale(GpGraphics*, float*)"/>
		internal static unsafe Status GdipGetPageScale(ref GpGraphics graphics, ref float scale)
		{
			fixed (float* pscale = &scale)
			fixed (GpGraphics* pgraphics = &graphics)
			{
				return GdipGetPageScale(pgraphics, pscale);
			}
		}

		/// <inheritdoc cref="GdipGetPageUnit(GpGraphics*, Unit*)"/>
		internal static unsafe Status GdipGetPageUnit(ref GpGraphics graphics, ref Unit unit)
		{
			fixed (Unit* punit = &unit)
			fixed (GpGraphics* pgraphics = &graphics)
			{
				return GdipGetPageUnit(pgraphics, punit);
			}
		}

		/// <inheritdoc cref="GdipGetPathData(GpPath*, PathData*)"/>
		internal static unsafe Status GdipGetPathData(ref GpPath path, ref PathData pathData)
		{
			// PathData is pinned as a whole struct. Any buffers it points to are not pinned here,
			// so they must stay valid throughout the call.
			fixed (PathData* ppathData = &pathData)
			fixed (GpPath* ppath = &path)
			{
				return GdipGetPathData(ppath, ppathData);
			}
		}

		/// <inheritdoc cref="GdipGetPathFillMode(GpPath*, FillMode*)"/>
		internal static unsafe Status GdipGetPathFillMode(ref GpPath path, ref FillMode fillmode)
		{
			fixed (FillMode* pfillmode = &fillmode)
			fixed (GpPath* ppath = &path)
			{
				return GdipGetPathFillMode(ppath, pfillmode);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientBlend(GpPathGradient*, float*, float*, int)"/>
		internal static unsafe Status GdipGetPathGradientBlend(ref GpPathGradient brush, ref float blend, ref float positions, int count)
		{
			// The same buffer rule applies as for the linear gradient blend: both arrays need
			// count elements, with count from GdipGetPathGradientBlendCount.
			fixed (float* ppositions = &positions)
			fixed (float* pblend = &blend)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientBlend(pbrush, pblend, ppositions, count);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientBlendCount(GpPathGradient*, int*)"/>
		internal static unsafe Status GdipGetPathGradientBlendCount(ref GpPathGradient brush, ref int count)
		{
			fixed (int* pcount = &count)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientBlendCount(pbrush, pcount);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientCenterColor(GpPathGradient*, uint*)"/>
		internal static unsafe Status GdipGetPathGradientCenterColor(ref GpPathGradient brush, ref uint colors)
		{
			// Despite the plural name, this slot receives one ARGB value, the center color.
			fixed (uint* pcolors = &colors)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientCenterColor(pbrush, pcolors);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientCenterPoint(GpPathGradient*, PointF*)"/>
		internal static unsafe Status GdipGetPathGradientCenterPoint(ref GpPathGradient brush, ref PointF points)
		{
			// Despite the plural name, points receives a single PointF, the gradient's center.
			fixed (PointF* ppoints = &points)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientCenterPoint(pbrush, ppoints);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientFocusScales(GpPathGradient*, float*, float*)"/>
		internal static unsafe Status GdipGetPathGradientFocusScales(ref GpPathGradient brush, ref float xScale, ref float yScale)
		{
			// xScale and yScale receive the two focus scale factors, each through its own pinned
			// pointer.
			fixed (float* pyScale = &yScale)
			fixed (float* pxScale = &xScale)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientFocusScales(pbrush, pxScale, pyScale);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientPresetBlend(GpPathGradient*, uint*, float*, int)"/>
		internal static unsafe Status GdipGetPathGradientPresetBlend(ref GpPathGradient brush, ref uint blend, ref float positions, int count)
		{
			// Colors and positions are paired one to one, so both buffers need count elements,
			// with count from GdipGetPathGradientPresetBlendCount.
			fixed (float* ppositions = &positions)
			fixed (uint* pblend = &blend)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientPresetBlend(pbrush, pblend, ppositions, count);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientPresetBlendCount(GpPathGradient*, int*)"/>
		internal static unsafe Status GdipGetPathGradientPresetBlendCount(ref GpPathGradient brush, ref int count)
		{
			fixed (int* pcount = &count)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientPresetBlendCount(pbrush, pcount);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientRect(GpPathGradient*, RectF*)"/>
		internal static unsafe Status GdipGetPathGradientRect(ref GpPathGradient brush, ref RectF rect)
		{
			fixed (RectF* prect = &rect)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientRect(pbrush, prect);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientSurroundColorCount(GpPathGradient*, int*)"/>
		internal static unsafe Status GdipGetPathGradientSurroundColorCount(ref GpPathGradient brush, ref int count)
		{
			// The count written here sizes the color buffer passed to
			// GdipGetPathGradientSurroundColorsWithCount.
			fixed (int* pcount = &count)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientSurroundColorCount(pbrush, pcount);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientSurroundColorsWithCount(GpPathGradient*, uint*, int*)"/>
		internal static unsafe Status GdipGetPathGradientSurroundColorsWithCount(in GpPathGradient brush, uint* color, ref int count)
		{
			// count is in/out: on entry it tells native code how many uints color can hold, and on
			// return it holds the number written. color is a raw pointer, so only count and brush
			// are pinned.
			fixed (int* pcount = &count)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientSurroundColorsWithCount(pbrush, color, pcount);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientTransform(GpPathGradient*, Matrix*)"/>
		internal static unsafe Status GdipGetPathGradientTransform(ref GpPathGradient brush, ref Matrix matrix)
		{
			fixed (Matrix* pmatrix = &matrix)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientTransform(pbrush, pmatrix);
			}
		}

		/// <inheritdoc cref="GdipGetPathGradientWrapMode(GpPathGradient*, WrapMode*)"/>
		internal static unsafe Status GdipGetPathGradientWrapMode(ref GpPathGradient brush, ref WrapMode wrapmode)
		{
			fixed (WrapMode* pwrapmode = &wrapmode)
			fixed (GpPathGradient* pbrush = &brush)
			{
				return GdipGetPathGradientWrapMode(pbrush, pwrapmode);
			}
		}

		/// <inheritdoc cref="GdipGetPathLastPoint(GpPath*, PointF*)"/>
		internal static unsafe Status GdipGetPathLastPoint(ref GpPath path, ref PointF lastPoint)
		{
			fixed (PointF* plastPoint = &lastPoint)
			fixed (GpPath* ppath = &path)
			{
				return GdipGetPathLastPoint(ppath, plastPoint);
			}
		}

		/// <inheritdoc cref="GdipGetPathPoints(GpPath*, PointF*, int)"/>
		internal static unsafe Status GdipGetPathPoints(ref GpPath param0, ref PointF points, int count)
		{
			// points is the first element of a caller buffer with room for count PointF values.
			fixed (PointF* ppoints = &points)
			fixed (GpPath* ppath = &param0)
			{
				return GdipGetPathPoints(ppath, ppoints, count);
			}
		}

		/// <inheritdoc cref="GdipGetPathTypes(GpPath*, byte*, int)"/>
		internal static unsafe Status GdipGetPathTypes(in GpPath path, global::System.Span<byte> types)
		{
			// GetPinnableReference on an empty span returns a null reference, so ptypes is null in
			// that case. Passing types.Length as the count means the buffer size and the count
			// always agree.
			fixed (byte* ptypes = &types.GetPinnableReference())
			fixed (GpPath* ppath = &path)
			{
				return GdipGetPathTypes(ppath, ptypes, types.Length);
			}
		}

		/// <inheritdoc cref="GdipGetPathWorldBounds(GpPath*, RectF*, Matrix*, GpPen*)"/>
		internal static unsafe Status GdipGetPathWorldBounds(ref GpPath path, ref RectF bounds, in Matrix matrix, in GpPen pen)
		{
			// Four locations are pinned. bounds is the only output, while matrix and pen are
			// read-only inputs that shape the computed bounds.
			fixed (GpPen* ppen = &pen)
			fixed (Matrix* pmatrix = &matrix)
			fixed (RectF* pbounds = &bounds)
			fixed (GpPath* ppath = &path)
			{
				return GdipGetPathWorldBounds(ppath, pbounds, pmatrix, ppen);
			}
		}

		/// <inheritdoc cref="GdipGetPenBrushFill(GpPen*, GpBrush**)"/>
		internal static unsafe Status GdipGetPenBrushFill(ref GpPen pen, ref GpBrush* brush)
		{
			// The brush handle is returned into the caller's pointer variable through a GpBrush**,
			// not copied into a struct.
			fixed (GpBrush** pbrush = &brush)
			fixed (GpPen* ppen = &pen)
			{
				return GdipGetPenBrushFill(ppen, pbrush);
			}
		}

		/// <inheritdoc cref="GdipGetPenColor(GpPen*, uint*)"/>
		internal static unsafe Status GdipGetPenColor(ref GpPen pen, ref uint argb)
		{
			fixed (uint* pargb = &argb)
			fixed (GpPen* ppen = &pen)
			{
				return GdipGetPenColor(ppen, pargb);
			}
		}

		/// <inheritdoc cref="GdipGetPenCompoundArray(GpPen*, float*, int)"/>
		internal static unsafe Status GdipGetPenCompoundArray(ref GpPen pen, ref float dash, int count)
		{
			// dash is the first element of a buffer that must hold count floats, with count from
			// GdipGetPenCompoundCount.
			fixed (float* pdash = &dash)
			fixed (GpPen* ppen = &pen)
			{
				return GdipGetPenCompoundArray(ppen, pdash, count);
			}
		}

		/// <inheritdoc cref="GdipGetPenCompoundCount(GpPen*, int*)"/>
		internal static unsafe Status GdipGetPenCompoundCount(ref GpPen pen, ref int count)
		{
			fixed (int* pcount = &count)
			fixed (GpPen* ppen = &pen)
			{
				return GdipGetPenCompoundCount(ppen, pcount);
			}
		}

		/// <inheritdoc cref="GdipGetPenCustomEndCap(GpPen*, GpCustomLineCap**)"/>
		internal static unsafe Status GdipGetPenCustomEndCap(ref GpPen pen, ref GpCustomLineCap* customCap)
		{
			// The end cap handle is written into the caller's pointer variable through the double
			// pointer.
			fixed (GpCustomLineCap** pcustomCap = &customCap)
			fixed (GpPen* ppen = &pen)
			{
				return GdipGetPenCustomEndCap(ppen, pcustomCap);
			}
		}

		/// <inheritdoc cref="GdipGetPenCustomStartCap(GpPen*, GpCustomLineCap**)"/>
		internal static unsafe Status GdipGetPenCustomStartCap(ref GpPen pen, ref GpCustomLineCap* customCap)
		{
			// The start cap handle is written into the caller's pointer variable through the
			// double pointer.
			fixed (GpCustomLineCap** pcustomCap = &customCap)
			fixed (GpPen* ppen = &pen)
			{
				return GdipGetPenCustomStartCap(ppen, pcustomCap);
			}
		}

		/// <inheritdoc cref="GdipGetPenDashArray(GpPen*, float*, int)"/>
		internal static unsafe Status GdipGetPenDashArray(ref GpPen pen, ref float dash, int count)
		{
			// dash must have room for count floats; count normally comes from GdipGetPenDashCount.
			fixed (float* pdash = &dash)
			fixed (GpPen* ppen = &pen)
			{
				return GdipGetPenDashArray(ppen, pdash, count);
			}
		}

		/// <inheritdoc cref="GdipGetPenDashCap197819(GpPen*, DashCap*)"/>
		internal static unsafe Status GdipGetPenDashCap197819(ref GpPen pen, ref DashCap dashCap)
		{
			// dashCap receives the pen's dash cap style through its pinned pointer.
			fixed (DashCap* pdashCap = &dashCap)
			fixed (GpPen* ppen = &pen)
			{
				return GdipGetPenDashCap197819(ppen, pdashCap);
			}
		}

		/// <inheritdoc cref="GdipGetPenDashCount(GpPen*, int*)"/>
		internal static unsafe Status GdipGetPenDashCount(ref GpPen pen, ref int count)
		{
			// count receives the number of entries in the pen's dash pattern and is the size to
			// use for GdipGetPenDashArray.
			fixed (int* pcount = &count)
			fixed (GpPen* ppen = &pen)
			{
				return GdipGetPenDashCount(ppen, pcount);
			}
		}
	}
}
