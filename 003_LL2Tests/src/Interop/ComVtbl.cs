/*
 * Gives COM interface structs callable methods by reading an entry from the struct's lpVtbl table
 * and invoking it as an unmanaged stdcall function pointer. Each wrapper passes the struct's own
 * address as the first argument, then the caller's arguments unchanged. It returns whatever the
 * native method returns, mostly an HRESULT that is neither checked nor turned into an exception
 * here. Because the this pointer comes from Unsafe.AsPointer(ref this), a wrapper must be called
 * on the struct in place, reached through a pointer to the native object, and never on a copy.
 */
using System.Runtime.CompilerServices;

namespace Windows.Win32.UI.Shell
{
    internal unsafe partial struct IDataObjectAsyncCapability
    {
        /// <summary>
        /// Calls vtable slot 4 and writes a BOOL into *pfIsOpAsync. That value can be relied on
        /// only when the returned HRESULT is a success code, so callers test the result before
        /// reading it.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetAsyncMode(global::Windows.Win32.Foundation.BOOL* pfIsOpAsync)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDataObjectAsyncCapability*, global::Windows.Win32.Foundation.BOOL*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((global::Windows.Win32.UI.Shell.IDataObjectAsyncCapability*)Unsafe.AsPointer(ref this), pfIsOpAsync);
        }

        /// <summary>
        /// Uses slot 6, so slot numbers here are not contiguous. The function pointer cast is
        /// unchecked, and a wrong index would call a different native method with mismatched
        /// arguments instead of failing.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT InOperation(global::Windows.Win32.Foundation.BOOL* pfInAsyncOp)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDataObjectAsyncCapability*, global::Windows.Win32.Foundation.BOOL*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((global::Windows.Win32.UI.Shell.IDataObjectAsyncCapability*)Unsafe.AsPointer(ref this), pfInAsyncOp);
        }

        /// <summary>
        /// Slot 0 is QueryInterface in every COM interface. On success *ppvObject receives an
        /// interface pointer carrying its own reference, which the caller must release. riid must
        /// point to a valid GUID for the whole call.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDataObjectAsyncCapability*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.UI.Shell.IDataObjectAsyncCapability*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }
    }
}

namespace Windows.Win32.System.Ole
{
    internal unsafe partial struct IDispatchEx
    {
        /// <summary>
        /// GetDispID sits at slot 7, after the four IDispatch methods in slots 3 to 6. grfdex is
        /// passed through as raw uint flags, and the dispatch ID found for bstrName is written to
        /// *pid.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetDispID(global::Windows.Win32.Foundation.BSTR bstrName, uint grfdex, int* pid)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDispatchEx*, global::Windows.Win32.Foundation.BSTR, uint, int*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[7])((global::Windows.Win32.System.Ole.IDispatchEx*)Unsafe.AsPointer(ref this), bstrName, grfdex, pid);
        }

