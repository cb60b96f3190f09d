using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Ole;
using Windows.Win32.System.SystemServices;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.System.Ole
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    [Guid("00000121-0000-0000-C000-000000000046")]
    internal unsafe partial struct IDropSource : IVTable<IDropSource, IDropSource.Vtbl>, IVTable, IComIID
    {
        private void** lpVtbl;

        internal static readonly Guid IID_Guid = new Guid(0x00000121, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);

        internal HRESULT QueryInterface(in Guid riid, out void* ppvObject)
        {
            fixed (void** ppvObjectLocal = &ppvObject)
            fixed (Guid* riidLocal = &riid)
            {
                return QueryInterface(riidLocal, ppvObjectLocal);
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT QueryContinueDrag(IDropSource* pThis, BOOL fEscapePressed, MODIFIERKEYS_FLAGS grfKeyState)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDropSource, IDropSource.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.QueryContinueDrag(fEscapePressed, grfKeyState);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT GiveFeedback(IDropSource* pThis, DROPEFFECT dwEffect)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDropSource, IDropSource.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.GiveFeedback(dwEffect);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [ComImport]
        [Guid("00000121-0000-0000-C000-000000000046")]
        [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        internal interface Interface
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT QueryContinueDrag(BOOL fEscapePressed, MODIFIERKEYS_FLAGS grfKeyState);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT GiveFeedback(DROPEFFECT dwEffect);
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
            internal delegate* unmanaged[Stdcall]<IDropSource*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT> QueryInterface_1;

            internal delegate* unmanaged[Stdcall]<IDropSource*, uint> AddRef_2;

            internal delegate* unmanaged[Stdcall]<IDropSource*, uint> Release_3;

            internal delegate* unmanaged[Stdcall]<IDropSource*, global::Windows.Win32.Foundation.BOOL, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS, global::Windows.Win32.Foundation.HRESULT> QueryContinueDrag_4;

            internal delegate* unmanaged[Stdcall]<IDropSource*, global::Windows.Win32.System.Ole.DROPEFFECT, global::Windows.Win32.Foundation.HRESULT> GiveFeedback_5;
        }
    }
}
