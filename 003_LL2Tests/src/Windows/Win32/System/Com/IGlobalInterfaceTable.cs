/*
 * Describes two COM interfaces as structs so that native interface pointers can be called from C#,
 * and so that managed implementations can be handed to native callers. Each struct holds only a
 * pointer to a function table, and its Vtbl layout fixes the slot order, starting with the three
 * IUnknown slots. Instance helpers pin managed in and out arguments and pass them to the overloads
 * that take pointers. The static UnmanagedCallersOnly methods work the other way round: they find
 * the managed Interface object behind pThis through ComHelpers.UnwrapCCW, call it, and report any
 * exception as an HRESULT.
 */
using System;
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com
{
    [global::System.Runtime.InteropServices.Guid("00000146-0000-0000-C000-000000000046")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal unsafe partial struct IGlobalInterfaceTable : IVTable<IGlobalInterfaceTable, IGlobalInterfaceTable.Vtbl>, IVTable, IComIID
    {
        /// <summary>
        /// Holds the same value as the Guid attributes on the struct and on Interface, as a field;
        /// if one changes without the others, the declared identifiers disagree.
        /// </summary>
        internal static readonly Guid IID_Guid = new Guid(0x00000146, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);

        /// <summary>
        /// This is the runtime-interop view of the interface. With InterfaceIsIUnknown, the runtime
        /// places these methods after QueryInterface, AddRef and Release, so their order must match
        /// Vtbl slots 4 to 6.
        /// </summary>
        [global::System.Runtime.InteropServices.ComImport]
        [global::System.Runtime.InteropServices.Guid("00000146-0000-0000-C000-000000000046")]
        [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        internal interface Interface
        {
            /// <summary>
            /// With PreserveSig, the HRESULT comes back as the return value instead of being
            /// thrown, so callers must check it themselves.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            HRESULT RegisterInterfaceInGlobal(global::Windows.Win32.System.Com.IUnknown* pUnk, global::System.Guid* riid, uint* pdwCookie);

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            HRESULT RevokeInterfaceFromGlobal(uint dwCookie);

            /// <summary>
            /// ppv is the address of the caller's pointer variable; the callee writes the requested
            /// interface pointer there.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            HRESULT GetInterfaceFromGlobal(uint dwCookie, global::System.Guid* riid, void** ppv);

        }

        /// <summary>
        /// Mirrors the native function table: field order is slot order, and each field is a
        /// stdcall function pointer whose first argument is the object. Reordering or dropping a
        /// field shifts every later slot, so calls reach the wrong native function.
        /// </summary>
        internal struct Vtbl
        {
            /// <summary>
            /// Slots 1 to 3 are the IUnknown methods that open every COM table; the numeric suffix
            /// gives the slot position.
            /// </summary>
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IGlobalInterfaceTable*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT> QueryInterface_1;
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IGlobalInterfaceTable*, uint> AddRef_2;
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IGlobalInterfaceTable*, uint> Release_3;
            /// <summary>
            /// The arguments are the object, the interface pointer to register, its interface ID,
            /// and where to write the cookie.
            /// </summary>
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IGlobalInterfaceTable*, global::Windows.Win32.System.Com.IUnknown*, global::System.Guid*, uint*, global::Windows.Win32.Foundation.HRESULT> RegisterInterfaceInGlobal_4;
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IGlobalInterfaceTable*, uint, global::Windows.Win32.Foundation.HRESULT> RevokeInterfaceFromGlobal_5;
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IGlobalInterfaceTable*, uint, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT> GetInterfaceFromGlobal_6;
        }

        /// <summary>
        /// This is the only instance field, so a pointer to this struct has the shape of a native
        /// interface pointer, whose first word points at the function table.
        /// </summary>
        private unsafe void** lpVtbl;

        /// <summary>
        /// Pins riid and ppvObject so their raw addresses stay valid while the pointer overload of
        /// QueryInterface runs. Both pins end with the fixed block.
        /// </summary>
        internal unsafe HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            fixed (void** ppv = &ppvObject)
            fixed (global::System.Guid* riid2 = &riid)
            {
                return QueryInterface(riid2, ppv);
            }
        }

        /// <summary>
        /// Uses the same pinning; pdwCookie's address receives the cookie that the pointer overload
        /// writes.
        /// </summary>
        internal unsafe HRESULT RegisterInterfaceInGlobal(global::Windows.Win32.System.Com.IUnknown* pUnk, in global::System.Guid riid, out uint pdwCookie)
        {
            fixed (uint* pdw_cookie = &pdwCookie)
            fixed (global::System.Guid* riid2 = &riid)
            {
                // Three arguments select the instance pointer overload, not the static
                // four-argument entry point below, which only native code can call.
                return RegisterInterfaceInGlobal(pUnk, riid2, pdw_cookie);
            }
        }

        /// <summary>
        /// Native code enters here through a table built for a managed implementation; pThis is the
        /// native object pointer, not a managed reference.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe global::Windows.Win32.Foundation.HRESULT RegisterInterfaceInGlobal(global::Windows.Win32.System.Com.IGlobalInterfaceTable* pThis, global::Windows.Win32.System.Com.IUnknown* pUnk, global::System.Guid* riid, uint* pdwCookie)
        {
            // The try also covers the unwrap, so an exception thrown by ComHelpers.UnwrapCCW is
            // reported as an HRESULT too.
            try
            {
                // Maps pThis back to the managed object that implements Interface; if the lookup
                // fails, its HRESULT is returned and nothing is called.
                HRESULT hr = ComHelpers.UnwrapCCW<IGlobalInterfaceTable, IGlobalInterfaceTable.Interface>(pThis, out IGlobalInterfaceTable.Interface comObject);
                if (hr.Failed)
                    return hr;
                return comObject.RegisterInterfaceInGlobal(pUnk, riid, pdwCookie);
            }
            catch (global::System.Exception e)
            {
                // An exception must not unwind from an UnmanagedCallersOnly method into native
                // code, so it is returned as its HResult value.
                return (global::Windows.Win32.Foundation.HRESULT)e.HResult;
            }
        }

        /// <summary>
        /// Follows the same unwrap, call and catch pattern; dwCookie passes through unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe global::Windows.Win32.Foundation.HRESULT RevokeInterfaceFromGlobal(global::Windows.Win32.System.Com.IGlobalInterfaceTable* pThis, uint dwCookie)
        {
            try
            {
                HRESULT hr = ComHelpers.UnwrapCCW<IGlobalInterfaceTable, IGlobalInterfaceTable.Interface>(pThis, out IGlobalInterfaceTable.Interface comObject);
                if (hr.Failed)
                    return hr;
                return comObject.RevokeInterfaceFromGlobal(dwCookie);
            }
            catch (global::System.Exception e)
            {
                return (global::Windows.Win32.Foundation.HRESULT)e.HResult;
            }
        }

        /// <summary>
        /// Pins riid and ppv and forwards dwCookie unchanged. Unlike QueryInterface&lt;T&gt;, this
        /// method does not clear ppv itself when the call fails.
        /// </summary>
        internal unsafe HRESULT GetInterfaceFromGlobal(uint dwCookie, in global::System.Guid riid, out void* ppv)
        {
            fixed (void** ppv2 = &ppv)
            fixed (global::System.Guid* riid2 = &riid)
            {
                return GetInterfaceFromGlobal(dwCookie, riid2, ppv2);
            }
        }

        /// <summary>
        /// The managed implementation writes the result through ppv directly, and its HRESULT is
        /// returned unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe global::Windows.Win32.Foundation.HRESULT GetInterfaceFromGlobal(global::Windows.Win32.System.Com.IGlobalInterfaceTable* pThis, uint dwCookie, global::System.Guid* riid, void** ppv)
        {
            try
            {
                HRESULT hr = ComHelpers.UnwrapCCW<IGlobalInterfaceTable, IGlobalInterfaceTable.Interface>(pThis, out IGlobalInterfaceTable.Interface comObject);
                if (hr.Failed)
                    return hr;
                return comObject.GetInterfaceFromGlobal(dwCookie, riid, ppv);
            }
            catch (global::System.Exception e)
            {
                return (global::Windows.Win32.Foundation.HRESULT)e.HResult;
            }
        }

        /// <summary>
        /// Requests the interface identified by T's GUID; for example, T = IEnumUnknown uses the
        /// Guid attribute on that struct.
        /// </summary>
        internal unsafe HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            HRESULT result;
            void* ptr;
            global::System.Guid guid = typeof(T).GUID;
            result = QueryInterface(in guid, out ptr);
            if (result.Succeeded)
            {
                ppv = (T*)ptr;
            }
            else
            {
                // On failure, null is assigned so the caller never casts whatever ptr holds; check
                // result before using ppv.
                ppv = null;
            }
            return result;
        }
    }
}
namespace Windows.Win32.System.Com
{
    [global::System.Runtime.InteropServices.Guid("00000100-0000-0000-C000-000000000046")]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal unsafe partial struct IEnumUnknown : IVTable<IEnumUnknown, IEnumUnknown.Vtbl>, IVTable, IComIID
    {
        /// <summary>
        /// Holds the same value as the Guid attributes on this struct and its Interface; all three
        /// must agree.
        /// </summary>
        internal static readonly Guid IID_Guid = new Guid(0x00000100, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);

        /// <summary>
        /// Its methods follow the three IUnknown methods, so their order must match Vtbl slots 4 to
        /// 7.
        /// </summary>
        [global::System.Runtime.InteropServices.ComImport]
        [global::System.Runtime.InteropServices.Guid("00000100-0000-0000-C000-000000000046")]
        [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
        internal interface Interface
        {
            /// <summary>
            /// pceltFetched is Optional, so it may be null; the entry point below forwards it as
            /// is, and the implementation must check it before writing the count.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            HRESULT Next(uint celt, global::Windows.Win32.System.Com.IUnknown** rgelt, [global::System.Runtime.InteropServices.Optional] uint* pceltFetched);

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            HRESULT Skip(uint celt);

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            HRESULT Reset();

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            HRESULT Clone(global::Windows.Win32.System.Com.IEnumUnknown** ppenum);

        }

        /// <summary>
        /// Slot order matters as above: QueryInterface, AddRef, Release, then Next, Skip, Reset and
        /// Clone, each taking the object pointer first.
        /// </summary>
        internal struct Vtbl
        {
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IEnumUnknown*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT> QueryInterface_1;
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IEnumUnknown*, uint> AddRef_2;
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IEnumUnknown*, uint> Release_3;
            /// <summary>
            /// Next takes the requested count, the output array rgelt, and the optional
            /// fetched-count pointer.
            /// </summary>
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IEnumUnknown*, uint, global::Windows.Win32.System.Com.IUnknown**, uint*, global::Windows.Win32.Foundation.HRESULT> Next_4;
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IEnumUnknown*, uint, global::Windows.Win32.Foundation.HRESULT> Skip_5;
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IEnumUnknown*, global::Windows.Win32.Foundation.HRESULT> Reset_6;
            internal unsafe delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IEnumUnknown*, global::Windows.Win32.System.Com.IEnumUnknown**, global::Windows.Win32.Foundation.HRESULT> Clone_7;
        }

        /// <summary>
        /// As the only field, it lets an IEnumUnknown pointer be used directly as a native
        /// interface pointer.
        /// </summary>
        private unsafe void** lpVtbl;

        /// <summary>
        /// Pins riid and ppvObject for the duration of the pointer-overload call.
        /// </summary>
        internal unsafe HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            fixed (void** ppv = &ppvObject)
            fixed (global::System.Guid* riid2 = &riid)
            {
                return QueryInterface(riid2, ppv);
            }
        }

        /// <summary>
        /// Native entry point for Next; rgelt and pceltFetched pass through unchanged, so the
        /// implementation writes fetched elements and the count straight into native memory.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe global::Windows.Win32.Foundation.HRESULT Next(global::Windows.Win32.System.Com.IEnumUnknown* pThis, uint celt, global::Windows.Win32.System.Com.IUnknown** rgelt, [global::System.Runtime.InteropServices.Optional] uint* pceltFetched)
        {
            try
            {
                // If pThis does not map to a managed implementation, the lookup's failing HRESULT
                // is returned before Next runs.
                HRESULT hr = ComHelpers.UnwrapCCW<IEnumUnknown, IEnumUnknown.Interface>(pThis, out IEnumUnknown.Interface comObject);
                if (hr.Failed)
                    return hr;
                return comObject.Next(celt, rgelt, pceltFetched);
            }
            catch (global::System.Exception e)
            {
                // An exception from the unwrap or from Next becomes its HResult instead of
                // crossing into native code.
                return (global::Windows.Win32.Foundation.HRESULT)e.HResult;
            }
        }

        /// <summary>
        /// Follows the same unwrap, call and catch pattern; celt is forwarded as is, including
        /// zero.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe global::Windows.Win32.Foundation.HRESULT Skip(global::Windows.Win32.System.Com.IEnumUnknown* pThis, uint celt)
        {
            try
            {
                HRESULT hr = ComHelpers.UnwrapCCW<IEnumUnknown, IEnumUnknown.Interface>(pThis, out IEnumUnknown.Interface comObject);
                if (hr.Failed)
                    return hr;
                return comObject.Skip(celt);
            }
            catch (global::System.Exception e)
            {
                return (global::Windows.Win32.Foundation.HRESULT)e.HResult;
            }
        }

        /// <summary>
        /// Takes no arguments beyond pThis; only an unwrap failure or an exception changes what the
        /// implementation's Reset returns.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe global::Windows.Win32.Foundation.HRESULT Reset(global::Windows.Win32.System.Com.IEnumUnknown* pThis)
        {
            try
            {
                HRESULT hr = ComHelpers.UnwrapCCW<IEnumUnknown, IEnumUnknown.Interface>(pThis, out IEnumUnknown.Interface comObject);
                if (hr.Failed)
                    return hr;
                return comObject.Reset();
            }
            catch (global::System.Exception e)
            {
                return (global::Windows.Win32.Foundation.HRESULT)e.HResult;
            }
        }

        /// <summary>
        /// ppenum is the native location where the implementation writes the new enumerator's
        /// pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe global::Windows.Win32.Foundation.HRESULT Clone(global::Windows.Win32.System.Com.IEnumUnknown* pThis, global::Windows.Win32.System.Com.IEnumUnknown** ppenum)
        {
            try
            {
                HRESULT hr = ComHelpers.UnwrapCCW<IEnumUnknown, IEnumUnknown.Interface>(pThis, out IEnumUnknown.Interface comObject);
                if (hr.Failed)
                    return hr;
                return comObject.Clone(ppenum);
            }
            catch (global::System.Exception e)
            {
                return (global::Windows.Win32.Foundation.HRESULT)e.HResult;
            }
        }

        /// <summary>
        /// Takes the interface ID from typeof(T).GUID, which comes from the Guid attribute on T.
        /// </summary>
        internal unsafe HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            HRESULT result;
            void* ptr;
            global::System.Guid guid = typeof(T).GUID;
            result = QueryInterface(in guid, out ptr);
            // ppv is cast only on success; on failure it is set to null, so callers should test
            // result first.
            if (result.Succeeded)
            {
                ppv = (T*)ptr;
            }
            else
            {
                ppv = null;
            }
            return result;
        }
    }
}