        /// <summary>
        /// Slot 5 is the inherited IDispatch GetIDsOfNames. rgszNames must hold cNames name
        /// pointers, and rgDispId must have room for cNames results. For example, two names need a
        /// two-element int buffer.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetIDsOfNames(global::System.Guid* riid, global::Windows.Win32.Foundation.PWSTR* rgszNames, uint cNames, uint lcid, int* rgDispId)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDispatchEx*, global::System.Guid*, global::Windows.Win32.Foundation.PWSTR*, uint, uint, int*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((global::Windows.Win32.System.Ole.IDispatchEx*)Unsafe.AsPointer(ref this), riid, rgszNames, cNames, lcid, rgDispId);
        }

        /// <summary>
        /// Slot 11 reads the property flags of member id. grfdexFetch chooses which flags are
        /// wanted, and the answer is written into *pgrfdex.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetMemberProperties(int id, uint grfdexFetch, global::Windows.Win32.System.Ole.FDEX_PROP_FLAGS* pgrfdex)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDispatchEx*, int, uint, global::Windows.Win32.System.Ole.FDEX_PROP_FLAGS*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[11])((global::Windows.Win32.System.Ole.IDispatchEx*)Unsafe.AsPointer(ref this), id, grfdexFetch, pgrfdex);
        }

        /// <summary>
        /// Slot 13 enumerates members. Passing the previous ID in id yields the following one in
        /// *pid, so a loop feeds each result back in until the HRESULT no longer reports success.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetNextDispID(uint grfdex, int id, int* pid)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDispatchEx*, uint, int, int*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[13])((global::Windows.Win32.System.Ole.IDispatchEx*)Unsafe.AsPointer(ref this), grfdex, id, pid);
        }

        /// <summary>
        /// Slot 3 is the inherited IDispatch GetTypeInfoCount, which writes the number of type
        /// infos the object provides into *pctinfo.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetTypeInfoCount(uint* pctinfo)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDispatchEx*, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[3])((global::Windows.Win32.System.Ole.IDispatchEx*)Unsafe.AsPointer(ref this), pctinfo);
        }

        /// <summary>
        /// Inherited IDispatch Invoke at slot 6. pVarResult, pExcepInfo and puArgErr are filled by
        /// the callee. A VARIANT result produced this way owns its data until VARIANT.Dispose
        /// clears it through VariantClear.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT Invoke(int dispIdMember, global::System.Guid* riid, uint lcid, global::Windows.Win32.System.Com.DISPATCH_FLAGS wFlags, global::Windows.Win32.System.Com.DISPPARAMS* pDispParams, global::Windows.Win32.System.Variant.VARIANT* pVarResult, global::Windows.Win32.System.Com.EXCEPINFO* pExcepInfo, uint* puArgErr)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDispatchEx*, int, global::System.Guid*, uint, global::Windows.Win32.System.Com.DISPATCH_FLAGS, global::Windows.Win32.System.Com.DISPPARAMS*, global::Windows.Win32.System.Variant.VARIANT*, global::Windows.Win32.System.Com.EXCEPINFO*, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((global::Windows.Win32.System.Ole.IDispatchEx*)Unsafe.AsPointer(ref this), dispIdMember, riid, lcid, wFlags, pDispParams, pVarResult, pExcepInfo, puArgErr);
        }

        /// <summary>
        /// InvokeEx at slot 8 differs from Invoke. wFlags is a plain ushort, not DISPATCH_FLAGS,
        /// and there is neither a riid nor an argument-error pointer. pspCaller adds a service
        /// provider for the callee to query.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT InvokeEx(int id, uint lcid, ushort wFlags, global::Windows.Win32.System.Com.DISPPARAMS* pdp, global::Windows.Win32.System.Variant.VARIANT* pvarRes, global::Windows.Win32.System.Com.EXCEPINFO* pei, global::Windows.Win32.System.Com.IServiceProvider* pspCaller)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDispatchEx*, int, uint, ushort, global::Windows.Win32.System.Com.DISPPARAMS*, global::Windows.Win32.System.Variant.VARIANT*, global::Windows.Win32.System.Com.EXCEPINFO*, global::Windows.Win32.System.Com.IServiceProvider*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[8])((global::Windows.Win32.System.Ole.IDispatchEx*)Unsafe.AsPointer(ref this), id, lcid, wFlags, pdp, pvarRes, pei, pspCaller);
        }

        /// <summary>
        /// Slot 0 QueryInterface on this object. The returned pointer holds a new reference, which
        /// the caller releases separately from this one.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDispatchEx*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.System.Ole.IDispatchEx*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }
    }
}

namespace Windows.Win32.UI.Shell
{
    internal unsafe partial struct IDragSourceHelper
    {
        /// <summary>
        /// Slot 3 is the first entry after the three IUnknown methods. pshdi and pDataObject are
        /// forwarded unchanged, so the SHDRAGIMAGE contents must stay valid until the call returns.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT InitializeFromBitmap(global::Windows.Win32.UI.Shell.SHDRAGIMAGE* pshdi, global::Windows.Win32.System.Com.IDataObject* pDataObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDragSourceHelper*, global::Windows.Win32.UI.Shell.SHDRAGIMAGE*, global::Windows.Win32.System.Com.IDataObject*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[3])((global::Windows.Win32.UI.Shell.IDragSourceHelper*)Unsafe.AsPointer(ref this), pshdi, pDataObject);
        }

        /// <summary>
        /// Slot 0 QueryInterface, used to reach other interfaces of the same helper object. Each
        /// pointer it yields carries its own reference.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDragSourceHelper*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.UI.Shell.IDragSourceHelper*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }
    }
}

namespace Windows.Win32.UI.Shell
{
    internal unsafe partial struct IDragSourceHelper2
    {
        /// <summary>
        /// Uses the same slot 3 as IDragSourceHelper.InitializeFromBitmap, so both struct types
        /// reach the same native entry through their tables.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT InitializeFromBitmap(global::Windows.Win32.UI.Shell.SHDRAGIMAGE* pshdi, global::Windows.Win32.System.Com.IDataObject* pDataObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDragSourceHelper2*, global::Windows.Win32.UI.Shell.SHDRAGIMAGE*, global::Windows.Win32.System.Com.IDataObject*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[3])((global::Windows.Win32.UI.Shell.IDragSourceHelper2*)Unsafe.AsPointer(ref this), pshdi, pDataObject);
        }

