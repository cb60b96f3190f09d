using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.System.Com;
using Windows.Win32.System.Ole;
using Windows.Win32.System.SystemServices;
using Windows.Win32.System.Variant;
using Windows.Win32.UI.WindowsAndMessaging;
using static Windows.Win32.PInvoke;

namespace Windows.Win32.System.Ole
{
    /// <summary>
    ///  OLE_HANDLE allows for 'workstation independent' handles suitable for use over RPC (Microsoft-specific)
    /// </summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    [DebuggerDisplay("{Value}")]
    internal readonly struct OLE_HANDLE(
        uint value)
        :
        IEquatable<OLE_HANDLE>
    {
        internal readonly uint Value = value;

        // Conversion operators
        public static explicit operator HICON(OLE_HANDLE handle) => new((nint)(int)handle.Value);
        public static explicit operator HBITMAP(OLE_HANDLE handle) => new((nint)(int)handle.Value);
        public static explicit operator HPALETTE(OLE_HANDLE handle) => new((nint)(int)handle.Value);
        public static explicit operator HMETAFILE(OLE_HANDLE handle) => new((nint)(int)handle.Value);
        public static explicit operator HENHMETAFILE(OLE_HANDLE handle) => new((nint)(int)handle.Value);

        public static implicit operator uint(OLE_HANDLE value) => value.Value;

        public static explicit operator OLE_HANDLE(uint value) => new(value);

        public static bool operator ==(OLE_HANDLE left, OLE_HANDLE right) => left.Value == right.Value;

        public static bool operator !=(OLE_HANDLE left, OLE_HANDLE right) => !(left == right);

        public bool Equals(OLE_HANDLE other)
        {
            return Value == other.Value;
        }

        public override bool Equals([NotNullWhen(true)] object? obj)
        {
            return obj is OLE_HANDLE other && Equals(other);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return $"0x{Value:x}";
        }

        public static implicit operator nint(OLE_HANDLE value) => new IntPtr((long)value.Value);

        public static explicit operator OLE_HANDLE(nint value) => new((uint)value.ToInt32());
    }

    [StructLayout(LayoutKind.Sequential)]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct ARRAYDESC
    {
        internal TYPEDESC tdescElem;

        internal ushort cDims;

        internal VariableLengthInlineArray<SAFEARRAYBOUND> rgbounds;

        internal static unsafe int SizeOf(int count)
        {
            int size = sizeof(ARRAYDESC);

            if (count > 1)
            {
                size += checked((count - 1) * sizeof(SAFEARRAYBOUND));
            }
            else if (count < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            return size;
        }
    }
}


namespace Windows.Win32.System.Ole
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    [Guid("A6EF9860-C720-11D0-9337-00A0C90DCAA9")]
    internal unsafe partial struct IDispatchEx : IVTable<IDispatchEx, IDispatchEx.Vtbl>, IVTable, IComIID
    {
        private void** lpVtbl;

        internal static readonly Guid IID_Guid = new Guid(0xA6EF9860, 0xC720, 0x11D0, 0x93, 0x37, 0x00, 0xA0, 0xC9, 0x0D, 0xCA, 0xA9);

        internal HRESULT QueryInterface(in Guid riid, out void* ppvObject)
        {
            fixed (void** ppvObjectLocal = &ppvObject)
            fixed (Guid* riidLocal = &riid)
            {
                return QueryInterface(riidLocal, ppvObjectLocal);
            }
        }

        internal HRESULT GetTypeInfoCount(out uint pctinfo)
        {
            fixed (uint* pctinfoLocal = &pctinfo)
            {
                return GetTypeInfoCount(pctinfoLocal);
            }
        }

        internal HRESULT GetIDsOfNames(in Guid riid, ReadOnlySpan<PWSTR> rgszNames, uint lcid, Span<int> rgDispId)
        {
            fixed (PWSTR* rgszNamesLocal = &rgszNames.GetPinnableReference())
            fixed (Guid* riidLocal = &riid)
            fixed (int* rgDispIdLocal = &rgDispId.GetPinnableReference())
            {
                if (rgszNames.Length != rgDispId.Length)
                {
                    throw new ArgumentException();
                }

                return GetIDsOfNames(riidLocal, rgszNamesLocal, (uint)rgDispId.Length, lcid, rgDispIdLocal);
            }
        }

        internal HRESULT Invoke(int dispIdMember, in Guid riid, uint lcid, DISPATCH_FLAGS wFlags, in DISPPARAMS pDispParams, VARIANT* pVarResult, EXCEPINFO* pExcepInfo, uint* puArgErr)
        {
            fixed (DISPPARAMS* pDispParamsLocal = &pDispParams)
            fixed (Guid* riidLocal = &riid)
            {
                return Invoke(dispIdMember, riidLocal, lcid, wFlags, pDispParamsLocal, pVarResult, pExcepInfo, puArgErr);
            }
        }

