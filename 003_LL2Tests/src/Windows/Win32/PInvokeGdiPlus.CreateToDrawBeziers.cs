#pragma warning disable
namespace Windows.Win32
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal static partial class PInvokeGdiPlus
    {
        /// <inheritdoc cref="GdipCreateCachedBitmap(Windows.Win32.Graphics.GdiPlus.GpBitmap*, Windows.Win32.Graphics.GdiPlus.GpGraphics*, Windows.Win32.Graphics.GdiPlus.GpCachedBitmap**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateCachedBitmap(ref Windows.Win32.Graphics.GdiPlus.GpBitmap bitmap, ref Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref Windows.Win32.Graphics.GdiPlus.GpCachedBitmap* cachedBitmap)
        {
            // ref GpCachedBitmap* yields a GpCachedBitmap** that points at the caller's variable
            // itself, so a pointer the callee writes there is visible to the caller once this
            // method returns; whatever the variable held before is passed in as is, not cleared
            // first.
            fixed (Windows.Win32.Graphics.GdiPlus.GpCachedBitmap** pcachedBitmap = &cachedBitmap)
            fixed (Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            fixed (Windows.Win32.Graphics.GdiPlus.GpBitmap* pbitmap = &bitmap)
            {
                // The arguments are pointers, so overload resolution picks the pointer-typed
                // GdipCreateCachedBitmap rather than this method and no recursion happens; the
                // Status is returned without being checked, so callers must test it themselves.
                return GdipCreateCachedBitmap(pbitmap, pgraphics, pcachedBitmap);
            }
        }

        /// <inheritdoc cref="GdipCreateCustomLineCap(Windows.Win32.Graphics.GdiPlus.GpPath*, Windows.Win32.Graphics.GdiPlus.GpPath*, Windows.Win32.Graphics.GdiPlus.LineCap, float, Windows.Win32.Graphics.GdiPlus.GpCustomLineCap**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateCustomLineCap(ref Windows.Win32.Graphics.GdiPlus.GpPath fillPath, ref Windows.Win32.Graphics.GdiPlus.GpPath strokePath, Windows.Win32.Graphics.GdiPlus.LineCap baseCap, float baseInset, ref Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* customCap)
        {
            // All three fixed clauses stay in force until the block closes, so their order does
            // not matter; the pointers are valid only inside the block and must not be kept after
            // the call returns.
            fixed (Windows.Win32.Graphics.GdiPlus.GpCustomLineCap** pcustomCap = &customCap)
            fixed (Windows.Win32.Graphics.GdiPlus.GpPath* pstrokePath = &strokePath)
            fixed (Windows.Win32.Graphics.GdiPlus.GpPath* pfillPath = &fillPath)
            {
                // baseCap and baseInset are plain values and go through as they are; only the two
                // paths and the output slot need addresses.
                return GdipCreateCustomLineCap(pfillPath, pstrokePath, baseCap, baseInset, pcustomCap);
            }
        }

        /// <inheritdoc cref="GdipCreateEffect(global::System.Guid, Windows.Win32.Graphics.GdiPlus.CGpEffect**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateEffect(global::System.Guid guid, ref Windows.Win32.Graphics.GdiPlus.CGpEffect* effect)
        {
            // Guid is passed by value, so the only thing pinned is the caller's CGpEffect*
            // variable.
            fixed (Windows.Win32.Graphics.GdiPlus.CGpEffect** peffect = &effect)
            {
                return GdipCreateEffect(guid, peffect);
            }
        }

        /// <inheritdoc cref="GdipCreateFont(Windows.Win32.Graphics.GdiPlus.GpFontFamily*, float, int, Windows.Win32.Graphics.GdiPlus.Unit, Windows.Win32.Graphics.GdiPlus.GpFont**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateFont(in Windows.Win32.Graphics.GdiPlus.GpFontFamily fontFamily, float emSize, int style, Windows.Win32.Graphics.GdiPlus.Unit unit, ref Windows.Win32.Graphics.GdiPlus.GpFont* font)
        {
            // The in modifier passes fontFamily by reference without copying it; fixed turns that
            // reference into the GpFontFamily* the callee expects.
            fixed (Windows.Win32.Graphics.GdiPlus.GpFont** pfont = &font)
            fixed (Windows.Win32.Graphics.GdiPlus.GpFontFamily* pfontFamily = &fontFamily)
            {
                // emSize, style and unit are forwarded untouched; this method neither validates
                // nor converts them.
                return GdipCreateFont(pfontFamily, emSize, style, unit, pfont);
            }
        }

        /// <inheritdoc cref="GdipCreateFontFamilyFromName(Windows.Win32.Foundation.PCWSTR, Windows.Win32.Graphics.GdiPlus.GpFontCollection*, Windows.Win32.Graphics.GdiPlus.GpFontFamily**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateFontFamilyFromName(string name, ref Windows.Win32.Graphics.GdiPlus.GpFontCollection fontCollection, ref Windows.Win32.Graphics.GdiPlus.GpFontFamily* fontFamily)
        {
            // Three pins are needed here: the output slot, the font collection reference and the
            // characters of name.
            fixed (Windows.Win32.Graphics.GdiPlus.GpFontFamily** pfontFamily = &fontFamily)
            fixed (Windows.Win32.Graphics.GdiPlus.GpFontCollection* pfontCollection = &fontCollection)
            fixed (char* pname = name)
            {
                // Pinning a string yields a char* to its first character, and .NET strings keep a
                // terminating null character after their data, which is what lets the pointer be
                // reinterpreted as a PCWSTR; a null name gives a null pointer, which is passed on
                // as is.
                return GdipCreateFontFamilyFromName((Windows.Win32.Foundation.PCWSTR)pname, pfontCollection, pfontFamily);
            }
        }

        /// <inheritdoc cref="GdipCreateFontFromDC(Windows.Win32.Graphics.Gdi.HDC, Windows.Win32.Graphics.GdiPlus.GpFont**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateFontFromDC(Windows.Win32.Graphics.Gdi.HDC hdc, ref Windows.Win32.Graphics.GdiPlus.GpFont* font)
        {
            // HDC is a handle value, so only the GpFont* output slot needs pinning.
            fixed (Windows.Win32.Graphics.GdiPlus.GpFont** pfont = &font)
            {
                return GdipCreateFontFromDC(hdc, pfont);
            }
        }

        /// <inheritdoc cref="GdipCreateFontFromLogfont(Windows.Win32.Graphics.Gdi.HDC, Windows.Win32.Graphics.Gdi.LOGFONTW*, Windows.Win32.Graphics.GdiPlus.GpFont**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateFontFromLogfont(Windows.Win32.Graphics.Gdi.HDC hdc, in Windows.Win32.Graphics.Gdi.LOGFONTW logfont, ref Windows.Win32.Graphics.GdiPlus.GpFont* font)
        {
            // logfont is passed by reference rather than copied, so pinning it gives the callee a
            // LOGFONTW* to the caller's own structure.
            fixed (Windows.Win32.Graphics.GdiPlus.GpFont** pfont = &font)
            fixed (Windows.Win32.Graphics.Gdi.LOGFONTW* plogfont = &logfont)
            {
                return GdipCreateFontFromLogfont(hdc, plogfont, pfont);
            }
        }

        /// <inheritdoc cref="GdipCreateFromHDC(Windows.Win32.Graphics.Gdi.HDC, Windows.Win32.Graphics.GdiPlus.GpGraphics**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateFromHDC(Windows.Win32.Graphics.Gdi.HDC hdc, ref Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics)
        {
            // With a GpGraphics* variable g, a caller writes GdipCreateFromHDC(hdc, ref g); on
            // return g holds whatever the callee stored through the pinned address.
            fixed (Windows.Win32.Graphics.GdiPlus.GpGraphics** pgraphics = &graphics)
            {
                return GdipCreateFromHDC(hdc, pgraphics);
            }
        }

        /// <inheritdoc cref="GdipCreateFromHDC2(Windows.Win32.Graphics.Gdi.HDC, Windows.Win32.Foundation.HANDLE, Windows.Win32.Graphics.GdiPlus.GpGraphics**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateFromHDC2(Windows.Win32.Graphics.Gdi.HDC hdc, Windows.Win32.Foundation.HANDLE hDevice, ref Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics)
        {
            // Differs from GdipCreateFromHDC only by the extra hDevice handle, which is a value
            // and needs no pinning.
            fixed (Windows.Win32.Graphics.GdiPlus.GpGraphics** pgraphics = &graphics)
            {
                return GdipCreateFromHDC2(hdc, hDevice, pgraphics);
            }
        }

        /// <inheritdoc cref="GdipCreateFromHWND(Windows.Win32.Foundation.HWND, Windows.Win32.Graphics.GdiPlus.GpGraphics**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateFromHWND(global::Windows.Win32.Foundation.HWND hwnd, ref Windows.Win32.Graphics.GdiPlus.GpGraphics* graphics)
        {
            // HWND travels by value; only the address of the caller's GpGraphics* variable is
            // pinned.
            fixed (Windows.Win32.Graphics.GdiPlus.GpGraphics** pgraphics = &graphics)
            {
                return GdipCreateFromHWND(hwnd, pgraphics);
            }
        }

        /// <inheritdoc cref="GdipCreateHatchBrush(Windows.Win32.Graphics.GdiPlus.HatchStyle, uint, uint, Windows.Win32.Graphics.GdiPlus.GpHatch**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateHatchBrush(Windows.Win32.Graphics.GdiPlus.HatchStyle hatchstyle, uint forecol, uint backcol, ref Windows.Win32.Graphics.GdiPlus.GpHatch* brush)
        {
            // hatchstyle, forecol and backcol are values whose meaning is decided by the callee,
            // not by this method.
            fixed (Windows.Win32.Graphics.GdiPlus.GpHatch** pbrush = &brush)
            {
                return GdipCreateHatchBrush(hatchstyle, forecol, backcol, pbrush);
            }
        }

        /// <inheritdoc cref="GdipCreateHBITMAPFromBitmap(Windows.Win32.Graphics.GdiPlus.GpBitmap*, Windows.Win32.Graphics.Gdi.HBITMAP*, uint)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateHBITMAPFromBitmap(ref Windows.Win32.Graphics.GdiPlus.GpBitmap bitmap, ref Windows.Win32.Graphics.Gdi.HBITMAP hbmReturn, uint background)
        {
            // Here the output is a handle rather than a pointer, so ref HBITMAP becomes HBITMAP*,
            // one level of indirection instead of two.
            fixed (Windows.Win32.Graphics.Gdi.HBITMAP* phbmReturn = &hbmReturn)
            fixed (Windows.Win32.Graphics.GdiPlus.GpBitmap* pbitmap = &bitmap)
            {
                return GdipCreateHBITMAPFromBitmap(pbitmap, phbmReturn, background);
            }
        }

        /// <inheritdoc cref="GdipCreateHICONFromBitmap(Windows.Win32.Graphics.GdiPlus.GpBitmap*, Windows.Win32.UI.WindowsAndMessaging.HICON*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateHICONFromBitmap(ref Windows.Win32.Graphics.GdiPlus.GpBitmap bitmap, ref global::Windows.Win32.UI.WindowsAndMessaging.HICON hbmReturn)
        {
            // Same pattern as GdipCreateHBITMAPFromBitmap, but the slot written through is an
            // HICON; the parameter keeps the name hbmReturn.
            fixed (Windows.Win32.UI.WindowsAndMessaging.HICON* phbmReturn = &hbmReturn)
            fixed (Windows.Win32.Graphics.GdiPlus.GpBitmap* pbitmap = &bitmap)
            {
                return GdipCreateHICONFromBitmap(pbitmap, phbmReturn);
            }
        }

        /// <inheritdoc cref="GdipCreateImageAttributes(Windows.Win32.Graphics.GdiPlus.GpImageAttributes**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateImageAttributes(ref Windows.Win32.Graphics.GdiPlus.GpImageAttributes* imageattr)
        {
            // The only argument is the output slot, so all this method does is turn ref
            // GpImageAttributes* into GpImageAttributes**.
            fixed (Windows.Win32.Graphics.GdiPlus.GpImageAttributes** pimageattr = &imageattr)
            {
                return GdipCreateImageAttributes(pimageattr);
            }
        }

        /// <inheritdoc cref="GdipCreateLineBrush(Windows.Win32.Graphics.GdiPlus.PointF*, Windows.Win32.Graphics.GdiPlus.PointF*, uint, uint, Windows.Win32.Graphics.GdiPlus.WrapMode, Windows.Win32.Graphics.GdiPlus.GpLineGradient**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateLineBrush(in Windows.Win32.Graphics.GdiPlus.PointF point1, in Windows.Win32.Graphics.GdiPlus.PointF point2, uint color1, uint color2, Windows.Win32.Graphics.GdiPlus.WrapMode wrapMode, ref Windows.Win32.Graphics.GdiPlus.GpLineGradient* lineGradient)
        {
            // point1 and point2 are separate in references, each pinned on its own, so they need
            // not be adjacent in memory; each reaches the callee as an independent PointF*.
            fixed (Windows.Win32.Graphics.GdiPlus.GpLineGradient** plineGradient = &lineGradient)
            fixed (Windows.Win32.Graphics.GdiPlus.PointF* ppoint2 = &point2)
            fixed (Windows.Win32.Graphics.GdiPlus.PointF* ppoint1 = &point1)
            {
                return GdipCreateLineBrush(ppoint1, ppoint2, color1, color2, wrapMode, plineGradient);
            }
        }

        /// <inheritdoc cref="GdipCreateLineBrushFromRect(Windows.Win32.Graphics.GdiPlus.RectF*, uint, uint, Windows.Win32.Graphics.GdiPlus.LinearGradientMode, Windows.Win32.Graphics.GdiPlus.WrapMode, Windows.Win32.Graphics.GdiPlus.GpLineGradient**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateLineBrushFromRect(in Windows.Win32.Graphics.GdiPlus.RectF rect, uint color1, uint color2, Windows.Win32.Graphics.GdiPlus.LinearGradientMode mode, Windows.Win32.Graphics.GdiPlus.WrapMode wrapMode, ref Windows.Win32.Graphics.GdiPlus.GpLineGradient* lineGradient)
        {
            // rect is pinned by reference, so the callee sees the caller's RectF rather than a
            // copy.
            fixed (Windows.Win32.Graphics.GdiPlus.GpLineGradient** plineGradient = &lineGradient)
            fixed (Windows.Win32.Graphics.GdiPlus.RectF* prect = &rect)
            {
                return GdipCreateLineBrushFromRect(prect, color1, color2, mode, wrapMode, plineGradient);
            }
        }

        /// <inheritdoc cref="GdipCreateLineBrushFromRectWithAngle(Windows.Win32.Graphics.GdiPlus.RectF*, uint, uint, float, Windows.Win32.Foundation.BOOL, Windows.Win32.Graphics.GdiPlus.WrapMode, Windows.Win32.Graphics.GdiPlus.GpLineGradient**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateLineBrushFromRectWithAngle(in Windows.Win32.Graphics.GdiPlus.RectF rect, uint color1, uint color2, float angle, global::Windows.Win32.Foundation.BOOL isAngleScalable, Windows.Win32.Graphics.GdiPlus.WrapMode wrapMode, ref Windows.Win32.Graphics.GdiPlus.GpLineGradient* lineGradient)
        {
            // angle is a float and isAngleScalable a BOOL value; neither is converted, so callers
            // build the BOOL themselves.
            fixed (Windows.Win32.Graphics.GdiPlus.GpLineGradient** plineGradient = &lineGradient)
            fixed (Windows.Win32.Graphics.GdiPlus.RectF* prect = &rect)
            {
                return GdipCreateLineBrushFromRectWithAngle(prect, color1, color2, angle, isAngleScalable, wrapMode, plineGradient);
            }
        }

        /// <inheritdoc cref="GdipCreateMatrix(Windows.Win32.Graphics.GdiPlus.Matrix**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateMatrix(ref Windows.Win32.Graphics.GdiPlus.Matrix* matrix)
        {
            // Takes no inputs; the caller's Matrix* variable is the only thing pinned.
            fixed (Windows.Win32.Graphics.GdiPlus.Matrix** pmatrix = &matrix)
            {
                return GdipCreateMatrix(pmatrix);
            }
        }

        /// <inheritdoc cref="GdipCreateMatrix2(float, float, float, float, float, float, Windows.Win32.Graphics.GdiPlus.Matrix**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateMatrix2(float m11, float m12, float m21, float m22, float dx, float dy, ref Windows.Win32.Graphics.GdiPlus.Matrix* matrix)
        {
            // The six floats are forwarded in the order m11, m12, m21, m22, dx, dy; since they all
            // share the type float, arguments swapped at a call site would still compile and be
            // passed on as given.
            fixed (Windows.Win32.Graphics.GdiPlus.Matrix** pmatrix = &matrix)
            {
                return GdipCreateMatrix2(m11, m12, m21, m22, dx, dy, pmatrix);
            }
        }

        /// <inheritdoc cref="GdipCreateMatrix3(Windows.Win32.Graphics.GdiPlus.RectF*, Windows.Win32.Graphics.GdiPlus.PointF*, Windows.Win32.Graphics.GdiPlus.Matrix**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateMatrix3(in Windows.Win32.Graphics.GdiPlus.RectF rect, in Windows.Win32.Graphics.GdiPlus.PointF dstplg, ref Windows.Win32.Graphics.GdiPlus.Matrix* matrix)
        {
            // Both inputs are pinned by reference, so the PointF the caller names is exactly what
            // the callee's PointF* points at.
            fixed (Windows.Win32.Graphics.GdiPlus.Matrix** pmatrix = &matrix)
            fixed (Windows.Win32.Graphics.GdiPlus.PointF* pdstplg = &dstplg)
            fixed (Windows.Win32.Graphics.GdiPlus.RectF* prect = &rect)
            {
                return GdipCreateMatrix3(prect, pdstplg, pmatrix);
            }
        }

        /// <inheritdoc cref="GdipCreateMatrix3I(Windows.Win32.Graphics.GdiPlus.Rect*, Windows.Win32.Graphics.GdiPlus.Point*, Windows.Win32.Graphics.GdiPlus.Matrix**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateMatrix3I(in Windows.Win32.Graphics.GdiPlus.Rect rect, in Windows.Win32.Graphics.GdiPlus.Point dstplg, ref Windows.Win32.Graphics.GdiPlus.Matrix* matrix)
        {
            // Integer counterpart of GdipCreateMatrix3: Rect and Point replace RectF and PointF,
            // and the pinning is otherwise the same.
            fixed (Windows.Win32.Graphics.GdiPlus.Matrix** pmatrix = &matrix)
            fixed (Windows.Win32.Graphics.GdiPlus.Point* pdstplg = &dstplg)
            fixed (Windows.Win32.Graphics.GdiPlus.Rect* prect = &rect)
            {
                return GdipCreateMatrix3I(prect, pdstplg, pmatrix);
            }
        }

        /// <inheritdoc cref="GdipCreateMetafileFromEmf(Windows.Win32.Graphics.Gdi.HENHMETAFILE, Windows.Win32.Foundation.BOOL, Windows.Win32.Graphics.GdiPlus.GpMetafile**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateMetafileFromEmf(global::Windows.Win32.Graphics.Gdi.HENHMETAFILE hEmf, global::Windows.Win32.Foundation.BOOL deleteEmf, ref Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile)
        {
            // hEmf and deleteEmf are values; the BOOL is forwarded untouched, so this method
            // behaves the same whichever value is passed.
            fixed (Windows.Win32.Graphics.GdiPlus.GpMetafile** pmetafile = &metafile)
            {
                return GdipCreateMetafileFromEmf(hEmf, deleteEmf, pmetafile);
            }
        }

        /// <inheritdoc cref="GdipCreateMetafileFromFile(Windows.Win32.Foundation.PCWSTR, Windows.Win32.Graphics.GdiPlus.GpMetafile**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateMetafileFromFile(string @file, ref Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile)
        {
            // @file escapes the name file, which C# treats as a contextual keyword; its characters
            // are pinned the same way name is in GdipCreateFontFamilyFromName.
            fixed (Windows.Win32.Graphics.GdiPlus.GpMetafile** pmetafile = &metafile)
            fixed (char* pfile = @file)
            {
                // The pinned char* is cast to PCWSTR; a null path gives a null pointer, and the
                // terminating null character kept after string data marks where the path ends.
                return GdipCreateMetafileFromFile((Windows.Win32.Foundation.PCWSTR)pfile, pmetafile);
            }
        }

        /// <inheritdoc cref="GdipCreateMetafileFromStream(Windows.Win32.System.Com.IStream*, Windows.Win32.Graphics.GdiPlus.GpMetafile**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateMetafileFromStream(Windows.Win32.System.Com.IStream* stream, ref Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile)
        {
            // stream is already a raw IStream* and is forwarded unchanged with no reference
            // counting done here, so only the output slot needs fixed and keeping the stream alive
            // through the call is up to the caller.
            fixed (Windows.Win32.Graphics.GdiPlus.GpMetafile** pmetafile = &metafile)
            {
                return GdipCreateMetafileFromStream(stream, pmetafile);
            }
        }

        /// <inheritdoc cref="GdipCreateMetafileFromWmf(Windows.Win32.Graphics.Gdi.HMETAFILE, Windows.Win32.Foundation.BOOL, Windows.Win32.Graphics.GdiPlus.WmfPlaceableFileHeader*, Windows.Win32.Graphics.GdiPlus.GpMetafile**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateMetafileFromWmf(global::Windows.Win32.Graphics.Gdi.HMETAFILE hWmf, global::Windows.Win32.Foundation.BOOL deleteWmf, in Windows.Win32.Graphics.GdiPlus.WmfPlaceableFileHeader wmfPlaceableFileHeader, ref Windows.Win32.Graphics.GdiPlus.GpMetafile* metafile)
        {
            // The placeable header is passed by in reference and pinned, so the callee reads the
            // caller's WmfPlaceableFileHeader where it lies.
            fixed (Windows.Win32.Graphics.GdiPlus.GpMetafile** pmetafile = &metafile)
            fixed (Windows.Win32.Graphics.GdiPlus.WmfPlaceableFileHeader* pwmfPlaceableFileHeader = &wmfPlaceableFileHeader)
            {
                return GdipCreateMetafileFromWmf(hWmf, deleteWmf, pwmfPlaceableFileHeader, pmetafile);
            }
        }

        /// <inheritdoc cref="GdipCreatePath(Windows.Win32.Graphics.GdiPlus.FillMode, Windows.Win32.Graphics.GdiPlus.GpPath**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreatePath(Windows.Win32.Graphics.GdiPlus.FillMode brushMode, ref Windows.Win32.Graphics.GdiPlus.GpPath* path)
        {
            // brushMode is the only input; the new path, if any, is written into the caller's
            // GpPath* variable.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPath** ppath = &path)
            {
                return GdipCreatePath(brushMode, ppath);
            }
        }

        /// <inheritdoc cref="GdipCreatePath2(Windows.Win32.Graphics.GdiPlus.PointF*, byte*, int, Windows.Win32.Graphics.GdiPlus.FillMode, Windows.Win32.Graphics.GdiPlus.GpPath**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreatePath2(in Windows.Win32.Graphics.GdiPlus.PointF param0, in byte param1, int param2, Windows.Win32.Graphics.GdiPlus.FillMode param3, ref Windows.Win32.Graphics.GdiPlus.GpPath* path)
        {
            // param0 and param1 each pin one element reference while the count param2 travels
            // separately, so a caller with arrays pts and types would pass pts[0] and types[0],
            // making each pointer the start of a run of param2 items.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPath** ppath = &path)
            fixed (byte* pparam1 = &param1)
            fixed (Windows.Win32.Graphics.GdiPlus.PointF* pparam0 = &param0)
            {
                // param3 is the FillMode; the numbered parameter names are kept as they stand.
                return GdipCreatePath2(pparam0, pparam1, param2, param3, ppath);
            }
        }

        /// <inheritdoc cref="GdipCreatePath2I(Windows.Win32.Graphics.GdiPlus.Point*, byte*, int, Windows.Win32.Graphics.GdiPlus.FillMode, Windows.Win32.Graphics.GdiPlus.GpPath**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreatePath2I(in Windows.Win32.Graphics.GdiPlus.Point param0, in byte param1, int param2, Windows.Win32.Graphics.GdiPlus.FillMode param3, ref Windows.Win32.Graphics.GdiPlus.GpPath* path)
        {
            // Integer version of GdipCreatePath2, taking Point instead of PointF; the byte
            // reference is pinned the same way.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPath** ppath = &path)
            fixed (byte* pparam1 = &param1)
            fixed (Windows.Win32.Graphics.GdiPlus.Point* pparam0 = &param0)
            {
                return GdipCreatePath2I(pparam0, pparam1, param2, param3, ppath);
            }
        }

        /// <inheritdoc cref="GdipCreatePathGradient(Windows.Win32.Graphics.GdiPlus.PointF*, int, Windows.Win32.Graphics.GdiPlus.WrapMode, Windows.Win32.Graphics.GdiPlus.GpPathGradient**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreatePathGradient(in Windows.Win32.Graphics.GdiPlus.PointF points, int count, Windows.Win32.Graphics.GdiPlus.WrapMode wrapMode, ref Windows.Win32.Graphics.GdiPlus.GpPathGradient* polyGradient)
        {
            // count is forwarded next to the address of points, so the reference should be the
            // first of count consecutive PointF values, such as the first element of an array.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPathGradient** ppolyGradient = &polyGradient)
            fixed (Windows.Win32.Graphics.GdiPlus.PointF* ppoints = &points)
            {
                return GdipCreatePathGradient(ppoints, count, wrapMode, ppolyGradient);
            }
        }

        /// <inheritdoc cref="GdipCreatePathGradientFromPath(Windows.Win32.Graphics.GdiPlus.GpPath*, Windows.Win32.Graphics.GdiPlus.GpPathGradient**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreatePathGradientFromPath(in Windows.Win32.Graphics.GdiPlus.GpPath path, ref Windows.Win32.Graphics.GdiPlus.GpPathGradient* polyGradient)
        {
            // The source path arrives here as an in reference, while GdipCreateRegionPath takes it
            // as ref; both end up as a plain GpPath*.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPathGradient** ppolyGradient = &polyGradient)
            fixed (Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
            {
                return GdipCreatePathGradientFromPath(ppath, ppolyGradient);
            }
        }

        /// <inheritdoc cref="GdipCreatePathGradientI(Windows.Win32.Graphics.GdiPlus.Point*, int, Windows.Win32.Graphics.GdiPlus.WrapMode, Windows.Win32.Graphics.GdiPlus.GpPathGradient**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreatePathGradientI(in Windows.Win32.Graphics.GdiPlus.Point points, int count, Windows.Win32.Graphics.GdiPlus.WrapMode wrapMode, ref Windows.Win32.Graphics.GdiPlus.GpPathGradient* polyGradient)
        {
            // Integer form of GdipCreatePathGradient: points is a Point reference, with count
            // passed beside it unchanged.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPathGradient** ppolyGradient = &polyGradient)
            fixed (Windows.Win32.Graphics.GdiPlus.Point* ppoints = &points)
            {
                return GdipCreatePathGradientI(ppoints, count, wrapMode, ppolyGradient);
            }
        }

        /// <inheritdoc cref="GdipCreatePathIter(Windows.Win32.Graphics.GdiPlus.GpPathIterator**, Windows.Win32.Graphics.GdiPlus.GpPath*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreatePathIter(ref Windows.Win32.Graphics.GdiPlus.GpPathIterator* iterator, ref Windows.Win32.Graphics.GdiPlus.GpPath path)
        {
            // The output slot is the first parameter and the path the second, and the fixed
            // clauses list them in reverse; any order pins the same memory for the whole block.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
            fixed (Windows.Win32.Graphics.GdiPlus.GpPathIterator** piterator = &iterator)
            {
                return GdipCreatePathIter(piterator, ppath);
            }
        }

        /// <inheritdoc cref="GdipCreatePen1(uint, float, Windows.Win32.Graphics.GdiPlus.Unit, Windows.Win32.Graphics.GdiPlus.GpPen**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreatePen1(uint color, float width, Windows.Win32.Graphics.GdiPlus.Unit unit, ref Windows.Win32.Graphics.GdiPlus.GpPen* pen)
        {
            // color, width and unit are all values; the new pen is stored through the pinned
            // address of the caller's GpPen* variable.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPen** ppen = &pen)
            {
                return GdipCreatePen1(color, width, unit, ppen);
            }
        }

        /// <inheritdoc cref="GdipCreatePen2(Windows.Win32.Graphics.GdiPlus.GpBrush*, float, Windows.Win32.Graphics.GdiPlus.Unit, Windows.Win32.Graphics.GdiPlus.GpPen**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreatePen2(ref Windows.Win32.Graphics.GdiPlus.GpBrush brush, float width, Windows.Win32.Graphics.GdiPlus.Unit unit, ref Windows.Win32.Graphics.GdiPlus.GpPen* pen)
        {
            // brush refers to an existing brush object, so a caller holding a GpBrush* b passes
            // ref *b, and taking the address of that reference hands b itself to the callee.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPen** ppen = &pen)
            fixed (Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
            {
                return GdipCreatePen2(pbrush, width, unit, ppen);
            }
        }

        /// <inheritdoc cref="GdipCreateRegion(Windows.Win32.Graphics.GdiPlus.GpRegion**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateRegion(ref Windows.Win32.Graphics.GdiPlus.GpRegion* region)
        {
            // Takes only the output slot, the caller's GpRegion* variable.
            fixed (Windows.Win32.Graphics.GdiPlus.GpRegion** pregion = &region)
            {
                return GdipCreateRegion(pregion);
            }
        }

        /// <inheritdoc cref="GdipCreateRegionHrgn(Windows.Win32.Graphics.Gdi.HRGN, Windows.Win32.Graphics.GdiPlus.GpRegion**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateRegionHrgn(Windows.Win32.Graphics.Gdi.HRGN hRgn, ref Windows.Win32.Graphics.GdiPlus.GpRegion* region)
        {
            // hRgn is a handle value forwarded unchanged next to the pinned output slot.
            fixed (Windows.Win32.Graphics.GdiPlus.GpRegion** pregion = &region)
            {
                return GdipCreateRegionHrgn(hRgn, pregion);
            }
        }

        /// <inheritdoc cref="GdipCreateRegionPath(Windows.Win32.Graphics.GdiPlus.GpPath*, Windows.Win32.Graphics.GdiPlus.GpRegion**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateRegionPath(ref Windows.Win32.Graphics.GdiPlus.GpPath path, ref Windows.Win32.Graphics.GdiPlus.GpRegion* region)
        {
            // The path reference and the output slot are pinned together, and both pointers stay
            // valid until the block ends.
            fixed (Windows.Win32.Graphics.GdiPlus.GpRegion** pregion = &region)
            fixed (Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
            {
                return GdipCreateRegionPath(ppath, pregion);
            }
        }

        /// <inheritdoc cref="GdipCreateRegionRect(Windows.Win32.Graphics.GdiPlus.RectF*, Windows.Win32.Graphics.GdiPlus.GpRegion**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateRegionRect(in Windows.Win32.Graphics.GdiPlus.RectF rect, ref Windows.Win32.Graphics.GdiPlus.GpRegion* region)
        {
            // A RectF built at the call site still works here: passing a value to an in parameter
            // creates a temporary that lives through the whole call, and that temporary is what
            // gets pinned.
            fixed (Windows.Win32.Graphics.GdiPlus.GpRegion** pregion = &region)
            fixed (Windows.Win32.Graphics.GdiPlus.RectF* prect = &rect)
            {
                return GdipCreateRegionRect(prect, pregion);
            }
        }

        /// <inheritdoc cref="GdipCreateRegionRgnData(byte*, int, Windows.Win32.Graphics.GdiPlus.GpRegion**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateRegionRgnData(in byte regionData, int size, ref Windows.Win32.Graphics.GdiPlus.GpRegion* region)
        {
            // regionData pins one byte reference and size travels beside it, so a caller with a
            // byte array data passes data[0] and data.Length; an empty array cannot be passed this
            // way, because data[0] throws before the call is made.
            fixed (Windows.Win32.Graphics.GdiPlus.GpRegion** pregion = &region)
            fixed (byte* pregionData = &regionData)
            {
                return GdipCreateRegionRgnData(pregionData, size, pregion);
            }
        }

        /// <inheritdoc cref="GdipCreateSolidFill(uint, Windows.Win32.Graphics.GdiPlus.GpSolidFill**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateSolidFill(uint color, ref Windows.Win32.Graphics.GdiPlus.GpSolidFill* brush)
        {
            // color is forwarded as a uint; the new brush lands in the caller's GpSolidFill*
            // variable.
            fixed (Windows.Win32.Graphics.GdiPlus.GpSolidFill** pbrush = &brush)
            {
                return GdipCreateSolidFill(color, pbrush);
            }
        }

        /// <inheritdoc cref="GdipCreateStringFormat(int, ushort, Windows.Win32.Graphics.GdiPlus.GpStringFormat**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateStringFormat(int formatAttributes, ushort language, ref Windows.Win32.Graphics.GdiPlus.GpStringFormat* format)
        {
            // formatAttributes and language are values passed through with their declared types,
            // int and ushort.
            fixed (Windows.Win32.Graphics.GdiPlus.GpStringFormat** pformat = &format)
            {
                return GdipCreateStringFormat(formatAttributes, language, pformat);
            }
        }

        /// <inheritdoc cref="GdipCreateTexture(Windows.Win32.Graphics.GdiPlus.GpImage*, Windows.Win32.Graphics.GdiPlus.WrapMode, Windows.Win32.Graphics.GdiPlus.GpTexture**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateTexture(ref Windows.Win32.Graphics.GdiPlus.GpImage image, Windows.Win32.Graphics.GdiPlus.WrapMode wrapmode, ref Windows.Win32.Graphics.GdiPlus.GpTexture* texture)
        {
            // image refers to an existing image object and is pinned for the call; wrapmode and
            // the output slot make up the remaining arguments.
            fixed (Windows.Win32.Graphics.GdiPlus.GpTexture** ptexture = &texture)
            fixed (Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
            {
                return GdipCreateTexture(pimage, wrapmode, ptexture);
            }
        }

        /// <inheritdoc cref="GdipCreateTexture2(Windows.Win32.Graphics.GdiPlus.GpImage*, Windows.Win32.Graphics.GdiPlus.WrapMode, float, float, float, float, Windows.Win32.Graphics.GdiPlus.GpTexture**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateTexture2(ref Windows.Win32.Graphics.GdiPlus.GpImage image, Windows.Win32.Graphics.GdiPlus.WrapMode wrapmode, float x, float y, float width, float height, ref Windows.Win32.Graphics.GdiPlus.GpTexture* texture)
        {
            // Adds a source rectangle, given as the four floats x, y, width and height, to
            // GdipCreateTexture's arguments; they are forwarded unconverted.
            fixed (Windows.Win32.Graphics.GdiPlus.GpTexture** ptexture = &texture)
            fixed (Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
            {
                return GdipCreateTexture2(pimage, wrapmode, x, y, width, height, ptexture);
            }
        }

        /// <inheritdoc cref="GdipCreateTextureIA(Windows.Win32.Graphics.GdiPlus.GpImage*, Windows.Win32.Graphics.GdiPlus.GpImageAttributes*, float, float, float, float, Windows.Win32.Graphics.GdiPlus.GpTexture**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipCreateTextureIA(ref Windows.Win32.Graphics.GdiPlus.GpImage image, in Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageAttributes, float x, float y, float width, float height, ref Windows.Win32.Graphics.GdiPlus.GpTexture* texture)
        {
            // Three pins: the output texture slot, the image attributes reference and the image
            // reference.
            fixed (Windows.Win32.Graphics.GdiPlus.GpTexture** ptexture = &texture)
            fixed (Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageAttributes = &imageAttributes)
            fixed (Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
            {
                return GdipCreateTextureIA(pimage, pimageAttributes, x, y, width, height, ptexture);
            }
        }

        /// <inheritdoc cref="GdipDeleteBrush(Windows.Win32.Graphics.GdiPlus.GpBrush*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeleteBrush(ref Windows.Win32.Graphics.GdiPlus.GpBrush brush)
        {
            // Delete methods take ref T, not ref T*, so a caller holding a GpBrush* p passes ref
            // *p; taking the address of that reference yields p again, and pinning memory the
            // garbage collector does not manage has no effect.
            fixed (Windows.Win32.Graphics.GdiPlus.GpBrush* pbrush = &brush)
            {
                // The Status is handed back unchecked, and p itself cannot be changed by this
                // method, so clearing it afterwards is up to the caller.
                return GdipDeleteBrush(pbrush);
            }
        }

        /// <inheritdoc cref="GdipDeleteCachedBitmap(Windows.Win32.Graphics.GdiPlus.GpCachedBitmap*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeleteCachedBitmap(ref Windows.Win32.Graphics.GdiPlus.GpCachedBitmap cachedBitmap)
        {
            // Same ref-to-object pattern as GdipDeleteBrush, applied to a cached bitmap.
            fixed (Windows.Win32.Graphics.GdiPlus.GpCachedBitmap* pcachedBitmap = &cachedBitmap)
            {
                return GdipDeleteCachedBitmap(pcachedBitmap);
            }
        }

        /// <inheritdoc cref="GdipDeleteCustomLineCap(Windows.Win32.Graphics.GdiPlus.GpCustomLineCap*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeleteCustomLineCap(ref Windows.Win32.Graphics.GdiPlus.GpCustomLineCap customCap)
        {
            // customCap is pinned and its address forwarded; nothing else is passed.
            fixed (Windows.Win32.Graphics.GdiPlus.GpCustomLineCap* pcustomCap = &customCap)
            {
                return GdipDeleteCustomLineCap(pcustomCap);
            }
        }

        /// <inheritdoc cref="GdipDeleteEffect(Windows.Win32.Graphics.GdiPlus.CGpEffect*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeleteEffect(ref Windows.Win32.Graphics.GdiPlus.CGpEffect effect)
        {
            // A caller holding the CGpEffect* e that GdipCreateEffect wrote passes ref *e here.
            fixed (Windows.Win32.Graphics.GdiPlus.CGpEffect* peffect = &effect)
            {
                return GdipDeleteEffect(peffect);
            }
        }

        /// <inheritdoc cref="GdipDeleteFont(Windows.Win32.Graphics.GdiPlus.GpFont*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeleteFont(ref Windows.Win32.Graphics.GdiPlus.GpFont font)
        {
            // Pins the font reference for the duration of the call only.
            fixed (Windows.Win32.Graphics.GdiPlus.GpFont* pfont = &font)
            {
                return GdipDeleteFont(pfont);
            }
        }

        /// <inheritdoc cref="GdipDeleteFontFamily(Windows.Win32.Graphics.GdiPlus.GpFontFamily*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeleteFontFamily(ref Windows.Win32.Graphics.GdiPlus.GpFontFamily fontFamily)
        {
            // fontFamily reaches the callee as GpFontFamily*, the same type GdipCreateFont takes
            // as its input.
            fixed (Windows.Win32.Graphics.GdiPlus.GpFontFamily* pfontFamily = &fontFamily)
            {
                return GdipDeleteFontFamily(pfontFamily);
            }
        }

        /// <inheritdoc cref="GdipDeleteGraphics(Windows.Win32.Graphics.GdiPlus.GpGraphics*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeleteGraphics(ref Windows.Win32.Graphics.GdiPlus.GpGraphics graphics)
        {
            // A GpGraphics* g filled in by GdipCreateFromHDC, GdipCreateFromHDC2 or
            // GdipCreateFromHWND is passed here as ref *g.
            fixed (Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipDeleteGraphics(pgraphics);
            }
        }

        /// <inheritdoc cref="GdipDeleteMatrix(Windows.Win32.Graphics.GdiPlus.Matrix*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeleteMatrix(ref Windows.Win32.Graphics.GdiPlus.Matrix matrix)
        {
            // The type here is named Matrix, not GpMatrix; its reference is pinned like the
            // others.
            fixed (Windows.Win32.Graphics.GdiPlus.Matrix* pmatrix = &matrix)
            {
                return GdipDeleteMatrix(pmatrix);
            }
        }

        /// <inheritdoc cref="GdipDeletePath(Windows.Win32.Graphics.GdiPlus.GpPath*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeletePath(ref Windows.Win32.Graphics.GdiPlus.GpPath path)
        {
            // Takes the path by ref, as GdipCreateRegionPath and GdipCreatePathIter do.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPath* ppath = &path)
            {
                return GdipDeletePath(ppath);
            }
        }

        /// <inheritdoc cref="GdipDeletePathIter(Windows.Win32.Graphics.GdiPlus.GpPathIterator*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeletePathIter(ref Windows.Win32.Graphics.GdiPlus.GpPathIterator iterator)
        {
            // iterator refers to the iterator object itself, not to the variable holding its
            // pointer as in GdipCreatePathIter's first argument.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPathIterator* piterator = &iterator)
            {
                return GdipDeletePathIter(piterator);
            }
        }

        /// <inheritdoc cref="GdipDeletePen(Windows.Win32.Graphics.GdiPlus.GpPen*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeletePen(ref Windows.Win32.Graphics.GdiPlus.GpPen pen)
        {
            // Pins the pen reference and forwards its address.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            {
                return GdipDeletePen(ppen);
            }
        }

        /// <inheritdoc cref="GdipDeletePrivateFontCollection(Windows.Win32.Graphics.GdiPlus.GpFontCollection**)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeletePrivateFontCollection(ref Windows.Win32.Graphics.GdiPlus.GpFontCollection* fontCollection)
        {
            // Unlike the other Delete methods, this one takes ref GpFontCollection*, so the callee
            // receives the address of the caller's pointer variable and can write back through it.
            fixed (Windows.Win32.Graphics.GdiPlus.GpFontCollection** pfontCollection = &fontCollection)
            {
                return GdipDeletePrivateFontCollection(pfontCollection);
            }
        }

        /// <inheritdoc cref="GdipDeleteRegion(Windows.Win32.Graphics.GdiPlus.GpRegion*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeleteRegion(ref Windows.Win32.Graphics.GdiPlus.GpRegion region)
        {
            // region's address is forwarded as a GpRegion*.
            fixed (Windows.Win32.Graphics.GdiPlus.GpRegion* pregion = &region)
            {
                return GdipDeleteRegion(pregion);
            }
        }

        /// <inheritdoc cref="GdipDeleteStringFormat(Windows.Win32.Graphics.GdiPlus.GpStringFormat*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDeleteStringFormat(ref Windows.Win32.Graphics.GdiPlus.GpStringFormat format)
        {
            // format's address is forwarded as a GpStringFormat*.
            fixed (Windows.Win32.Graphics.GdiPlus.GpStringFormat* pformat = &format)
            {
                return GdipDeleteStringFormat(pformat);
            }
        }

        /// <inheritdoc cref="GdipDisposeImage(Windows.Win32.Graphics.GdiPlus.GpImage*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDisposeImage(ref Windows.Win32.Graphics.GdiPlus.GpImage image)
        {
            // Image objects go through this method named Dispose rather than Delete; the pinning
            // follows the same ref-to-object pattern.
            fixed (Windows.Win32.Graphics.GdiPlus.GpImage* pimage = &image)
            {
                return GdipDisposeImage(pimage);
            }
        }

        /// <inheritdoc cref="GdipDisposeImageAttributes(Windows.Win32.Graphics.GdiPlus.GpImageAttributes*)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDisposeImageAttributes(ref Windows.Win32.Graphics.GdiPlus.GpImageAttributes imageattr)
        {
            // imageattr is pinned and its address forwarded, matching what
            // GdipCreateImageAttributes wrote into the caller's variable when it is passed as ref
            // *p.
            fixed (Windows.Win32.Graphics.GdiPlus.GpImageAttributes* pimageattr = &imageattr)
            {
                return GdipDisposeImageAttributes(pimageattr);
            }
        }

        /// <inheritdoc cref="GdipDrawArc(Windows.Win32.Graphics.GdiPlus.GpGraphics*, Windows.Win32.Graphics.GdiPlus.GpPen*, float, float, float, float, float, float)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDrawArc(ref Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref Windows.Win32.Graphics.GdiPlus.GpPen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            // Both the graphics and pen references are pinned; the four rectangle floats and the
            // two angles are forwarded unchanged.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            fixed (Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                // startAngle and sweepAngle are passed exactly as given, with no unit conversion
                // here.
                return GdipDrawArc(pgraphics, ppen, x, y, width, height, startAngle, sweepAngle);
            }
        }

        /// <inheritdoc cref="GdipDrawBezier(Windows.Win32.Graphics.GdiPlus.GpGraphics*, Windows.Win32.Graphics.GdiPlus.GpPen*, float, float, float, float, float, float, float, float)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDrawBezier(ref Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref Windows.Win32.Graphics.GdiPlus.GpPen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            // The eight coordinates form four points, x1,y1 through x4,y4, passed as separate
            // floats in that order.
            fixed (Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            fixed (Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                return GdipDrawBezier(pgraphics, ppen, x1, y1, x2, y2, x3, y3, x4, y4);
            }
        }

        /// <inheritdoc cref="GdipDrawBeziers(Windows.Win32.Graphics.GdiPlus.GpGraphics*, Windows.Win32.Graphics.GdiPlus.GpPen*, Windows.Win32.Graphics.GdiPlus.PointF*, int)"/>
        internal static unsafe Windows.Win32.Graphics.GdiPlus.Status GdipDrawBeziers(ref Windows.Win32.Graphics.GdiPlus.GpGraphics graphics, ref Windows.Win32.Graphics.GdiPlus.GpPen pen, in Windows.Win32.Graphics.GdiPlus.PointF points, int count)
        {
            // points pins a single PointF reference while count travels beside it; with an array
            // pts a caller passes pts[0] and pts.Length, and an empty array cannot be used because
            // pts[0] throws before the call.
            fixed (Windows.Win32.Graphics.GdiPlus.PointF* ppoints = &points)
            fixed (Windows.Win32.Graphics.GdiPlus.GpPen* ppen = &pen)
            fixed (Windows.Win32.Graphics.GdiPlus.GpGraphics* pgraphics = &graphics)
            {
                // The graphics, pen and point pointers stay pinned only while this call runs, so
                // the garbage collector cannot move the referenced memory while the callee uses
                // it.
                return GdipDrawBeziers(pgraphics, ppen, ppoints, count);
            }
        }
    }
}