        /// <summary>
        /// Slot 0 QueryInterface for this helper. The pointer written to *ppvObject must be
        /// released by the caller.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDragSourceHelper2*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.UI.Shell.IDragSourceHelper2*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }
    }
}

namespace Windows.Win32.System.Ole
{
    internal unsafe partial struct IDropSource
    {
        /// <summary>
        /// Slot 0 QueryInterface, the way to reach other interfaces of the same drop source object
        /// from this pointer.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDropSource*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.System.Ole.IDropSource*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }
    }
}

namespace Windows.Win32.System.Ole
{
    internal unsafe partial struct IDropSourceNotify
    {
        /// <summary>
        /// Slot 0 QueryInterface for the notify interface. The result holds a separate reference
        /// that the caller owns.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDropSourceNotify*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.System.Ole.IDropSourceNotify*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }
    }
}

namespace Windows.Win32.System.Ole
{
    internal unsafe partial struct IDropTarget
    {
        /// <summary>
        /// DragEnter at slot 3 takes pt, a POINTL, by value. Allowed effects go in and the chosen
        /// effect comes back through the same *pdwEffect, so the caller must set that DROPEFFECT
        /// before the call.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT DragEnter(global::Windows.Win32.System.Com.IDataObject* pDataObj, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, global::Windows.Win32.System.Ole.DROPEFFECT* pdwEffect)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDropTarget*, global::Windows.Win32.System.Com.IDataObject*, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS, global::Windows.Win32.Foundation.POINTL, global::Windows.Win32.System.Ole.DROPEFFECT*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[3])((global::Windows.Win32.System.Ole.IDropTarget*)Unsafe.AsPointer(ref this), pDataObj, grfKeyState, pt, pdwEffect);
        }

        /// <summary>
        /// DragOver at slot 4 takes no data object. The target works from the one given to
        /// DragEnter, so DragEnter has to come first in each drag.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT DragOver(global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, global::Windows.Win32.System.Ole.DROPEFFECT* pdwEffect)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDropTarget*, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS, global::Windows.Win32.Foundation.POINTL, global::Windows.Win32.System.Ole.DROPEFFECT*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((global::Windows.Win32.System.Ole.IDropTarget*)Unsafe.AsPointer(ref this), grfKeyState, pt, pdwEffect);
        }

        /// <summary>
        /// Drop at slot 6 gets the data object again along with the key state and point. *pdwEffect
        /// is both input and output, as in DragEnter.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT Drop(global::Windows.Win32.System.Com.IDataObject* pDataObj, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS grfKeyState, global::Windows.Win32.Foundation.POINTL pt, global::Windows.Win32.System.Ole.DROPEFFECT* pdwEffect)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDropTarget*, global::Windows.Win32.System.Com.IDataObject*, global::Windows.Win32.System.SystemServices.MODIFIERKEYS_FLAGS, global::Windows.Win32.Foundation.POINTL, global::Windows.Win32.System.Ole.DROPEFFECT*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((global::Windows.Win32.System.Ole.IDropTarget*)Unsafe.AsPointer(ref this), pDataObj, grfKeyState, pt, pdwEffect);
        }

        /// <summary>
        /// Slot 0 QueryInterface for the drop target. The returned pointer carries its own
        /// reference.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IDropTarget*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.System.Ole.IDropTarget*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }
    }
}

namespace Windows.Win32.UI.Shell
{
    internal unsafe partial struct IDropTargetHelper
    {
        /// <summary>
        /// Unlike IDropTarget.DragEnter, the point travels by pointer as a System.Drawing.Point,
        /// whose two int fields match the native point layout. dwEffect goes in by value and
        /// nothing is returned through it.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT DragEnter(global::Windows.Win32.Foundation.HWND hwndTarget, global::Windows.Win32.System.Com.IDataObject* pDataObject, global::System.Drawing.Point* ppt, global::Windows.Win32.System.Ole.DROPEFFECT dwEffect)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDropTargetHelper*, global::Windows.Win32.Foundation.HWND, global::Windows.Win32.System.Com.IDataObject*, global::System.Drawing.Point*, global::Windows.Win32.System.Ole.DROPEFFECT, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[3])((global::Windows.Win32.UI.Shell.IDropTargetHelper*)Unsafe.AsPointer(ref this), hwndTarget, pDataObject, ppt, dwEffect);
        }

