using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Ole;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.System.Ole
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    [Guid("0000012B-0000-0000-C000-000000000046")]
    internal unsafe partial struct IDropSourceNotify : IVTable<IDropSourceNotify, IDropSourceNotify.Vtbl>, IVTable, IComIID
    {
        private void** lpVtbl;

        internal static readonly Guid IID_Guid = new Guid(0x0000012B, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);

        internal HRESULT QueryInterface(in Guid riid, out void* ppvObject)
        {
            fixed (void** ppvObjectLocal = &ppvObject)
            fixed (Guid* riidLocal = &riid)
            {
                return QueryInterface(riidLocal, ppvObjectLocal);
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT DragEnterTarget(IDropSourceNotify* pThis, HWND hwndTarget)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDropSourceNotify, IDropSourceNotify.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.DragEnterTarget(hwndTarget);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT DragLeaveTarget(IDropSourceNotify* pThis)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDropSourceNotify, IDropSourceNotify.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.DragLeaveTarget();
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [ComImport]
        [Guid("0000012B-0000-0000-C000-000000000046")]
        [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
        internal interface Interface
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT DragEnterTarget(HWND hwndTarget);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT DragLeaveTarget();
        }

        internal HRESULT QueryInterface<T>(out T* ppv) where T : unmanaged
        {
            void* pv;
            Guid riid = typeof(T).GUID;
            HRESULT result = QueryInterface(riid, out pv);
            ppv = result.Succeeded ? (T*)pv : null;
            return result;
        }

        internal struct Vtbl
        {
            internal delegate* unmanaged[Stdcall]<IDropSourceNotify*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT> QueryInterface_1;

            internal delegate* unmanaged[Stdcall]<IDropSourceNotify*, uint> AddRef_2;

            internal delegate* unmanaged[Stdcall]<IDropSourceNotify*, uint> Release_3;

            internal delegate* unmanaged[Stdcall]<IDropSourceNotify*, global::Windows.Win32.Foundation.HWND, global::Windows.Win32.Foundation.HRESULT> DragEnterTarget_4;

            internal delegate* unmanaged[Stdcall]<IDropSourceNotify*, global::Windows.Win32.Foundation.HRESULT> DragLeaveTarget_5;
        }
    }
}
