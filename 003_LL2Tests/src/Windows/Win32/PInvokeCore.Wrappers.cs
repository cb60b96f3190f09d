/*
 * Wraps native Win32, GDI, GDI+, OLE and COM entry points for managed callers, using two patterns.
 * Error-preserving wrappers clear the thread's system error to 0, call the matching *Native
 * function, then copy whatever error that call left into the runtime's last P/Invoke error slot,
 * so Marshal.GetLastPInvokeError reports it. Convenience overloads take managed shapes (in, out,
 * ref, Span, string), pin them with fixed, and pass the pointers on to the pointer overload of the
 * same name. Because of that chaining, a pinned overload such as GetClientRect(out RECT) still
 * gets error preservation when its pointer target is one of the wrappers here.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.Graphics.GdiPlus;
using Windows.Win32.UI.WindowsAndMessaging;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.System.Ole;
using Windows.Win32.System.Variant;
using Windows.Win32.System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Windows.Win32
{
    static partial class PInvokeCore
    {
        [SupportedOSPlatform("windows5.0")]
        internal static int GetWindowText(HWND hWnd, PWSTR lpString, int nMaxCount)
        {
            // The error is cleared first so a stale code from an earlier call can't be mistaken
            // for this call's result. It is copied straight after the native call, before other
            // interop work can overwrite the thread's system error.
            Marshal.SetLastSystemError(0);
            // Returns the number of characters copied, not counting the terminator. A result of 0
            // can mean either an empty title or a failure, and the cleared error lets callers tell
            // these apart.
            int result = GetWindowTextNative(hWnd, lpString, nMaxCount);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL GetClientRect(HWND hWnd, RECT* lpRect)
        {
            Marshal.SetLastSystemError(0);
            BOOL result = GetClientRectNative(hWnd, lpRect);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe int MapWindowPoints(HWND hWndFrom, HWND hWndTo, global::System.Span<global::System.Drawing.Point> lpPoints)
        {
            // For an empty span, GetPinnableReference yields a null reference, so the pointer is
            // null and the count passed on is 0. A span's Length is never negative, so the uint
            // cast can't wrap.
            fixed (global::System.Drawing.Point* pLpPoints = &lpPoints.GetPinnableReference())
            {
                // In Win32, the return packs the horizontal offset in its low word and the
                // vertical offset in its high word. A 0 result can be a valid zero offset, which
                // makes the error code the only failure signal.
                return MapWindowPoints(hWndFrom, hWndTo, pLpPoints, (uint)lpPoints.Length);
            }
        }

        [SupportedOSPlatform("windows5.0")]
        internal static BOOL DestroyIcon(HICON hIcon)
        {
            Marshal.SetLastSystemError(0);
            BOOL result = DestroyIconNative(hIcon);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static BOOL DrawIconEx(HDC hdc, int xLeft, int yTop, HICON hIcon, int cxWidth, int cyWidth, uint istepIfAniCur, HBRUSH hbrFlickerFreeDraw, DI_FLAGS diFlags)
        {
            Marshal.SetLastSystemError(0);
            BOOL result = DrawIconExNative(hdc, xLeft, yTop, hIcon, cxWidth, cyWidth, istepIfAniCur, hbrFlickerFreeDraw, diFlags);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL EnumWindows(delegate* unmanaged[Stdcall]<HWND, LPARAM, BOOL> lpEnumFunc, LPARAM lParam)
        {
            Marshal.SetLastSystemError(0);
            BOOL result = EnumWindowsNative(lpEnumFunc, lParam);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL EndPaint(HWND hWnd, in PAINTSTRUCT lpPaint)
        {
            // EndPaint must receive the same PAINTSTRUCT that BeginPaint filled for this window.
            // Pinning it through in avoids copying the structure.
            fixed (PAINTSTRUCT* pLpPaint = &lpPaint)
            {
                return EndPaint(hWnd, pLpPaint);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static HICON LoadIcon(HINSTANCE hInstance, PCWSTR lpIconName)
        {
            Marshal.SetLastSystemError(0);
            HICON result = LoadIconNative(hInstance, lpIconName);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe HICON LoadIcon(HINSTANCE hInstance, string lpIconName)
        {
            // Pinning a string gives a pointer to its first character, and .NET strings are
            // null-terminated, so the pointer is a valid PCWSTR. A null string pins to a null
            // pointer.
            fixed (char* pLpIconName = lpIconName)
            {
                return LoadIcon(hInstance, (PCWSTR)pLpIconName);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe int WideCharToMultiByte(uint CodePage, uint dwFlags, PCWSTR lpWideCharStr, int cchWideChar, PSTR lpMultiByteStr, int cbMultiByte, PCSTR lpDefaultChar, [Optional] BOOL* lpUsedDefaultChar)
        {
            // lpUsedDefaultChar may be null. In Win32, passing cbMultiByte as 0 makes the call
            // return the required byte count without writing, and a return of 0 signals failure,
            // with the reason left in the preserved error.
            Marshal.SetLastSystemError(0);
            int result = WideCharToMultiByteNative(CodePage, dwFlags, lpWideCharStr, cchWideChar, lpMultiByteStr, cbMultiByte, lpDefaultChar, lpUsedDefaultChar);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static HANDLE CopyImage(HANDLE h, GDI_IMAGE_TYPE type, int cx, int cy, IMAGE_FLAGS flags)
        {
            Marshal.SetLastSystemError(0);
            HANDLE result = CopyImageNative(h, type, cx, cy, flags);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL GetWindowRect(HWND hWnd, RECT* lpRect)
        {
            Marshal.SetLastSystemError(0);
            BOOL result = GetWindowRectNative(hWnd, lpRect);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static uint RegisterClipboardFormat(PCWSTR lpszFormat)
        {
            Marshal.SetLastSystemError(0);
            uint result = RegisterClipboardFormatNative(lpszFormat);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe uint RegisterClipboardFormat(string lpszFormat)
        {
            // Same pinning as LoadIcon(string): the string's null-terminated buffer is passed on
            // as a PCWSTR.
            fixed (char* pLpszFormat = lpszFormat)
            {
                return RegisterClipboardFormat((PCWSTR)pLpszFormat);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL GetIconInfo(HICON hIcon, ICONINFO* piconinfo)
        {
            Marshal.SetLastSystemError(0);
            BOOL result = GetIconInfoNative(hIcon, piconinfo);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL GetClientRect(HWND hWnd, out RECT lpRect)
        {
            // The native call writes straight into the caller's RECT through the pinned address.
            // On FALSE, the structure holds whatever the call left there.
            fixed (RECT* pLpRect = &lpRect)
            {
                return GetClientRect(hWnd, pLpRect);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe HDC BeginPaint(HWND hWnd, out PAINTSTRUCT lpPaint)
        {
            fixed (PAINTSTRUCT* pLpPaint = &lpPaint)
            {
                // The returned HDC is only valid until EndPaint is called with the same
                // PAINTSTRUCT. The two calls must be paired, in that order.
                return BeginPaint(hWnd, pLpPaint);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL GetIconInfo(HICON hIcon, out ICONINFO piconinfo)
        {
            // ICONINFO receives bitmap handles that the caller then owns and must delete.
            fixed (ICONINFO* pPiconinfo = &piconinfo)
            {
                return GetIconInfo(hIcon, pPiconinfo);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL GetWindowRect(HWND hWnd, out RECT lpRect)
        {
            fixed (RECT* pLpRect = &lpRect)
            {
                return GetWindowRect(hWnd, pLpRect);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL PeekMessage(out MSG lpMsg, HWND hWnd, uint wMsgFilterMin, uint wMsgFilterMax, PEEK_MESSAGE_REMOVE_TYPE wRemoveMsg)
        {
            fixed (MSG* pLpMsg = &lpMsg)
            {
                // Returns nonzero only when a message was retrieved. With PM_REMOVE, that message
                // is also taken off the queue.
                return PeekMessage(pLpMsg, hWnd, wMsgFilterMin, wMsgFilterMax, wRemoveMsg);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static BOOL PostMessage(HWND hWnd, uint Msg, WPARAM wParam, LPARAM lParam)
        {
            Marshal.SetLastSystemError(0);
            // PostMessage returns as soon as the message is queued, without waiting for it to be
            // handled. FALSE, together with the preserved error, reports a failed post.
            BOOL result = PostMessageNative(hWnd, Msg, wParam, lParam);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static int GetWindowTextLength(HWND hWnd)
        {
            Marshal.SetLastSystemError(0);
            // Like GetWindowText, a 0 result is ambiguous, and the cleared error separates "no
            // text" from failure.
            int result = GetWindowTextLengthNative(hWnd);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static int GetClipboardFormatName(uint format, PWSTR lpszFormatName, int cchMaxCount)
        {
            Marshal.SetLastSystemError(0);
            int result = GetClipboardFormatNameNative(format, lpszFormatName, cchMaxCount);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }


        [SupportedOSPlatform("windows5.0")]
        internal static unsafe HMONITOR MonitorFromRect(in RECT lprc, MONITOR_FROM_FLAGS dwFlags)
        {
            // The rectangle is pinned, not copied. dwFlags decides what is returned when the
            // rectangle touches no monitor, either a null handle or the nearest or primary
            // monitor.
            fixed (RECT* pLprc = &lprc)
            {
                return MonitorFromRect(pLprc, dwFlags);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL GetMonitorInfo(HMONITOR hMonitor, ref MONITORINFO lpmi)
        {
            // ref is used because the native call both reads and writes the structure. The caller
            // must set cbSize before calling so the call knows which structure size to fill.
            fixed (MONITORINFO* pLpmi = &lpmi)
            {
                return GetMonitorInfo(hMonitor, pLpmi);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static BOOL DestroyCursor(HCURSOR hCursor)
        {
            Marshal.SetLastSystemError(0);
            BOOL result = DestroyCursorNative(hCursor);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static int SetBkMode(HDC hdc, BACKGROUND_MODE mode)
        {
            // This wrapper does not preserve the error. The enum is cast to int because the native
            // signature takes a plain int. In Win32, the result is the previous background mode,
            // or 0 on failure.
            return SetBkModeNative(hdc, (int)mode);
        }

        [SupportedOSPlatform("windows5.1.2600")]
        internal static uint GetGuiResources(HANDLE hProcess, GET_GUI_RESOURCES_FLAGS uiFlags)
        {
            Marshal.SetLastSystemError(0);
            // uiFlags chooses between GDI and USER object counts. A 0 result with a nonzero
            // preserved error marks failure.
            uint result = GetGuiResourcesNative(hProcess, uiFlags);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static BOOL CloseHandle(HANDLE hObject)
        {
            Marshal.SetLastSystemError(0);
            // The handle must not be used after a TRUE result, and closing it twice is an error.
            BOOL result = CloseHandleNative(hObject);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.1.2600")]
        internal static HGLOBAL GlobalFree(HGLOBAL hMem)
        {
            Marshal.SetLastSystemError(0);
            // In Win32 the result is inverted: a null handle means success, and on failure the
            // original handle comes back unchanged, with the error preserved.
            HGLOBAL result = GlobalFreeNative(hMem);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.1.2600")]
        internal static HGLOBAL GlobalAlloc(System.Memory.GLOBAL_ALLOC_FLAGS uFlags, nuint dwBytes)
        {
            Marshal.SetLastSystemError(0);
            // A null handle signals failure. With moveable flags, the memory must be reached
            // through GlobalLock.
            HGLOBAL result = GlobalAllocNative(uFlags, dwBytes);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.1.2600")]
        internal static unsafe void* GlobalLock(HGLOBAL hMem)
        {
            Marshal.SetLastSystemError(0);
            // The pointer stays valid only until the matching GlobalUnlock. Locks on moveable
            // memory are counted, so each GlobalLock needs its own unlock.
            void* result = GlobalLockNative(hMem);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.1.2600")]
        internal static HGLOBAL GlobalReAlloc(HGLOBAL hMem, nuint dwBytes, uint uFlags)
        {
            Marshal.SetLastSystemError(0);
            // On failure this returns null while the original handle stays valid. Callers must
            // therefore not overwrite their only copy of hMem with the result before checking it.
            HGLOBAL result = GlobalReAllocNative(hMem, dwBytes, uFlags);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.1.2600")]
        internal static nuint GlobalSize(HGLOBAL hMem)
        {
            Marshal.SetLastSystemError(0);
            // A 0 size can mean failure or a discarded block, and the preserved error tells these
            // apart.
            nuint result = GlobalSizeNative(hMem);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.1.2600")]
        internal static BOOL GlobalUnlock(HGLOBAL hMem)
        {
            Marshal.SetLastSystemError(0);
            // This is where clearing the error matters most. When the lock count reaches zero,
            // GlobalUnlock returns FALSE even though it succeeded, and the preserved error then
            // reads 0 (NO_ERROR). For example, after one GlobalLock, the single unlock returns
            // FALSE with error 0.
            BOOL result = GlobalUnlockNative(hMem);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.1.2600")]
        internal static BOOL FreeLibrary(HMODULE hLibModule)
        {
            Marshal.SetLastSystemError(0);
            // Decrements the module's reference count. The library is only unloaded when the count
            // reaches zero.
            BOOL result = FreeLibraryNative(hLibModule);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static int MultiByteToWideChar(uint CodePage, Globalization.MULTI_BYTE_TO_WIDE_CHAR_FLAGS dwFlags, PCSTR lpMultiByteStr, int cbMultiByte, PWSTR lpWideCharStr, int cchWideChar)
        {
            Marshal.SetLastSystemError(0);
            // As with WideCharToMultiByte, passing cchWideChar as 0 asks for the needed character
            // count, and 0 returned means failure.
            int result = MultiByteToWideCharNative(CodePage, dwFlags, lpMultiByteStr, cbMultiByte, lpWideCharStr, cchWideChar);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe BOOL SystemParametersInfo(SYSTEM_PARAMETERS_INFO_ACTION uiAction, uint uiParam, [Optional] void* pvParam, SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS fWinIni)
        {
            Marshal.SetLastSystemError(0);
            // pvParam may be null for actions that need no buffer. Its expected type and size
            // depend entirely on uiAction.
            BOOL result = SystemParametersInfoNative(uiAction, uiParam, pvParam, fWinIni);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static LRESULT SendMessage(HWND hWnd, uint Msg, WPARAM wParam, LPARAM lParam)
        {
            Marshal.SetLastSystemError(0);
            // SendMessage blocks until the target window handles the message. The LRESULT's
            // meaning depends on Msg, so the preserved error is the only generic failure signal.
            LRESULT result = SendMessageNative(hWnd, Msg, wParam, lParam);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows10.0.14393")]
        internal static unsafe BOOL SystemParametersInfoForDpi(uint uiAction, uint uiParam, [Optional] void* pvParam, uint fWinIni, uint dpi)
        {
            Marshal.SetLastSystemError(0);
            // Unlike SystemParametersInfo, the action and update flags here are raw uint values
            // and not enums, and dpi selects the scale the metrics are returned for.
            BOOL result = SystemParametersInfoForDpiNative(uiAction, uiParam, pvParam, fWinIni, dpi);
            Marshal.SetLastPInvokeError(Marshal.GetLastSystemError());
            return result;
        }

        [SupportedOSPlatform("windows5.1.2600")]
        internal static unsafe Status GdiplusStartup(ref nuint token, in GdiplusStartupInput input, ref GdiplusStartupOutput output)
        {
            // All three arguments are pinned at once because the native call reads input and
            // writes both the token and output. The token it stores is the value needed later to
            // shut GDI+ down.
            fixed (GdiplusStartupOutput* pOutput = &output)
            {
                fixed (GdiplusStartupInput* pInput = &input)
                {
                    fixed (nuint* pToken = &token)
                    {
                        return GdiplusStartup(pToken, pInput, pOutput);
                    }

                }

            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe HRESULT DoDragDrop(IDataObject* pDataObj, IDropSource* pDropSource, DROPEFFECT dwOKEffects, out DROPEFFECT pdwEffect)
        {
            // DoDragDrop runs a modal loop until the drop ends or is cancelled. The final effect
            // is written through the pinned out parameter.
            fixed (DROPEFFECT* pPdwEffect = &pdwEffect)
            {
                return DoDragDrop(pDataObj, pDropSource, dwOKEffects, pPdwEffect);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe HRESULT OleInitialize()
        {
            // OleInitialize's only parameter is reserved, so this overload always passes null.
            return OleInitialize(null);
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe HRESULT PropVariantClear(ref PROPVARIANT pvar)
        {
            // The PROPVARIANT is cleared in place, freeing what it owns, which is why it is passed
            // by ref and not by value.
            fixed (PROPVARIANT* pPvar = &pvar)
            {
                return PropVariantClear(pPvar);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe void ReleaseStgMedium(ref STGMEDIUM param0)
        {
            // Frees the medium's storage as its type and release rules require. It writes through
            // the pinned reference, so the caller's copy is updated.
            fixed (STGMEDIUM* pParam0 = &param0)
            {
                ReleaseStgMedium(pParam0);
            }

        }

        internal static unsafe HRESULT LoadRegTypeLib(in Guid rguid, ushort wVerMajor, ushort wVerMinor, uint lcid, ITypeLib** pptlib)
        {
            // Only the GUID is pinned. pptlib already points to caller storage that receives the
            // type library interface.
            fixed (Guid* pRguid = &rguid)
            {
                return LoadRegTypeLib(pRguid, wVerMajor, wVerMinor, lcid, pptlib);
            }

        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe HRESULT CoCreateInstance(in Guid rclsid, IUnknown* pUnkOuter, CLSCTX dwClsContext, in Guid riid, out void* ppv)
        {
            // The three pins nest so that every pointer stays fixed for the whole native call,
            // which writes the created interface into ppv.
            fixed (void** pPpv = &ppv)
            {
                fixed (Guid* pRiid = &riid)
                {
                    fixed (Guid* pRclsid = &rclsid)
                    {
                        return CoCreateInstance(pRclsid, pUnkOuter, dwClsContext, pRiid, pPpv);
                    }

                }

            }

        }

        internal static unsafe HRESULT CoCreateInstance<T>(in Guid rclsid, IUnknown* pUnkOuter, CLSCTX dwClsContext, out T* ppv) where T  : unmanaged
        {
            void* pPpv;
            // Type.GUID supplies the interface IID, so T must carry the interface's GUID, for
            // example through a GuidAttribute. Otherwise the riid sent would not match the
            // requested interface.
            Guid riid = typeof(T).GUID;
            HRESULT result = CoCreateInstance(in rclsid, pUnkOuter, dwClsContext, in riid, out pPpv);
            // The untyped pointer is cast only after the call, so ppv is assigned whether or not
            // creation succeeded. Callers must check result before using it.
            ppv = (T*)pPpv;
            return result;
        }

        [SupportedOSPlatform("windows5.0")]
        internal static unsafe HRESULT OleCreatePictureIndirect(in PICTDESC lpPictDesc, in Guid riid, BOOL fOwn, out void* lplpvObj)
        {
            // fOwn set to TRUE hands ownership of the picture's GDI handle to the created object,
            // which then destroys it when released.
            fixed (void** pLplpvObj = &lplpvObj)
            {
                fixed (Guid* pRiid = &riid)
                {
                    fixed (PICTDESC* pLpPictDesc = &lpPictDesc)
                    {
                        return OleCreatePictureIndirect(pLpPictDesc, pRiid, fOwn, pLplpvObj);
                    }

                }

            }

        }

        internal static unsafe SAFEARRAY* SafeArrayCreate(VARENUM vt, uint cDims, in SAFEARRAYBOUND rgsabound)
        {
            // Only one bound is passed by reference, but the native call reads cDims bounds
            // starting at that address. So for cDims above 1, rgsabound must be the first element
            // of a contiguous array of bounds.
            fixed (SAFEARRAYBOUND* pRgsabound = &rgsabound)
            {
                return SafeArrayCreate(vt, cDims, pRgsabound);
            }

        }

        internal static unsafe SAFEARRAY* SafeArrayCreateEx(VARENUM vt, uint cDims, in SAFEARRAYBOUND rgsabound, void* pvExtra)
        {
            // Same rule on bounds as SafeArrayCreate. pvExtra carries the element-type-specific
            // extra data, such as record information.
            fixed (SAFEARRAYBOUND* pRgsabound = &rgsabound)
            {
                return SafeArrayCreateEx(vt, cDims, pRgsabound, pvExtra);
            }

        }

        internal static unsafe HRESULT SafeArrayGetElement(SAFEARRAY* psa, in int rgIndices, void* pv)
        {
            // rgIndices must be the first of one index per dimension, stored contiguously. The
            // element is copied into the memory pv points to.
            fixed (int* pRgIndices = &rgIndices)
            {
                return SafeArrayGetElement(psa, pRgIndices, pv);
            }

        }

        internal static unsafe HRESULT SafeArrayGetVartype(SAFEARRAY* psa, out VARENUM pvt)
        {
            // The pinned out parameter receives the array's element variant type.
            fixed (VARENUM* pPvt = &pvt)
            {
                return SafeArrayGetVartype(psa, pPvt);
            }

        }

        internal static unsafe HRESULT SafeArrayPutElement(SAFEARRAY* psa, in int rgIndices, void* pv)
        {
            // Same index layout as SafeArrayGetElement. The value at pv is copied into the array,
            // not stored by reference.
            fixed (int* pRgIndices = &rgIndices)
            {
                return SafeArrayPutElement(psa, pRgIndices, pv);
            }

        }
    }
}