        /// <summary>
        /// DragOver at slot 5 passes the current point by pointer and the effect by value. No data
        /// object is needed here, so the one given to DragEnter is the one in use.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT DragOver(global::System.Drawing.Point* ppt, global::Windows.Win32.System.Ole.DROPEFFECT dwEffect)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDropTargetHelper*, global::System.Drawing.Point*, global::Windows.Win32.System.Ole.DROPEFFECT, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((global::Windows.Win32.UI.Shell.IDropTargetHelper*)Unsafe.AsPointer(ref this), ppt, dwEffect);
        }

        /// <summary>
        /// Drop at slot 6 takes the data object, point pointer and final effect. The point must
        /// stay valid until the call returns.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT Drop(global::Windows.Win32.System.Com.IDataObject* pDataObject, global::System.Drawing.Point* ppt, global::Windows.Win32.System.Ole.DROPEFFECT dwEffect)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDropTargetHelper*, global::Windows.Win32.System.Com.IDataObject*, global::System.Drawing.Point*, global::Windows.Win32.System.Ole.DROPEFFECT, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((global::Windows.Win32.UI.Shell.IDropTargetHelper*)Unsafe.AsPointer(ref this), pDataObject, ppt, dwEffect);
        }

        /// <summary>
        /// Slot 0 QueryInterface for the drop target helper. The caller releases the pointer it
        /// receives.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.UI.Shell.IDropTargetHelper*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.UI.Shell.IDropTargetHelper*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }
    }
}

namespace Windows.Win32.System.Com
{
    internal unsafe partial struct IEnumUnknown
    {
        /// <summary>
        /// Slot 0 QueryInterface for the enumerator. The interface it returns carries a reference
        /// the caller must release.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IEnumUnknown*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.System.Com.IEnumUnknown*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }
    }
}

namespace Windows.Win32.System.Com
{
    internal unsafe partial struct IGlobalInterfaceTable
    {
        /// <summary>
        /// GetInterfaceFromGlobal at slot 5 needs a dwCookie produced by RegisterInterfaceInGlobal.
        /// The interface named by riid comes back in *ppv with its own reference for the caller to
        /// release.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetInterfaceFromGlobal(uint dwCookie, global::System.Guid* riid, void** ppv)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IGlobalInterfaceTable*, uint, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((global::Windows.Win32.System.Com.IGlobalInterfaceTable*)Unsafe.AsPointer(ref this), dwCookie, riid, ppv);
        }

        /// <summary>
        /// Slot 0 QueryInterface for the table object itself. It has no effect on any registered
        /// cookie.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IGlobalInterfaceTable*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.System.Com.IGlobalInterfaceTable*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }

        /// <summary>
        /// RegisterInterfaceInGlobal at slot 3 stores pUnk under riid and writes a cookie to
        /// *pdwCookie. That cookie must be kept, because later GetInterfaceFromGlobal calls
        /// identify the entry by it.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT RegisterInterfaceInGlobal(global::Windows.Win32.System.Com.IUnknown* pUnk, global::System.Guid* riid, uint* pdwCookie)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.IGlobalInterfaceTable*, global::Windows.Win32.System.Com.IUnknown*, global::System.Guid*, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[3])((global::Windows.Win32.System.Com.IGlobalInterfaceTable*)Unsafe.AsPointer(ref this), pUnk, riid, pdwCookie);
        }
    }
}

namespace Windows.Win32.System.Ole
{
    internal unsafe partial struct IPicture
    {
        /// <summary>
        /// Slot 0 QueryInterface for the picture. The pointer written to *ppvObject holds a
        /// separate reference.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }

        /// <summary>
        /// Render at slot 8 forwards ten arguments after the this pointer in declared order. The
        /// first four describe the destination rectangle and the next four the source area, so
        /// swapping the groups would draw the wrong region.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT Render(global::Windows.Win32.Graphics.Gdi.HDC hDC, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, global::Windows.Win32.Foundation.RECT* pRcWBounds)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, global::Windows.Win32.Graphics.Gdi.HDC, int, int, int, int, int, int, int, int, global::Windows.Win32.Foundation.RECT*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[8])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), hDC, x, y, cx, cy, xSrc, ySrc, cxSrc, cySrc, pRcWBounds);
        }

