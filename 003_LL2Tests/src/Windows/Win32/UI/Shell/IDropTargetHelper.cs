using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Ole;
namespace Windows.Win32.UI.Shell;
[SupportedOSPlatform("windows5.0")]
[Guid("4657278B-411B-11D2-839A-00C04FD918D0")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe partial struct IDropTargetHelper : IVTable<IDropTargetHelper, IDropTargetHelper.Vtbl>, IVTable, IComIID
{
    private void** lpVtbl;

    internal static readonly Guid IID_Guid = new Guid(0x4657278B, 0x411B, 0x11D2, 0x83, 0x9A, 0x00, 0xC0, 0x4F, 0xD9, 0x18, 0xD0);
    internal unsafe HRESULT QueryInterface(in Guid riid, out void* ppvObject)
    {
        fixed (void** _ppvObject = &ppvObject)
        fixed (Guid* _riid = &riid)
            return QueryInterface(_riid, _ppvObject);
    }
    internal unsafe HRESULT DragEnter(HWND hwndTarget, IDataObject* pDataObject, in Point ppt, DROPEFFECT dwEffect)
    {
        fixed (Point* _ppt = &ppt)
            return this.DragEnter(hwndTarget, pDataObject, _ppt, dwEffect);
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    static HRESULT DragEnter(IDropTargetHelper* pThis, HWND hwndTarget, IDataObject* pDataObject, Point* ppt, DROPEFFECT dwEffect)
    {
        try
        {
            var hr = ComHelpers.UnwrapCCW<IDropTargetHelper, IDropTargetHelper.Interface>(pThis, out var @object);
            if (hr.Failed) return hr;
            return @object.DragEnter(hwndTarget, pDataObject, ppt, dwEffect);
        }
        catch (global::System.Exception e)
        {
            return e.HResult;
        }
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    static HRESULT DragLeave(IDropTargetHelper* pThis)
    {
        try
        {
            var hr = ComHelpers.UnwrapCCW<IDropTargetHelper, IDropTargetHelper.Interface>(pThis, out var @object);
            if (hr.Failed) return hr;
            return @object.DragLeave();
        }
        catch (global::System.Exception e)
        {
            return e.HResult;
        }
    }
    internal unsafe HRESULT DragOver(in Point ppt, DROPEFFECT dwEffect)
    {
        fixed (Point* _ppt = &ppt)
            return this.DragOver(_ppt, dwEffect);
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    static HRESULT DragOver(IDropTargetHelper* pThis, Point* ppt, DROPEFFECT dwEffect)
    {
        try
        {
            var hr = ComHelpers.UnwrapCCW<IDropTargetHelper, IDropTargetHelper.Interface>(pThis, out var @object);
            if (hr.Failed) return hr;
            return @object.DragOver(ppt, dwEffect);
        }
        catch (global::System.Exception e)
        {
            return e.HResult;
        }
    }
    internal unsafe HRESULT Drop(IDataObject* pDataObject, in Point ppt, DROPEFFECT dwEffect)
    {
        fixed (Point* _ppt = &ppt)
            return this.Drop(pDataObject, _ppt, dwEffect);
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    static HRESULT Drop(IDropTargetHelper* pThis, IDataObject* pDataObject, Point* ppt, DROPEFFECT dwEffect)
    {
        try
        {
            var hr = ComHelpers.UnwrapCCW<IDropTargetHelper, IDropTargetHelper.Interface>(pThis, out var @object);
            if (hr.Failed) return hr;
            return @object.Drop(pDataObject, ppt, dwEffect);
        }
        catch (global::System.Exception e)
        {
            return e.HResult;
        }
    }
    [UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
    static HRESULT Show(IDropTargetHelper* pThis, BOOL fShow)
    {
        try
        {
            var hr = ComHelpers.UnwrapCCW<IDropTargetHelper, IDropTargetHelper.Interface>(pThis, out var @object);
            if (hr.Failed) return hr;
            return @object.Show(fShow);
        }
        catch (global::System.Exception e)
        {
            return e.HResult;
        }
    }
    internal unsafe HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        Guid iid = typeof(T).GUID;
        HRESULT hr = this.QueryInterface(in iid, out void* pv);
        if (hr.Succeeded)
        {
            ppv = (T*)pv;
        }
        else
        {
            ppv = null;
        }
        return hr;
    }

    [ComImport,
    Guid("4657278B-411B-11D2-839A-00C04FD918D0"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    SupportedOSPlatform("windows5.0")]
    internal interface Interface
    {
        [PreserveSig]
        unsafe HRESULT DragEnter(HWND hwndTarget, IDataObject* pDataObject, Point* ppt, DROPEFFECT dwEffect);

        [PreserveSig]
        HRESULT DragLeave();

        [PreserveSig]
        unsafe HRESULT DragOver(Point* ppt, DROPEFFECT dwEffect);

        [PreserveSig]
        unsafe HRESULT Drop(IDataObject* pDataObject, Point* ppt, DROPEFFECT dwEffect);

        [PreserveSig]
        HRESULT Show(BOOL fShow);
    }

    internal struct Vtbl
    {
        internal unsafe delegate* unmanaged[Stdcall]<IDropTargetHelper*, Guid*, void**, global::Windows.Win32.Foundation.HRESULT> QueryInterface_1;

        internal unsafe delegate* unmanaged[Stdcall]<IDropTargetHelper*, uint> AddRef_2;

        internal unsafe delegate* unmanaged[Stdcall]<IDropTargetHelper*, uint> Release_3;

        internal unsafe delegate* unmanaged[Stdcall]<IDropTargetHelper*, HWND, IDataObject*, Point*, DROPEFFECT, HRESULT> DragEnter_4;

        internal unsafe delegate* unmanaged[Stdcall]<IDropTargetHelper*, HRESULT> DragLeave_5;

        internal unsafe delegate* unmanaged[Stdcall]<IDropTargetHelper*, Point*, DROPEFFECT, HRESULT> DragOver_6;

        internal unsafe delegate* unmanaged[Stdcall]<IDropTargetHelper*, IDataObject*, Point*, DROPEFFECT, HRESULT> Drop_7;

        internal unsafe delegate* unmanaged[Stdcall]<IDropTargetHelper*, BOOL, HRESULT> Show_8;
    }
}
