/*
 * Describes the OLE drop-target COM interface in both directions: as a struct holding one vtable
 * pointer, so managed code can call a native object, and as a managed Interface plus stdcall entry
 * points, so native callers can reach a managed implementation. The ref and in overloads pin their
 * arguments and forward to pointer-taking overloads, and QueryInterface<T> builds on the in-Guid
 * overload. Native calls land in the private static methods, which unwrap the managed object from
 * the COM pointer and turn exceptions into HRESULTs. Vtbl lists the function-pointer slots in COM
 * order, with the three IUnknown slots first.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Runtime.Versioning;
using global::System.Diagnostics.CodeAnalysis;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com;
using global::Windows.Win32.System.SystemServices;

namespace Windows.Win32.System.Ole
{
    /// <inheritdoc cref="global::Windows.Win32.System.Ole.IDropTarget" path="*"/>
    [global::System.Runtime.InteropServices.Guid("00000122-0000-0000-C000-000000000046")]
    [SupportedOSPlatform("windows5.0")]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal partial struct IDropTarget :
        IVTable<IDropTarget, IDropTarget.Vtbl>,
        IVTable,
        IComIID
    {
        /// <inheritdoc cref="global::Windows.Win32.System.Ole.IDropTarget" path="*"/>
        private unsafe void** lpVtbl;

        internal unsafe HRESULT QueryInterface(in global::System.Guid riid, out void* ppvObject)
        {
            // Pinning both the out pointer and the GUID gives them fixed addresses, which stay
            // valid only inside this block while the pointer-based call runs.
            fixed (void** ppvObject2 = &ppvObject)
            fixed (global::System.Guid* riid2 = &riid)
            {
                return QueryInterface(riid2, ppvObject2);
            }
        }

        /// <inheritdoc cref="global::Windows.Win32.System.Ole.IDropTarget.DragEnter(global::Windows.Win32.System.Com.IDataObject*, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS, global::Windows.Win32.Foundation.POINTL, DROPEFFECT*)" path="/member[@name='IDropTarget.DragEnter(IDataObject*, MODIFIERKEYS_FLAGS, POINTL, DROPEFFECT*)']"/>
        internal unsafe HRESULT DragEnter(global::Windows.Win32.System.Com.IDataObject* pDataObj, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, ref DROPEFFECT pdwEffect)
        {
            // The effect is in/out, so the caller's variable is passed by address and any effect
            // the callee chooses is written straight back into it.
            fixed (DROPEFFECT* pdwEffect2 = &pdwEffect)
            {
                return this.DragEnter(pDataObj, grfKeyState, pt, pdwEffect2);
            }
        }

        /// <inheritdoc cref="global::Windows.Win32.System.Ole.IDropTarget.DragOver(global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS, global::Windows.Win32.Foundation.POINTL, DROPEFFECT*)" path="/member[@name='IDropTarget.DragOver(MODIFIERKEYS_FLAGS, POINTL, DROPEFFECT*)']"/>
        internal unsafe HRESULT DragOver(global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, ref DROPEFFECT pdwEffect)
        {
            // Same pinning as DragEnter; DragOver carries no data object because it only reports
            // position, key state and effect.
            fixed (DROPEFFECT* pdwEffect2 = &pdwEffect)
            {
                return this.DragOver(grfKeyState, pt, pdwEffect2);
            }
        }

        /// <inheritdoc cref="global::Windows.Win32.System.Ole.IDropTarget.Drop(global::Windows.Win32.System.Com.IDataObject*, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS, global::Windows.Win32.Foundation.POINTL, DROPEFFECT*)" path="/member[@name='IDropTarget.Drop(IDataObject*, MODIFIERKEYS_FLAGS, POINTL, DROPEFFECT*)']"/>
        internal unsafe HRESULT Drop(global::Windows.Win32.System.Com.IDataObject* pDataObj, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, ref DROPEFFECT pdwEffect)
        {
            // Same pinning as DragEnter, so the effect finally chosen for the drop ends up in the
            // caller's variable.
            fixed (DROPEFFECT* pdwEffect2 = &pdwEffect)
            {
                return this.Drop(pDataObj, grfKeyState, pt, pdwEffect2);
            }
        }

        /// <summary>
        /// Queries the object for interface T, using T's GUID as the IID, and returns the raw
        /// HRESULT; on success ppv is the returned pointer cast to T*, and on failure it is null.
        /// </summary>
        internal unsafe HRESULT QueryInterface<T>(out T* ppv)
            where T : unmanaged
        {
            // this is pinned because the struct may sit in movable managed memory while its
            // address is handed to the call.
            fixed (IDropTarget* pThis = &this)
            {
                HRESULT __result;
                void* __ppv;
                // Type.GUID reads the GUID declared on T, so T has to carry the real interface IID
                // for the query to ask for the right interface.
                Guid __refiid = typeof(T).GUID;
                __result = pThis->QueryInterface(in __refiid, out __ppv);
                if (__result.Succeeded)
                {
                    ppv = (T*)__ppv;
                }
                else
                {
                    // A failed query hands back null rather than whatever __ppv happened to hold.
                    ppv = default;
                }
                return __result;
            }
        }

        /// <summary>
        /// Same value as the Guid attribute string on this struct, held as a Guid value.
        /// </summary>
        internal static readonly global::System.Guid IID_Guid = new global::System.Guid(0x00000122, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);

        // Interface IDropTarget inherits from interface IUnknown.

        /// <inheritdoc cref="global::Windows.Win32.System.Ole.IDropTarget" path="*"/>
        [global::System.Runtime.InteropServices.ComImport]
        [global::System.Runtime.InteropServices.Guid("00000122-0000-0000-C000-000000000046")]
        [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
        [SupportedOSPlatform("windows5.0")]
        internal unsafe interface Interface
        {
            /// <summary>
            /// PreserveSig keeps the HRESULT as the return value instead of letting the runtime
            /// turn failure codes into exceptions; the same applies to the three methods below.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            unsafe HRESULT DragEnter(global::Windows.Win32.System.Com.IDataObject* pDataObj, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, DROPEFFECT* pdwEffect);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            unsafe HRESULT DragOver(global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, DROPEFFECT* pdwEffect);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT DragLeave();

            [MethodImpl(MethodImplOptions.PreserveSig)]
            unsafe HRESULT Drop(global::Windows.Win32.System.Com.IDataObject* pDataObj, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, DROPEFFECT* pdwEffect);
        }

        /// <summary>
        /// Field order must match the native vtable exactly, because native callers index slots by
        /// position, so moving a field would route calls to the wrong method; the suffixes give
        /// each slot's position.
        /// </summary>
        internal struct Vtbl
        {
            /// <summary>
            /// The first three slots are the IUnknown methods, which every COM vtable starts with.
            /// </summary>
            internal unsafe delegate* unmanaged[Stdcall]<IDropTarget*, global::System.Guid*, void**, HRESULT> QueryInterface_1;
            internal unsafe delegate* unmanaged[Stdcall]<IDropTarget*, uint> AddRef_2;
            internal unsafe delegate* unmanaged[Stdcall]<IDropTarget*, uint> Release_3;
            /// <summary>
            /// The point is passed by value and the effect by pointer so the implementation can
            /// write back the effect it allows.
            /// </summary>
            internal unsafe delegate* unmanaged[Stdcall]<IDropTarget*, global::Windows.Win32.System.Com.IDataObject*, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS, global::Windows.Win32.Foundation.POINTL, DROPEFFECT*, HRESULT> DragEnter_4;
            internal unsafe delegate* unmanaged[Stdcall]<IDropTarget*, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS, global::Windows.Win32.Foundation.POINTL, DROPEFFECT*, HRESULT> DragOver_5;
            internal unsafe delegate* unmanaged[Stdcall]<IDropTarget*, HRESULT> DragLeave_6;
            internal unsafe delegate* unmanaged[Stdcall]<IDropTarget*, global::Windows.Win32.System.Com.IDataObject*, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS, global::Windows.Win32.Foundation.POINTL, DROPEFFECT*, HRESULT> Drop_7;
        }

        /// <summary>
        /// Native entry point for DragEnter; as a static stdcall method, it receives the COM this
        /// pointer explicitly as pThis.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static unsafe HRESULT DragEnter(IDropTarget* pThis, global::Windows.Win32.System.Com.IDataObject* pDataObj, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, DROPEFFECT* pdwEffect)
        {
            // No exception may escape an UnmanagedCallersOnly method, so every failure has to come
            // back as an HRESULT.
            try
            {
                // Recovers the managed implementation behind pThis; if that fails, its HRESULT is
                // returned and the implementation is never called.
                var hr = ComHelpers.UnwrapCCW<IDropTarget, Interface>(pThis, out Interface @this);
                if (hr.Failed)
                {
                    return hr;
                }
                return @this.DragEnter(pDataObj, grfKeyState, pt, pdwEffect);
            }
            catch (global::System.Exception e)
            {
                // The exception's HResult becomes the return value, so native code sees a failure
                // code instead of an unwinding managed exception.
                return (HRESULT)e.HResult;
            }
        }

        /// <summary>
        /// Same unwrap-then-forward pattern as DragEnter, with no data object.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static unsafe HRESULT DragOver(IDropTarget* pThis, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, DROPEFFECT* pdwEffect)
        {
            try
            {
                // An unwrap failure returns early, just as in DragEnter.
                var hr = ComHelpers.UnwrapCCW<IDropTarget, Interface>(pThis, out Interface @this);
                if (hr.Failed)
                {
                    return hr;
                }
                return @this.DragOver(grfKeyState, pt, pdwEffect);
            }
            catch (global::System.Exception e)
            {
                // Exceptions are turned into HRESULTs here too.
                return (HRESULT)e.HResult;
            }
        }

        /// <summary>
        /// DragLeave forwards nothing but the call itself; the unwrap and exception handling match
        /// the other entry points.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static unsafe HRESULT DragLeave(IDropTarget* pThis)
        {
            try
            {
                var hr = ComHelpers.UnwrapCCW<IDropTarget, Interface>(pThis, out Interface @this);
                if (hr.Failed)
                {
                    return hr;
                }
                // The implementation's HRESULT goes back to the native caller unchanged.
                return @this.DragLeave();
            }
            catch (global::System.Exception e)
            {
                return (HRESULT)e.HResult;
            }
        }

        /// <summary>
        /// Drop follows the DragEnter pattern, passing the data object, keys, point and effect
        /// pointer straight through.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = [typeof(CallConvStdcall)])]
        private static unsafe HRESULT Drop(IDropTarget* pThis, global::Windows.Win32.System.Com.IDataObject* pDataObj, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, DROPEFFECT* pdwEffect)
        {
            try
            {
                var hr = ComHelpers.UnwrapCCW<IDropTarget, Interface>(pThis, out Interface @this);
                if (hr.Failed)
                {
                    return hr;
                }
                // Whatever effect the implementation writes through pdwEffect goes back to the
                // native caller along with the HRESULT.
                return @this.Drop(pDataObj, grfKeyState, pt, pdwEffect);
            }
            catch (global::System.Exception e)
            {
                // As in the other entry points, the exception's HResult is returned in place of a
                // thrown exception.
                return (HRESULT)e.HResult;
            }
        }
    }
}