        /// <summary>
        /// SaveAsFile at slot 15 writes the byte count into *pCbSize. fSaveMemCopy is a 32-bit
        /// BOOL, so it must not be passed as a C# bool.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT SaveAsFile(global::Windows.Win32.System.Com.IStream* pStream, global::Windows.Win32.Foundation.BOOL fSaveMemCopy, int* pCbSize)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, global::Windows.Win32.System.Com.IStream*, global::Windows.Win32.Foundation.BOOL, int*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[15])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), pStream, fSaveMemCopy, pCbSize);
        }

        /// <summary>
        /// SelectPicture at slot 11 selects the picture into hDCIn. The previous device context
        /// comes back in *phDCOut and a bitmap handle in *phBmpOut, so the caller can restore the
        /// earlier selection.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT SelectPicture(global::Windows.Win32.Graphics.Gdi.HDC hDCIn, global::Windows.Win32.Graphics.Gdi.HDC* phDCOut, global::Windows.Win32.System.Ole.OLE_HANDLE* phBmpOut)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, global::Windows.Win32.Graphics.Gdi.HDC, global::Windows.Win32.Graphics.Gdi.HDC*, global::Windows.Win32.System.Ole.OLE_HANDLE*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[11])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), hDCIn, phDCOut, phBmpOut);
        }

        /// <summary>
        /// get_Attributes at slot 16 writes the picture's attribute bits into *pDwAttr as a raw
        /// uint.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT get_Attributes(uint* pDwAttr)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[16])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), pDwAttr);
        }

        /// <summary>
        /// get_CurDC at slot 10 writes the device context the picture is currently selected into,
        /// if any, to *phDC.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT get_CurDC(global::Windows.Win32.Graphics.Gdi.HDC* phDC)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, global::Windows.Win32.Graphics.Gdi.HDC*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[10])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), phDC);
        }

        /// <summary>
        /// get_Handle at slot 3 is the first entry after IUnknown. It writes the picture's handle
        /// into *pHandle as an OLE_HANDLE.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT get_Handle(global::Windows.Win32.System.Ole.OLE_HANDLE* pHandle)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, global::Windows.Win32.System.Ole.OLE_HANDLE*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[3])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), pHandle);
        }

        /// <summary>
        /// get_Height at slot 7 writes the height into *pHeight, in the picture's own units rather
        /// than device pixels.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT get_Height(int* pHeight)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, int*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[7])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), pHeight);
        }

        /// <summary>
        /// get_KeepOriginalFormat at slot 12 writes a 32-bit BOOL into *pKeep.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT get_KeepOriginalFormat(global::Windows.Win32.Foundation.BOOL* pKeep)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, global::Windows.Win32.Foundation.BOOL*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[12])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), pKeep);
        }

        /// <summary>
        /// get_Type at slot 5 writes the picture kind into *pType as a PICTYPE value.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT get_Type(global::Windows.Win32.System.Ole.PICTYPE* pType)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, global::Windows.Win32.System.Ole.PICTYPE*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), pType);
        }

        /// <summary>
        /// get_Width at slot 6 sits just before get_Height at slot 7. It writes a value in the same
        /// units into *pWidth.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT get_Width(int* pWidth)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, int*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), pWidth);
        }

        /// <summary>
        /// get_hPal at slot 4 writes the palette handle, as an OLE_HANDLE, into *phPal.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT get_hPal(global::Windows.Win32.System.Ole.OLE_HANDLE* phPal)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPicture*, global::Windows.Win32.System.Ole.OLE_HANDLE*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[4])((global::Windows.Win32.System.Ole.IPicture*)Unsafe.AsPointer(ref this), phPal);
        }
    }
}

namespace Windows.Win32.System.Ole
{
    internal unsafe partial struct IPictureDisp
    {
        /// <summary>
        /// Slot 5 is the IDispatch GetIDsOfNames on the picture's dispatch interface. rgDispId must
        /// have room for cNames entries.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetIDsOfNames(global::System.Guid* riid, global::Windows.Win32.Foundation.PWSTR* rgszNames, uint cNames, uint lcid, int* rgDispId)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPictureDisp*, global::System.Guid*, global::Windows.Win32.Foundation.PWSTR*, uint, uint, int*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((global::Windows.Win32.System.Ole.IPictureDisp*)Unsafe.AsPointer(ref this), riid, rgszNames, cNames, lcid, rgDispId);
        }

        /// <summary>
        /// Slot 3 is the IDispatch GetTypeInfoCount, which writes the count into *pctinfo.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetTypeInfoCount(uint* pctinfo)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPictureDisp*, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[3])((global::Windows.Win32.System.Ole.IPictureDisp*)Unsafe.AsPointer(ref this), pctinfo);
        }

        /// <summary>
        /// Slot 6 is the IDispatch Invoke. Its argument order and out pointers match
        /// IDispatchEx.Invoke, so the same DISPPARAMS and VARIANT handling applies.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT Invoke(int dispIdMember, global::System.Guid* riid, uint lcid, global::Windows.Win32.System.Com.DISPATCH_FLAGS wFlags, global::Windows.Win32.System.Com.DISPPARAMS* pDispParams, global::Windows.Win32.System.Variant.VARIANT* pVarResult, global::Windows.Win32.System.Com.EXCEPINFO* pExcepInfo, uint* puArgErr)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPictureDisp*, int, global::System.Guid*, uint, global::Windows.Win32.System.Com.DISPATCH_FLAGS, global::Windows.Win32.System.Com.DISPPARAMS*, global::Windows.Win32.System.Variant.VARIANT*, global::Windows.Win32.System.Com.EXCEPINFO*, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((global::Windows.Win32.System.Ole.IPictureDisp*)Unsafe.AsPointer(ref this), dispIdMember, riid, lcid, wFlags, pDispParams, pVarResult, pExcepInfo, puArgErr);
        }

        /// <summary>
        /// Slot 0 QueryInterface for the picture dispatch object. The caller releases what it
        /// receives.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IPictureDisp*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.System.Ole.IPictureDisp*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }
    }
}