        internal HRESULT GetDispID(BSTR bstrName, uint grfdex, out int pid)
        {
            fixed (int* pidLocal = &pid)
            {
                return GetDispID(bstrName, grfdex, pidLocal);
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT GetDispID(IDispatchEx* pThis, BSTR bstrName, uint grfdex, int* pid)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDispatchEx, IDispatchEx.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.GetDispID(bstrName, grfdex, pid);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT InvokeEx(int id, uint lcid, ushort wFlags, in DISPPARAMS pdp, VARIANT* pvarRes, EXCEPINFO* pei, global::Windows.Win32.System.Com.IServiceProvider* pspCaller)
        {
            fixed (DISPPARAMS* pdpLocal = &pdp)
            {
                return InvokeEx(id, lcid, wFlags, pdpLocal, pvarRes, pei, pspCaller);
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT InvokeEx(IDispatchEx* pThis, int id, uint lcid, ushort wFlags, DISPPARAMS* pdp, [Optional] VARIANT* pvarRes, [Optional] EXCEPINFO* pei, [Optional] global::Windows.Win32.System.Com.IServiceProvider* pspCaller)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDispatchEx, IDispatchEx.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.InvokeEx(id, lcid, wFlags, pdp, pvarRes, pei, pspCaller);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT DeleteMemberByName(IDispatchEx* pThis, BSTR bstrName, uint grfdex)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDispatchEx, IDispatchEx.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.DeleteMemberByName(bstrName, grfdex);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT DeleteMemberByDispID(IDispatchEx* pThis, int id)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDispatchEx, IDispatchEx.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.DeleteMemberByDispID(id);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT GetMemberProperties(int id, uint grfdexFetch, out FDEX_PROP_FLAGS pgrfdex)
        {
            fixed (FDEX_PROP_FLAGS* pgrfdexLocal = &pgrfdex)
            {
                return GetMemberProperties(id, grfdexFetch, pgrfdexLocal);
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT GetMemberProperties(IDispatchEx* pThis, int id, uint grfdexFetch, FDEX_PROP_FLAGS* pgrfdex)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDispatchEx, IDispatchEx.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.GetMemberProperties(id, grfdexFetch, pgrfdex);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT GetMemberName(IDispatchEx* pThis, int id, BSTR* pbstrName)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDispatchEx, IDispatchEx.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.GetMemberName(id, pbstrName);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        internal HRESULT GetNextDispID(uint grfdex, int id, out int pid)
        {
            fixed (int* pidLocal = &pid)
            {
                return GetNextDispID(grfdex, id, pidLocal);
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT GetNextDispID(IDispatchEx* pThis, uint grfdex, int id, int* pid)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDispatchEx, IDispatchEx.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.GetNextDispID(grfdex, id, pid);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        private static HRESULT GetNameSpaceParent(IDispatchEx* pThis, IUnknown** ppunk)
        {
            try
            {
                HRESULT __hr = ComHelpers.UnwrapCCW<IDispatchEx, IDispatchEx.Interface>(pThis, out var __iface);
                if (__hr.Failed)
                {
                    return __hr;
                }

                return __iface.GetNameSpaceParent(ppunk);
            }
            catch (Exception __exception)
            {
                return (HRESULT)__exception.HResult;
            }
        }

        [ComImport]
        [Guid("A6EF9860-C720-11D0-9337-00A0C90DCAA9")]
        [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
        internal interface Interface
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT GetDispID(BSTR bstrName, uint grfdex, int* pid);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT InvokeEx(int id, uint lcid, ushort wFlags, DISPPARAMS* pdp, [Optional] VARIANT* pvarRes, [Optional] EXCEPINFO* pei, [Optional] global::Windows.Win32.System.Com.IServiceProvider* pspCaller);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT DeleteMemberByName(BSTR bstrName, uint grfdex);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT DeleteMemberByDispID(int id);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT GetMemberProperties(int id, uint grfdexFetch, FDEX_PROP_FLAGS* pgrfdex);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT GetMemberName(int id, BSTR* pbstrName);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT GetNextDispID(uint grfdex, int id, int* pid);

            [MethodImpl(MethodImplOptions.PreserveSig)]
            HRESULT GetNameSpaceParent(IUnknown** ppunk);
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
            internal delegate* unmanaged[Stdcall]<IDispatchEx*, global::System.Guid*, void**, global::Windows.Win32.Foundation.HRESULT> QueryInterface_1;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, uint> AddRef_2;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, uint> Release_3;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, uint*, global::Windows.Win32.Foundation.HRESULT> GetTypeInfoCount_4;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, uint, uint, global::Windows.Win32.System.Com.ITypeInfo**, global::Windows.Win32.Foundation.HRESULT> GetTypeInfo_5;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, global::System.Guid*, global::Windows.Win32.Foundation.PWSTR*, uint, uint, int*, global::Windows.Win32.Foundation.HRESULT> GetIDsOfNames_6;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, int, global::System.Guid*, uint, global::Windows.Win32.System.Com.DISPATCH_FLAGS, global::Windows.Win32.System.Com.DISPPARAMS*, global::Windows.Win32.System.Variant.VARIANT*, global::Windows.Win32.System.Com.EXCEPINFO*, uint*, global::Windows.Win32.Foundation.HRESULT> Invoke_7;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, global::Windows.Win32.Foundation.BSTR, uint, int*, global::Windows.Win32.Foundation.HRESULT> GetDispID_8;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, int, uint, ushort, global::Windows.Win32.System.Com.DISPPARAMS*, global::Windows.Win32.System.Variant.VARIANT*, global::Windows.Win32.System.Com.EXCEPINFO*, global::Windows.Win32.System.Com.IServiceProvider*, global::Windows.Win32.Foundation.HRESULT> InvokeEx_9;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, global::Windows.Win32.Foundation.BSTR, uint, global::Windows.Win32.Foundation.HRESULT> DeleteMemberByName_10;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, int, global::Windows.Win32.Foundation.HRESULT> DeleteMemberByDispID_11;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, int, uint, global::Windows.Win32.System.Ole.FDEX_PROP_FLAGS*, global::Windows.Win32.Foundation.HRESULT> GetMemberProperties_12;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, int, global::Windows.Win32.Foundation.BSTR*, global::Windows.Win32.Foundation.HRESULT> GetMemberName_13;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, uint, int, int*, global::Windows.Win32.Foundation.HRESULT> GetNextDispID_14;

            internal delegate* unmanaged[Stdcall]<IDispatchEx*, global::Windows.Win32.System.Com.IUnknown**, global::Windows.Win32.Foundation.HRESULT> GetNameSpaceParent_15;
        }
    }
}
