using System.Runtime.InteropServices;

namespace Windows.Win32
{
    static partial class PInvokeCore
    {
        /// <summary>
        /// Every import is limited to System32 so the loader never picks up a same-named DLL from
        /// the application or current directory. ExactSpelling stops the runtime from probing for A
        /// or W suffixes, so wide variants are named through EntryPoint. BeginPaint must be paired
        /// with EndPaint on the same window, using the same PAINTSTRUCT.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.Gdi.HDC BeginPaint(global::Windows.Win32.Foundation.HWND hWnd, global::Windows.Win32.Graphics.Gdi.PAINTSTRUCT* lpPaint);

        /// <summary>
        /// COM must already be initialized on the calling thread. On success, ppv holds an
        /// interface with a reference that the caller must release.
        /// </summary>
        [DllImport("OLE32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.HRESULT CoCreateInstance(global::System.Guid* rclsid, global::Windows.Win32.System.Com.IUnknown* pUnkOuter, global::Windows.Win32.System.Com.CLSCTX dwClsContext, global::System.Guid* riid, void** ppv);

        /// <summary>
        /// Fails while the object is still selected into a device context, so select it out first.
        /// </summary>
        [DllImport("GDI32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern global::Windows.Win32.Foundation.BOOL DeleteObject(global::Windows.Win32.Graphics.Gdi.HGDIOBJ ho);

        /// <summary>
        /// Needs OleInitialize on an STA thread. It runs a modal loop and returns only once the
        /// drag ends.
        /// </summary>
        [DllImport("OLE32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.HRESULT DoDragDrop(global::Windows.Win32.System.Com.IDataObject* pDataObj, global::Windows.Win32.System.Ole.IDropSource* pDropSource, global::Windows.Win32.System.Ole.DROPEFFECT dwOKEffects, global::Windows.Win32.System.Ole.DROPEFFECT* pdwEffect);

        [DllImport("USER32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.BOOL EndPaint(global::Windows.Win32.Foundation.HWND hWnd, global::Windows.Win32.Graphics.Gdi.PAINTSTRUCT* lpPaint);

        /// <summary>
        /// The token written here identifies the session and must be passed to the matching
        /// shutdown call.
        /// </summary>
        [DllImport("gdiplus.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.GdiPlus.Status GdiplusStartup(nuint* token, global::Windows.Win32.Graphics.GdiPlus.GdiplusStartupInput* input, global::Windows.Win32.Graphics.GdiPlus.GdiplusStartupOutput* output);

        /// <summary>
        /// The cbSize field of MONITORINFO must be set before the call, or the call fails.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetMonitorInfoW")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.BOOL GetMonitorInfo(global::Windows.Win32.Graphics.Gdi.HMONITOR hMonitor, global::Windows.Win32.Graphics.Gdi.MONITORINFO* lpmi);

        /// <summary>
        /// On success, the ITypeLib pointer carries a reference that the caller must release.
        /// </summary>
        [DllImport("OLEAUT32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.HRESULT LoadRegTypeLib(global::System.Guid* rguid, ushort wVerMajor, ushort wVerMinor, uint lcid, global::Windows.Win32.System.Com.ITypeLib** pptlib);

        /// <summary>
        /// The return value packs the horizontal offset into the low word and the vertical offset
        /// into the high word. Zero can still mean success, so check the last error to tell the two
        /// apart.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe int MapWindowPoints(global::Windows.Win32.Foundation.HWND hWndFrom, global::Windows.Win32.Foundation.HWND hWndTo, global::System.Drawing.Point* lpPoints, uint cPoints);

        [DllImport("USER32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Graphics.Gdi.HMONITOR MonitorFromRect(global::Windows.Win32.Foundation.RECT* lprc, global::Windows.Win32.Graphics.Gdi.MONITOR_FROM_FLAGS dwFlags);

        /// <summary>
        /// With fOwn TRUE, the picture takes ownership of the handle in PICTDESC, and the caller
        /// must not free that handle itself.
        /// </summary>
        [DllImport("OLEAUT32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.HRESULT OleCreatePictureIndirect(global::Windows.Win32.System.Ole.PICTDESC* lpPictDesc, global::System.Guid* riid, global::Windows.Win32.Foundation.BOOL fOwn, void** lplpvObj);

        /// <summary>
        /// pvReserved must be null. This sets the thread up as STA and must be balanced by an
        /// uninitialize call on the same thread.
        /// </summary>
        [DllImport("OLE32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.HRESULT OleInitialize(void* pvReserved);

        /// <summary>
        /// Passing zero for both filter bounds returns any message. The remove flag decides whether
        /// the message leaves the queue.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "PeekMessageW")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.BOOL PeekMessage(global::Windows.Win32.UI.WindowsAndMessaging.MSG* lpMsg, global::Windows.Win32.Foundation.HWND hWnd, uint wMsgFilterMin, uint wMsgFilterMax, global::Windows.Win32.UI.WindowsAndMessaging.PEEK_MESSAGE_REMOVE_TYPE wRemoveMsg);

        /// <summary>
        /// Frees whatever the PROPVARIANT owns and resets it to VT_EMPTY. Clearing it twice is
        /// harmless, but copying it and then clearing both copies frees the same memory twice.
        /// </summary>
        [DllImport("OLE32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.HRESULT PropVariantClear(global::Windows.Win32.System.Com.StructuredStorage.PROPVARIANT* pvar);

        /// <summary>
        /// Frees the medium according to its tymed field, or releases pUnkForRelease if that field
        /// is set.
        /// </summary>
        [DllImport("OLE32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe void ReleaseStgMedium(global::Windows.Win32.System.Com.STGMEDIUM* param0);

        /// <summary>
        /// Returns null on failure. rgsabound needs one bound for each dimension in cDims.
        /// </summary>
        [DllImport("OLEAUT32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.System.Com.SAFEARRAY* SafeArrayCreate(global::Windows.Win32.System.Variant.VARENUM vt, uint cDims, global::Windows.Win32.System.Com.SAFEARRAYBOUND* rgsabound);

        [DllImport("OLEAUT32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.System.Com.SAFEARRAY* SafeArrayCreateEx(global::Windows.Win32.System.Variant.VARENUM vt, uint cDims, global::Windows.Win32.System.Com.SAFEARRAYBOUND* rgsabound, void* pvExtra);

        /// <summary>
        /// rgIndices needs one index for each dimension. The element is copied out, so a BSTR or
        /// VARIANT copy belongs to the caller.
        /// </summary>
        [DllImport("OLEAUT32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.HRESULT SafeArrayGetElement(global::Windows.Win32.System.Com.SAFEARRAY* psa, int* rgIndices, void* pv);

        [DllImport("OLEAUT32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.HRESULT SafeArrayGetVartype(global::Windows.Win32.System.Com.SAFEARRAY* psa, global::Windows.Win32.System.Variant.VARENUM* pvt);

        /// <summary>
        /// The value is copied into the array, so the caller keeps ownership of its own copy.
        /// </summary>
        [DllImport("OLEAUT32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.HRESULT SafeArrayPutElement(global::Windows.Win32.System.Com.SAFEARRAY* psa, int* rgIndices, void* pv);

        [DllImport("OLEAUT32.dll", ExactSpelling = true)]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        internal static extern unsafe global::Windows.Win32.Foundation.HRESULT VariantClear(global::Windows.Win32.System.Variant.VARIANT* pvarg);

        /// <summary>
        /// These private imports use EntryPoint so their managed names can differ from the exported
        /// names.
        /// </summary>
        [DllImport("GDI32.dll", ExactSpelling = true, EntryPoint = "SetBkMode")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern int SetBkModeNative(global::Windows.Win32.Graphics.Gdi.HDC hdc, int mode);

        [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "CloseHandle")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.BOOL CloseHandleNative(global::Windows.Win32.Foundation.HANDLE hObject);

        /// <summary>
        /// Returns null on success and the original handle on failure.
        /// </summary>
        [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "GlobalFree")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.HGLOBAL GlobalFreeNative(global::Windows.Win32.Foundation.HGLOBAL hMem);

        [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "GlobalAlloc")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.HGLOBAL GlobalAllocNative(global::Windows.Win32.System.Memory.GLOBAL_ALLOC_FLAGS uFlags, nuint dwBytes);

        /// <summary>
        /// Each lock must be matched by GlobalUnlock. The pointer is only valid while the block is
        /// locked.
        /// </summary>
        [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "GlobalLock")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern unsafe void* GlobalLockNative(global::Windows.Win32.Foundation.HGLOBAL hMem);

        /// <summary>
        /// On failure this returns null and the original block stays valid, so never overwrite the
        /// only copy of the handle with the result.
        /// </summary>
        [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "GlobalReAlloc")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.HGLOBAL GlobalReAllocNative(global::Windows.Win32.Foundation.HGLOBAL hMem, nuint dwBytes, uint uFlags);

        [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "GlobalSize")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern nuint GlobalSizeNative(global::Windows.Win32.Foundation.HGLOBAL hMem);

        /// <summary>
        /// Returns FALSE with a last error of zero once the lock count reaches zero. That case
        /// means success, not failure.
        /// </summary>
        [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "GlobalUnlock")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.BOOL GlobalUnlockNative(global::Windows.Win32.Foundation.HGLOBAL hMem);

        [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "FreeLibrary")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.BOOL FreeLibraryNative(global::Windows.Win32.Foundation.HMODULE hLibModule);

        /// <summary>
        /// Passing a cchWideChar of 0 returns the buffer size required. Passing -1 for cbMultiByte
        /// means null-terminated input, and the terminator is then included in the count.
        /// </summary>
        [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "MultiByteToWideChar")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern int MultiByteToWideCharNative(uint CodePage, global::Windows.Win32.Globalization.MULTI_BYTE_TO_WIDE_CHAR_FLAGS dwFlags, global::Windows.Win32.Foundation.PCSTR lpMultiByteStr, int cbMultiByte, global::Windows.Win32.Foundation.PWSTR lpWideCharStr, int cchWideChar);

        /// <summary>
        /// For the UTF-8 code page 65001, lpDefaultChar and lpUsedDefaultChar must both be null, or
        /// the call fails.
        /// </summary>
        [DllImport("KERNEL32.dll", ExactSpelling = true, EntryPoint = "WideCharToMultiByte")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern unsafe int WideCharToMultiByteNative(uint CodePage, uint dwFlags, global::Windows.Win32.Foundation.PCWSTR lpWideCharStr, int cchWideChar, global::Windows.Win32.Foundation.PSTR lpMultiByteStr, int cbMultiByte, global::Windows.Win32.Foundation.PCSTR lpDefaultChar, global::Windows.Win32.Foundation.BOOL* lpUsedDefaultChar);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "CopyImage")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.HANDLE CopyImageNative(global::Windows.Win32.Foundation.HANDLE h, global::Windows.Win32.UI.WindowsAndMessaging.GDI_IMAGE_TYPE type, int cx, int cy, global::Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS flags);

        /// <summary>
        /// Only icons created by the caller should be destroyed here. Shared icons such as those
        /// from LoadIcon must not be passed.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "DestroyIcon")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.BOOL DestroyIconNative(global::Windows.Win32.UI.WindowsAndMessaging.HICON hIcon);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "DrawIconEx")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.BOOL DrawIconExNative(global::Windows.Win32.Graphics.Gdi.HDC hdc, int xLeft, int yTop, global::Windows.Win32.UI.WindowsAndMessaging.HICON hIcon, int cxWidth, int cyWidth, uint istepIfAniCur, global::Windows.Win32.Graphics.Gdi.HBRUSH hbrFlickerFreeDraw, global::Windows.Win32.UI.WindowsAndMessaging.DI_FLAGS diFlags);

        /// <summary>
        /// The callback must be an unmanaged stdcall function. Returning FALSE from it stops the
        /// enumeration, and lParam carries the caller's state into each call.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "EnumWindows")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern unsafe global::Windows.Win32.Foundation.BOOL EnumWindowsNative(delegate* unmanaged[Stdcall]<global::Windows.Win32.Foundation.HWND, global::Windows.Win32.Foundation.LPARAM, global::Windows.Win32.Foundation.BOOL> lpEnumFunc, global::Windows.Win32.Foundation.LPARAM lParam);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetClientRect")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern unsafe global::Windows.Win32.Foundation.BOOL GetClientRectNative(global::Windows.Win32.Foundation.HWND hWnd, global::Windows.Win32.Foundation.RECT* lpRect);

        /// <summary>
        /// Fails for predefined clipboard formats. cchMaxCount includes the terminator.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetClipboardFormatNameW")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern int GetClipboardFormatNameNative(uint format, global::Windows.Win32.Foundation.PWSTR lpszFormatName, int cchMaxCount);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetGuiResources")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern uint GetGuiResourcesNative(global::Windows.Win32.Foundation.HANDLE hProcess, global::Windows.Win32.System.Threading.GET_GUI_RESOURCES_FLAGS uiFlags);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetIconInfo")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern unsafe global::Windows.Win32.Foundation.BOOL GetIconInfoNative(global::Windows.Win32.UI.WindowsAndMessaging.HICON hIcon, global::Windows.Win32.UI.WindowsAndMessaging.ICONINFO* piconinfo);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetWindowRect")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern unsafe global::Windows.Win32.Foundation.BOOL GetWindowRectNative(global::Windows.Win32.Foundation.HWND hWnd, global::Windows.Win32.Foundation.RECT* lpRect);

        /// <summary>
        /// nMaxCount includes the null terminator. GetWindowTextLength may report more characters
        /// than this actually copies.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetWindowTextW")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern int GetWindowTextNative(global::Windows.Win32.Foundation.HWND hWnd, global::Windows.Win32.Foundation.PWSTR lpString, int nMaxCount);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "GetWindowTextLengthW")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern int GetWindowTextLengthNative(global::Windows.Win32.Foundation.HWND hWnd);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "DestroyCursor")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.BOOL DestroyCursorNative(global::Windows.Win32.UI.WindowsAndMessaging.HCURSOR hCursor);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "LoadIconW")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.UI.WindowsAndMessaging.HICON LoadIconNative(global::Windows.Win32.Foundation.HINSTANCE hInstance, global::Windows.Win32.Foundation.PCWSTR lpIconName);

        /// <summary>
        /// PostMessage queues the message and returns at once. SendMessage blocks until the target
        /// window has processed it.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "PostMessageW")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.BOOL PostMessageNative(global::Windows.Win32.Foundation.HWND hWnd, uint Msg, global::Windows.Win32.Foundation.WPARAM wParam, global::Windows.Win32.Foundation.LPARAM lParam);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "RegisterClipboardFormatW")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern uint RegisterClipboardFormatNative(global::Windows.Win32.Foundation.PCWSTR lpszFormat);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "SendMessageW")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern global::Windows.Win32.Foundation.LRESULT SendMessageNative(global::Windows.Win32.Foundation.HWND hWnd, uint Msg, global::Windows.Win32.Foundation.WPARAM wParam, global::Windows.Win32.Foundation.LPARAM lParam);

        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "SystemParametersInfoW")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern unsafe global::Windows.Win32.Foundation.BOOL SystemParametersInfoNative(global::Windows.Win32.UI.WindowsAndMessaging.SYSTEM_PARAMETERS_INFO_ACTION uiAction, uint uiParam, void* pvParam, global::Windows.Win32.UI.WindowsAndMessaging.SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS fWinIni);

        /// <summary>
        /// Takes the DPI explicitly, unlike SystemParametersInfoW, which uses the system DPI.
        /// </summary>
        [DllImport("USER32.dll", ExactSpelling = true, EntryPoint = "SystemParametersInfoForDpi")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        private static extern unsafe global::Windows.Win32.Foundation.BOOL SystemParametersInfoForDpiNative(uint uiAction, uint uiParam, void* pvParam, uint fWinIni, uint dpi);
    }
}