namespace Windows.Win32.System.Ole
{
    internal unsafe partial struct IRecordInfo
    {
        /// <summary>
        /// GetField at slot 10 fills *pvarField with a copy of the named field from the record at
        /// pvData. The caller owns that VARIANT and clears it, for example with VARIANT.Dispose.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetField(void* pvData, global::Windows.Win32.Foundation.PCWSTR szFieldName, global::Windows.Win32.System.Variant.VARIANT* pvarField)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IRecordInfo*, void*, global::Windows.Win32.Foundation.PCWSTR, global::Windows.Win32.System.Variant.VARIANT*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[10])((global::Windows.Win32.System.Ole.IRecordInfo*)Unsafe.AsPointer(ref this), pvData, szFieldName, pvarField);
        }

        /// <summary>
        /// GetFieldNames at slot 14 can be called twice. A first call with rgBstrNames null reports
        /// the count in *pcNames, then a second call fills a buffer of that many BSTRs, which the
        /// caller frees.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetFieldNames(uint* pcNames, global::Windows.Win32.Foundation.BSTR* rgBstrNames)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IRecordInfo*, uint*, global::Windows.Win32.Foundation.BSTR*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[14])((global::Windows.Win32.System.Ole.IRecordInfo*)Unsafe.AsPointer(ref this), pcNames, rgBstrNames);
        }

        /// <summary>
        /// GetFieldNoCopy at slot 11 gives a VARIANT that refers into the record at pvData rather
        /// than a copy. *ppvDataCArray points inside that record, so both stay usable only while
        /// the record memory lives and must not be cleared as if owned.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetFieldNoCopy(void* pvData, global::Windows.Win32.Foundation.PCWSTR szFieldName, global::Windows.Win32.System.Variant.VARIANT* pvarField, void** ppvDataCArray)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IRecordInfo*, void*, global::Windows.Win32.Foundation.PCWSTR, global::Windows.Win32.System.Variant.VARIANT*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[11])((global::Windows.Win32.System.Ole.IRecordInfo*)Unsafe.AsPointer(ref this), pvData, szFieldName, pvarField, ppvDataCArray);
        }

        /// <summary>
        /// GetGuid at slot 6 writes the record type's GUID into *pguid.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetGuid(global::System.Guid* pguid)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IRecordInfo*, global::System.Guid*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((global::Windows.Win32.System.Ole.IRecordInfo*)Unsafe.AsPointer(ref this), pguid);
        }

        /// <summary>
        /// GetSize at slot 8 writes the record size in bytes into *pcbSize, the amount of memory
        /// needed to hold one record instance.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetSize(uint* pcbSize)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IRecordInfo*, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[8])((global::Windows.Win32.System.Ole.IRecordInfo*)Unsafe.AsPointer(ref this), pcbSize);
        }

        /// <summary>
        /// PutField at slot 12 copies *pvarField into the named field of the record at pvData.
        /// wFlags goes through as a raw uint, and the caller keeps ownership of its own VARIANT.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT PutField(uint wFlags, void* pvData, global::Windows.Win32.Foundation.PCWSTR szFieldName, global::Windows.Win32.System.Variant.VARIANT* pvarField)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IRecordInfo*, uint, void*, global::Windows.Win32.Foundation.PCWSTR, global::Windows.Win32.System.Variant.VARIANT*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[12])((global::Windows.Win32.System.Ole.IRecordInfo*)Unsafe.AsPointer(ref this), wFlags, pvData, szFieldName, pvarField);
        }

        /// <summary>
        /// PutFieldNoCopy at slot 13 has the same signature as PutField, but the record takes over
        /// the VARIANT's contents. The caller must therefore not clear that VARIANT afterwards.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT PutFieldNoCopy(uint wFlags, void* pvData, global::Windows.Win32.Foundation.PCWSTR szFieldName, global::Windows.Win32.System.Variant.VARIANT* pvarField)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IRecordInfo*, uint, void*, global::Windows.Win32.Foundation.PCWSTR, global::Windows.Win32.System.Variant.VARIANT*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[13])((global::Windows.Win32.System.Ole.IRecordInfo*)Unsafe.AsPointer(ref this), wFlags, pvData, szFieldName, pvarField);
        }

        /// <summary>
        /// Slot 0 QueryInterface for the record info. The returned pointer carries its own
        /// reference.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IRecordInfo*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.System.Ole.IRecordInfo*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }

        /// <summary>
        /// RecordCreateCopy at slot 17 allocates a new record, copies pvSource into it and writes
        /// its address into *ppvDest for the caller to own.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT RecordCreateCopy(void* pvSource, void** ppvDest)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Ole.IRecordInfo*, void*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[17])((global::Windows.Win32.System.Ole.IRecordInfo*)Unsafe.AsPointer(ref this), pvSource, ppvDest);
        }
    }
}

