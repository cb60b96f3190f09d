using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.System.Com;
using Windows.Win32.System.Variant;

namespace Windows.Win32.System.Ole
{
    [Guid("7BF80980-BF32-101A-8BBB-00AA00300CAB")]
    [SupportedOSPlatform("windows5.0")]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal unsafe partial struct IPicture : IVTable<IPicture, IPicture.Vtbl>, IVTable, IComIID
    {
        private void** lpVtbl;

        internal HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            fixed (void** pppvObject = &ppvObject)
            {
                fixed (global::System.Guid* __riid = &riid)
                {
                    return QueryInterface(__riid, pppvObject);
                }
            }
        }

        internal HRESULT get_Handle(out OLE_HANDLE pHandle)
        {
            fixed (OLE_HANDLE* pHandlePtr = &pHandle)
            {
                return get_Handle(pHandlePtr);
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT get_Handle(IPicture* pThis, OLE_HANDLE* pHandle)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.get_Handle(
                    pHandle);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT get_hPal(out OLE_HANDLE phPal)
        {
            fixed (OLE_HANDLE* phPalPtr = &phPal)
            {
                return get_hPal(phPalPtr);
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT get_hPal(IPicture* pThis, OLE_HANDLE* phPal)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.get_hPal(
                    phPal);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT get_Type(out PICTYPE pType)
        {
            fixed (PICTYPE* pTypePtr = &pType)
            {
                return get_Type(pTypePtr);
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT get_Type(IPicture* pThis, PICTYPE* pType)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.get_Type(
                    pType);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT get_Width(out int pWidth)
        {
            fixed (int* pWidthPtr = &pWidth)
            {
                return get_Width(pWidthPtr);
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT get_Width(IPicture* pThis, int* pWidth)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.get_Width(
                    pWidth);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT get_Height(out int pHeight)
        {
            fixed (int* pHeightPtr = &pHeight)
            {
                return get_Height(pHeightPtr);
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT get_Height(IPicture* pThis, int* pHeight)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.get_Height(
                    pHeight);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT Render(HDC hDC, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, in RECT pRcWBounds)
        {
            fixed (RECT* pRcWBoundsPtr = &pRcWBounds)
            {
                return Render(hDC, x, y, cx, cy, xSrc, ySrc, cxSrc, cySrc, pRcWBoundsPtr);
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT Render(IPicture* pThis, HDC hDC, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, RECT* pRcWBounds)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.Render(
                    hDC,
                    x,
                    y,
                    cx,
                    cy,
                    xSrc,
                    ySrc,
                    cxSrc,
                    cySrc,
                    pRcWBounds);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT set_hPal(IPicture* pThis, OLE_HANDLE hPal)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.set_hPal(
                    hPal);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT get_CurDC(out HDC phDC)
        {
            fixed (HDC* phDCPtr = &phDC)
            {
                return get_CurDC(phDCPtr);
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT get_CurDC(IPicture* pThis, HDC* phDC)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.get_CurDC(
                    phDC);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT SelectPicture(HDC hDCIn, out HDC phDCOut, out OLE_HANDLE phBmpOut)
        {
            fixed (HDC* phDCOutPtr = &phDCOut)
            {
                fixed (OLE_HANDLE* phBmpOutPtr = &phBmpOut)
                {
                    return SelectPicture(hDCIn, phDCOutPtr, phBmpOutPtr);
                }
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT SelectPicture(IPicture* pThis, HDC hDCIn, HDC* phDCOut, OLE_HANDLE* phBmpOut)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.SelectPicture(
                    hDCIn,
                    phDCOut,
                    phBmpOut);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT get_KeepOriginalFormat(out BOOL pKeep)
        {
            fixed (BOOL* pKeepPtr = &pKeep)
            {
                return get_KeepOriginalFormat(pKeepPtr);
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT get_KeepOriginalFormat(IPicture* pThis, BOOL* pKeep)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.get_KeepOriginalFormat(
                    pKeep);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT put_KeepOriginalFormat(IPicture* pThis, BOOL keep)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.put_KeepOriginalFormat(
                    keep);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT PictureChanged(IPicture* pThis)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.PictureChanged();
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT SaveAsFile(IStream* pStream, BOOL fSaveMemCopy, out int pCbSize)
        {
            fixed (int* pCbSizePtr = &pCbSize)
            {
                return SaveAsFile(pStream, fSaveMemCopy, pCbSizePtr);
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT SaveAsFile(IPicture* pThis, IStream* pStream, BOOL fSaveMemCopy, int* pCbSize)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.SaveAsFile(
                    pStream,
                    fSaveMemCopy,
                    pCbSize);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT get_Attributes(out uint pDwAttr)
        {
            fixed (uint* pDwAttrPtr = &pDwAttr)
            {
                return get_Attributes(pDwAttrPtr);
            }
        }

        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static HRESULT get_Attributes(IPicture* pThis, uint* pDwAttr)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IPicture, global::Windows.Win32.System.Ole.IPicture.Interface>(
                    pThis,
                    out global::Windows.Win32.System.Ole.IPicture.Interface invoker);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return invoker.get_Attributes(
                    pDwAttr);
            }
            catch (global::System.Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
        {
            global::System.Guid iid = typeof(T).GUID;
            HRESULT __hr = QueryInterface(in iid, out void* __unsafe_ppv);
            if (__hr.Succeeded)
            {
                ppv = (T*)__unsafe_ppv;
            }
            else
            {
                ppv = default;
            }

            return __hr;
        }

        internal static readonly global::System.Guid IID_Guid = new global::System.Guid(0x7BF80980u, (ushort)0xBF32, (ushort)0x101A, 0x8B, 0xBB, 0x00, 0xAA, 0x00, 0x30, 0x0C, 0xAB);

        [ComImport]
        [Guid("7BF80980-BF32-101A-8BBB-00AA00300CAB")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [SupportedOSPlatform("windows5.0")]
        internal interface Interface
        {
            [PreserveSig]
            unsafe HRESULT get_Handle(OLE_HANDLE* pHandle);

            [PreserveSig]
            unsafe HRESULT get_hPal(OLE_HANDLE* phPal);

            [PreserveSig]
            unsafe HRESULT get_Type(PICTYPE* pType);

            [PreserveSig]
            unsafe HRESULT get_Width(int* pWidth);

            [PreserveSig]
            unsafe HRESULT get_Height(int* pHeight);

            [PreserveSig]
            unsafe HRESULT Render(HDC hDC, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, RECT* pRcWBounds);

            [PreserveSig]
            HRESULT set_hPal(OLE_HANDLE hPal);

            [PreserveSig]
            unsafe HRESULT get_CurDC(HDC* phDC);

            [PreserveSig]
            unsafe HRESULT SelectPicture(HDC hDCIn, HDC* phDCOut, OLE_HANDLE* phBmpOut);

            [PreserveSig]
            unsafe HRESULT get_KeepOriginalFormat(BOOL* pKeep);

            [PreserveSig]
            HRESULT put_KeepOriginalFormat(BOOL keep);

            [PreserveSig]
            HRESULT PictureChanged();

            [PreserveSig]
            unsafe HRESULT SaveAsFile(IStream* pStream, BOOL fSaveMemCopy, int* pCbSize);

            [PreserveSig]
            unsafe HRESULT get_Attributes(uint* pDwAttr);
        }

        internal struct Vtbl
        {
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, global::System.Guid*, void**, HRESULT> QueryInterface_1;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, uint> AddRef_2;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, uint> Release_3;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, OLE_HANDLE*, HRESULT> get_Handle_4;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, OLE_HANDLE*, HRESULT> get_hPal_5;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, PICTYPE*, HRESULT> get_Type_6;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, int*, HRESULT> get_Width_7;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, int*, HRESULT> get_Height_8;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, HDC, int, int, int, int, int, int, int, int, RECT*, HRESULT> Render_9;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, OLE_HANDLE, HRESULT> set_hPal_10;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, HDC*, HRESULT> get_CurDC_11;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, HDC, HDC*, OLE_HANDLE*, HRESULT> SelectPicture_12;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, BOOL*, HRESULT> get_KeepOriginalFormat_13;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, BOOL, HRESULT> put_KeepOriginalFormat_14;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, HRESULT> PictureChanged_15;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, IStream*, BOOL, int*, HRESULT> SaveAsFile_16;
            internal unsafe delegate* unmanaged[Stdcall]<IPicture*, uint*, HRESULT> get_Attributes_17;
        }
    }

    [Guid("7bf80981-bf32-101a-8bbb-00aa00300cab")]
    [SupportedOSPlatform("windows5.0")]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal unsafe partial struct IPictureDisp : IVTable<IPictureDisp, IPictureDisp.Vtbl>, IVTable, IComIID
    {
        private void** lpVtbl;

        internal HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            fixed (void** pppvObject = &ppvObject)
            {
                fixed (global::System.Guid* __riid = &riid)
                {
                    return QueryInterface(__riid, pppvObject);
                }
            }
        }

        internal HRESULT GetTypeInfoCount(out uint pctinfo)
        {
            fixed (uint* pctinfoPtr = &pctinfo)
            {
                return GetTypeInfoCount(pctinfoPtr);
            }
        }

        internal HRESULT GetIDsOfNames(in global::System.Guid riid, global::System.ReadOnlySpan<PWSTR> rgszNames, uint lcid, Span<int> rgDispId)
        {
            fixed (int* rgDispIdPtr = &rgDispId.GetPinnableReference())
            {
                fixed (PWSTR* rgszNamesPtr = &rgszNames.GetPinnableReference())
                {
                    fixed (global::System.Guid* __riid = &riid)
                    {
                        if (rgszNames.Length != rgDispId.Length)
                        {
                            throw new global::System.ArgumentException();
                        }

                        return GetIDsOfNames(__riid, rgszNamesPtr, (uint)rgDispId.Length, lcid, rgDispIdPtr);
                    }
                }
            }
        }

        internal HRESULT Invoke(int dispIdMember, in global::System.Guid riid, uint lcid, DISPATCH_FLAGS wFlags, in DISPPARAMS pDispParams, VARIANT* pVarResult, EXCEPINFO* pExcepInfo, uint* puArgErr)
        {
            fixed (DISPPARAMS* pDispParamsPtr = &pDispParams)
            {
                fixed (global::System.Guid* __riid = &riid)
                {
                    return Invoke(dispIdMember, __riid, lcid, wFlags, pDispParamsPtr, pVarResult, pExcepInfo, puArgErr);
                }
            }
        }

        internal HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
        {
            global::System.Guid iid = typeof(T).GUID;
            HRESULT __hr = QueryInterface(in iid, out void* __unsafe_ppv);
            if (__hr.Succeeded)
            {
                ppv = (T*)__unsafe_ppv;
            }
            else
            {
                ppv = default;
            }

            return __hr;
        }

        public static void PopulateVTable(IPictureDisp.Vtbl* vtable)
        {
        }

        internal static readonly global::System.Guid IID_Guid = new global::System.Guid(0x7BF80981u, (ushort)0xBF32, (ushort)0x101A, 0x8B, 0xBB, 0x00, 0xAA, 0x00, 0x30, 0x0C, 0xAB);

        internal struct Vtbl
        {
            internal unsafe delegate* unmanaged[Stdcall]<IPictureDisp*, global::System.Guid*, void**, HRESULT> QueryInterface_1;
            internal unsafe delegate* unmanaged[Stdcall]<IPictureDisp*, uint> AddRef_2;
            internal unsafe delegate* unmanaged[Stdcall]<IPictureDisp*, uint> Release_3;
            internal unsafe delegate* unmanaged[Stdcall]<IPictureDisp*, uint*, HRESULT> GetTypeInfoCount_4;
            internal unsafe delegate* unmanaged[Stdcall]<IPictureDisp*, uint, uint, ITypeInfo**, HRESULT> GetTypeInfo_5;
            internal unsafe delegate* unmanaged[Stdcall]<IPictureDisp*, global::System.Guid*, PWSTR*, uint, uint, int*, HRESULT> GetIDsOfNames_6;
            internal unsafe delegate* unmanaged[Stdcall]<IPictureDisp*, int, global::System.Guid*, uint, DISPATCH_FLAGS, DISPPARAMS*, VARIANT*, EXCEPINFO*, uint*, HRESULT> Invoke_7;
        }
    }
}