namespace Windows.Win32.System.Com
{
    internal unsafe partial struct ITypeInfo
    {
        /// <summary>
        /// AddressOfMember at slot 15 writes the address of member memid, for the kind given by
        /// invKind, into *ppv.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT AddressOfMember(int memid, global::Windows.Win32.System.Com.INVOKEKIND invKind, void** ppv)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, int, global::Windows.Win32.System.Com.INVOKEKIND, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[15])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), memid, invKind, ppv);
        }

        /// <summary>
        /// CreateInstance at slot 16 creates an object of the described type and returns interface
        /// riid in *ppvObj. pUnkOuter is forwarded for aggregation and may be null when there is
        /// none.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT CreateInstance(global::Windows.Win32.System.Com.IUnknown* pUnkOuter, global::System.Guid* riid, void** ppvObj)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, global::Windows.Win32.System.Com.IUnknown*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[16])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), pUnkOuter, riid, ppvObj);
        }

        /// <summary>
        /// GetContainingTypeLib at slot 18 writes the owning library into *ppTLib, with a reference
        /// the caller releases, and this type's index within it into *pIndex.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetContainingTypeLib(global::Windows.Win32.System.Com.ITypeLib** ppTLib, uint* pIndex)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, global::Windows.Win32.System.Com.ITypeLib**, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[18])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), ppTLib, pIndex);
        }

        /// <summary>
        /// GetDllEntry at slot 13 reports the module name, entry name and ordinal of member memid.
        /// Any BSTRs written belong to the caller.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetDllEntry(int memid, global::Windows.Win32.System.Com.INVOKEKIND invKind, global::Windows.Win32.Foundation.BSTR* pBstrDllName, global::Windows.Win32.Foundation.BSTR* pBstrName, ushort* pwOrdinal)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, int, global::Windows.Win32.System.Com.INVOKEKIND, global::Windows.Win32.Foundation.BSTR*, global::Windows.Win32.Foundation.BSTR*, ushort*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[13])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), memid, invKind, pBstrDllName, pBstrName, pwOrdinal);
        }

        /// <summary>
        /// GetDocumentation at slot 12 fills up to three BSTRs and a help context for memid. Each
        /// BSTR returned is the caller's to free.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetDocumentation(int memid, global::Windows.Win32.Foundation.BSTR* pBstrName, global::Windows.Win32.Foundation.BSTR* pBstrDocString, uint* pdwHelpContext, global::Windows.Win32.Foundation.BSTR* pBstrHelpFile)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, int, global::Windows.Win32.Foundation.BSTR*, global::Windows.Win32.Foundation.BSTR*, uint*, global::Windows.Win32.Foundation.BSTR*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[12])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), memid, pBstrName, pBstrDocString, pdwHelpContext, pBstrHelpFile);
        }

        /// <summary>
        /// GetFuncDesc at slot 5 returns a FUNCDESC owned by this type info. It must be handed back
        /// through ReleaseFuncDesc on the same object, not freed directly.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetFuncDesc(uint index, global::Windows.Win32.System.Com.FUNCDESC** ppFuncDesc)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, uint, global::Windows.Win32.System.Com.FUNCDESC**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[5])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), index, ppFuncDesc);
        }

        /// <summary>
        /// Unlike the IDispatch version, this slot 10 GetIDsOfNames takes no riid or lcid. pMemId
        /// must have room for cNames member IDs.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetIDsOfNames(global::Windows.Win32.Foundation.PWSTR* rgszNames, uint cNames, int* pMemId)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, global::Windows.Win32.Foundation.PWSTR*, uint, int*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[10])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), rgszNames, cNames, pMemId);
        }

        /// <summary>
        /// GetImplTypeFlags at slot 9 writes the flags of the implemented type at index into
        /// *pImplTypeFlags.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetImplTypeFlags(uint index, global::Windows.Win32.System.Com.IMPLTYPEFLAGS* pImplTypeFlags)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, uint, global::Windows.Win32.System.Com.IMPLTYPEFLAGS*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[9])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), index, pImplTypeFlags);
        }

        /// <summary>
        /// GetNames at slot 7 writes at most cMaxNames BSTRs into rgBstrNames and the number
        /// actually written into *pcNames. For example, a buffer of 3 with a two-parameter method
        /// yields 3 when the member name is counted first.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetNames(int memid, global::Windows.Win32.Foundation.BSTR* rgBstrNames, uint cMaxNames, uint* pcNames)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, int, global::Windows.Win32.Foundation.BSTR*, uint, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[7])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), memid, rgBstrNames, cMaxNames, pcNames);
        }

        /// <summary>
        /// GetRefTypeOfImplType at slot 8 writes a reference handle for the implemented type at
        /// index into *pRefType.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetRefTypeOfImplType(uint index, uint* pRefType)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, uint, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[8])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), index, pRefType);
        }

        /// <summary>
        /// GetTypeAttr at slot 3 returns a TYPEATTR block that this type info allocates. Every
        /// successful call needs a matching ReleaseTypeAttr.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetTypeAttr(global::Windows.Win32.System.Com.TYPEATTR** ppTypeAttr)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, global::Windows.Win32.System.Com.TYPEATTR**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[3])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), ppTypeAttr);
        }

        /// <summary>
        /// GetVarDesc at slot 6 returns a VARDESC for the variable at index. ReleaseVarDesc on this
        /// same type info gives it back.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT GetVarDesc(uint index, global::Windows.Win32.System.Com.VARDESC** ppVarDesc)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, uint, global::Windows.Win32.System.Com.VARDESC**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[6])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), index, ppVarDesc);
        }

        /// <summary>
        /// Invoke at slot 11 calls member memid on the object at pvInstance, which is the instance,
        /// not the type info. The out pointers are filled as in IDispatch Invoke.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT Invoke(void* pvInstance, int memid, global::Windows.Win32.System.Com.DISPATCH_FLAGS wFlags, global::Windows.Win32.System.Com.DISPPARAMS* pDispParams, global::Windows.Win32.System.Variant.VARIANT* pVarResult, global::Windows.Win32.System.Com.EXCEPINFO* pExcepInfo, uint* puArgErr)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, void*, int, global::Windows.Win32.System.Com.DISPATCH_FLAGS, global::Windows.Win32.System.Com.DISPPARAMS*, global::Windows.Win32.System.Variant.VARIANT*, global::Windows.Win32.System.Com.EXCEPINFO*, uint*, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[11])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), pvInstance, memid, wFlags, pDispParams, pVarResult, pExcepInfo, puArgErr);
        }

        /// <summary>
        /// Slot 0 QueryInterface for the type info. The pointer written to *ppvObject holds its own
        /// reference.
        /// </summary>
        internal unsafe global::Windows.Win32.Foundation.HRESULT QueryInterface(global::System.Guid* riid, void** ppvObject)
        {
            return ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT>)lpVtbl[0])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), riid, ppvObject);
        }

        /// <summary>
        /// ReleaseFuncDesc at slot 20 returns void, so there is no HRESULT to check. pFuncDesc must
        /// come from GetFuncDesc on this object and must not be used afterwards.
        /// </summary>
        internal unsafe void ReleaseFuncDesc(global::Windows.Win32.System.Com.FUNCDESC* pFuncDesc)
        {
            ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, global::Windows.Win32.System.Com.FUNCDESC*, void>)lpVtbl[20])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), pFuncDesc);
        }

        /// <summary>
        /// ReleaseTypeAttr at slot 19 gives back a TYPEATTR from GetTypeAttr. Using the pointer
        /// after this call reads memory the type info no longer holds for the caller.
        /// </summary>
        internal unsafe void ReleaseTypeAttr(global::Windows.Win32.System.Com.TYPEATTR* pTypeAttr)
        {
            ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, global::Windows.Win32.System.Com.TYPEATTR*, void>)lpVtbl[19])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), pTypeAttr);
        }

        /// <summary>
        /// ReleaseVarDesc at slot 21 pairs with GetVarDesc. It returns nothing, so a bad pointer
        /// cannot be detected here.
        /// </summary>
        internal unsafe void ReleaseVarDesc(global::Windows.Win32.System.Com.VARDESC* pVarDesc)
        {
            ((delegate* unmanaged[Stdcall]<global::Windows.Win32.System.Com.ITypeInfo*, global::Windows.Win32.System.Com.VARDESC*, void>)lpVtbl[21])((global::Windows.Win32.System.Com.ITypeInfo*)Unsafe.AsPointer(ref this), pVarDesc);
        }
    }
}
