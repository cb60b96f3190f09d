using System;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Variant;

namespace Windows.Win32.System.Com
{
	[Guid("00020401-0000-0000-C000-000000000046")]
	[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
	internal partial struct ITypeInfo : IVTable<ITypeInfo, ITypeInfo.Vtbl>, IVTable, IComIID
	{
		private unsafe void** lpVtbl;

		internal unsafe HRESULT QueryInterface(in Guid riid, out void* ppvObject)
		{
			fixed (void** ppvObjectLocal = &ppvObject)
			{
				fixed (Guid* riidLocal = &riid)
				{
					return this.QueryInterface(riidLocal, ppvObjectLocal);
				}
			}
		}

		internal unsafe HRESULT GetTypeAttr(out TYPEATTR* ppTypeAttr)
		{
			fixed (TYPEATTR** ppTypeAttrLocal = &ppTypeAttr)
			{
				return this.GetTypeAttr(ppTypeAttrLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetTypeAttr(ITypeInfo* pThis, TYPEATTR** ppTypeAttr)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetTypeAttr(ppTypeAttr);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetTypeComp(ITypeInfo* pThis, ITypeComp** ppTComp)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetTypeComp(ppTComp);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT GetFuncDesc(uint index, out FUNCDESC* ppFuncDesc)
		{
			fixed (FUNCDESC** ppFuncDescLocal = &ppFuncDesc)
			{
				return this.GetFuncDesc(index, ppFuncDescLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetFuncDesc(ITypeInfo* pThis, uint index, FUNCDESC** ppFuncDesc)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetFuncDesc(index, ppFuncDesc);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT GetVarDesc(uint index, out VARDESC* ppVarDesc)
		{
			fixed (VARDESC** ppVarDescLocal = &ppVarDesc)
			{
				return this.GetVarDesc(index, ppVarDescLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetVarDesc(ITypeInfo* pThis, uint index, VARDESC** ppVarDesc)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetVarDesc(index, ppVarDesc);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT GetNames(int memid, BSTR* rgBstrNames, uint cMaxNames, out uint pcNames)
		{
			fixed (uint* pcNamesLocal = &pcNames)
			{
				return this.GetNames(memid, rgBstrNames, cMaxNames, pcNamesLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetNames(ITypeInfo* pThis, int memid, BSTR* rgBstrNames, uint cMaxNames, uint* pcNames)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetNames(memid, rgBstrNames, cMaxNames, pcNames);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT GetRefTypeOfImplType(uint index, out uint pRefType)
		{
			fixed (uint* pRefTypeLocal = &pRefType)
			{
				return this.GetRefTypeOfImplType(index, pRefTypeLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetRefTypeOfImplType(ITypeInfo* pThis, uint index, uint* pRefType)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetRefTypeOfImplType(index, pRefType);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT GetImplTypeFlags(uint index, out IMPLTYPEFLAGS pImplTypeFlags)
		{
			fixed (IMPLTYPEFLAGS* pImplTypeFlagsLocal = &pImplTypeFlags)
			{
				return this.GetImplTypeFlags(index, pImplTypeFlagsLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetImplTypeFlags(ITypeInfo* pThis, uint index, IMPLTYPEFLAGS* pImplTypeFlags)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetImplTypeFlags(index, pImplTypeFlags);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT GetIDsOfNames(ReadOnlySpan<PWSTR> rgszNames, Span<int> pMemId)
		{
			fixed (int* pin_pMemId = &pMemId.GetPinnableReference())
			{
				fixed (PWSTR* pin_rgszNames = &rgszNames.GetPinnableReference())
				{
					if (rgszNames.Length != pMemId.Length)
					{
						throw new ArgumentException();
					}

					return this.GetIDsOfNames(pin_rgszNames, (uint)pMemId.Length, pin_pMemId);
				}
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetIDsOfNames(ITypeInfo* pThis, PWSTR* rgszNames, uint cNames, int* pMemId)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetIDsOfNames(rgszNames, cNames, pMemId);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT Invoke(void* pvInstance, int memid, DISPATCH_FLAGS wFlags, ref DISPPARAMS pDispParams, out VARIANT pVarResult, out EXCEPINFO pExcepInfo, out uint puArgErr)
		{
			fixed (uint* puArgErrLocal = &puArgErr)
			{
				fixed (EXCEPINFO* pExcepInfoLocal = &pExcepInfo)
				{
					fixed (VARIANT* pVarResultLocal = &pVarResult)
					{
						fixed (DISPPARAMS* pDispParamsLocal = &pDispParams)
						{
							return this.Invoke(pvInstance, memid, wFlags, pDispParamsLocal, pVarResultLocal, pExcepInfoLocal, puArgErrLocal);
						}
					}
				}
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT Invoke(ITypeInfo* pThis, void* pvInstance, int memid, DISPATCH_FLAGS wFlags, DISPPARAMS* pDispParams, VARIANT* pVarResult, EXCEPINFO* pExcepInfo, uint* puArgErr)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.Invoke(pvInstance, memid, wFlags, pDispParams, pVarResult, pExcepInfo, puArgErr);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT GetDocumentation(int memid, BSTR* pBstrName, BSTR* pBstrDocString, out uint pdwHelpContext, BSTR* pBstrHelpFile)
		{
			fixed (uint* pdwHelpContextLocal = &pdwHelpContext)
			{
				return this.GetDocumentation(memid, pBstrName, pBstrDocString, pdwHelpContextLocal, pBstrHelpFile);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetDocumentation(ITypeInfo* pThis, int memid, [Optional] BSTR* pBstrName, [Optional] BSTR* pBstrDocString, uint* pdwHelpContext, [Optional] BSTR* pBstrHelpFile)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetDocumentation(memid, pBstrName, pBstrDocString, pdwHelpContext, pBstrHelpFile);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT GetDllEntry(int memid, INVOKEKIND invKind, BSTR* pBstrDllName, BSTR* pBstrName, out ushort pwOrdinal)
		{
			fixed (ushort* pwOrdinalLocal = &pwOrdinal)
			{
				return this.GetDllEntry(memid, invKind, pBstrDllName, pBstrName, pwOrdinalLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetDllEntry(ITypeInfo* pThis, int memid, INVOKEKIND invKind, [Optional] BSTR* pBstrDllName, [Optional] BSTR* pBstrName, ushort* pwOrdinal)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetDllEntry(memid, invKind, pBstrDllName, pBstrName, pwOrdinal);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetRefTypeInfo(ITypeInfo* pThis, uint hRefType, ITypeInfo** ppTInfo)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetRefTypeInfo(hRefType, ppTInfo);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT AddressOfMember(int memid, INVOKEKIND invKind, out void* ppv)
		{
			fixed (void** ppvLocal = &ppv)
			{
				return this.AddressOfMember(memid, invKind, ppvLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT AddressOfMember(ITypeInfo* pThis, int memid, INVOKEKIND invKind, void** ppv)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.AddressOfMember(memid, invKind, ppv);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT CreateInstance(IUnknown* pUnkOuter, in Guid riid, out void* ppvObj)
		{
			fixed (void** ppvObjLocal = &ppvObj)
			{
				fixed (Guid* riidLocal = &riid)
				{
					return this.CreateInstance(pUnkOuter, riidLocal, ppvObjLocal);
				}
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT CreateInstance(ITypeInfo* pThis, IUnknown* pUnkOuter, Guid* riid, void** ppvObj)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.CreateInstance(pUnkOuter, riid, ppvObj);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetMops(ITypeInfo* pThis, int memid, BSTR* pBstrMops)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetMops(memid, pBstrMops);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe HRESULT GetContainingTypeLib(ITypeLib** ppTLib, out uint pIndex)
		{
			fixed (uint* pIndexLocal = &pIndex)
			{
				return this.GetContainingTypeLib(ppTLib, pIndexLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe HRESULT GetContainingTypeLib(ITypeInfo* pThis, ITypeLib** ppTLib, uint* pIndex)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				if (hr.Failed)
				{
					return hr;
				}

				return inst.GetContainingTypeLib(ppTLib, pIndex);
			}
			catch (Exception e)
			{
				return (HRESULT)e.HResult;
			}
		}

		internal unsafe void ReleaseTypeAttr(in TYPEATTR pTypeAttr)
		{
			fixed (TYPEATTR* pTypeAttrLocal = &pTypeAttr)
			{
				this.ReleaseTypeAttr(pTypeAttrLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe void ReleaseTypeAttr(ITypeInfo* pThis, TYPEATTR* pTypeAttr)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				hr.ThrowOnFailure();
				inst.ReleaseTypeAttr(pTypeAttr);
			}
			catch (Exception ex)
			{
				Environment.FailFast("COM object threw an exception from a non-HRESULT returning method.", ex);
				throw;
			}
		}

		internal unsafe void ReleaseFuncDesc(in FUNCDESC pFuncDesc)
		{
			fixed (FUNCDESC* pFuncDescLocal = &pFuncDesc)
			{
				this.ReleaseFuncDesc(pFuncDescLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe void ReleaseFuncDesc(ITypeInfo* pThis, FUNCDESC* pFuncDesc)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				hr.ThrowOnFailure();
				inst.ReleaseFuncDesc(pFuncDesc);
			}
			catch (Exception ex)
			{
				Environment.FailFast("COM object threw an exception from a non-HRESULT returning method.", ex);
				throw;
			}
		}

		internal unsafe void ReleaseVarDesc(in VARDESC pVarDesc)
		{
			fixed (VARDESC* pVarDescLocal = &pVarDesc)
			{
				this.ReleaseVarDesc(pVarDescLocal);
			}
		}

		[UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
		private static unsafe void ReleaseVarDesc(ITypeInfo* pThis, VARDESC* pVarDesc)
		{
			try
			{
				HRESULT hr = ComHelpers.UnwrapCCW<ITypeInfo, ITypeInfo.Interface>(pThis, out var inst);
				hr.ThrowOnFailure();
				inst.ReleaseVarDesc(pVarDesc);
			}
			catch (Exception ex)
			{
				Environment.FailFast("COM object threw an exception from a non-HRESULT returning method.", ex);
				throw;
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

		internal static readonly Guid IID_Guid = new Guid(132097u, 0, 0, 192, 0, 0, 0, 0, 0, 0, 70);

		[ComImport()]
		[Guid("00020401-0000-0000-C000-000000000046")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		internal interface Interface
		{
			[PreserveSig()]
			unsafe HRESULT GetTypeAttr(TYPEATTR** ppTypeAttr);

			[PreserveSig()]
			unsafe HRESULT GetTypeComp(ITypeComp** ppTComp);

			[PreserveSig()]
			unsafe HRESULT GetFuncDesc(uint index, FUNCDESC** ppFuncDesc);

			[PreserveSig()]
			unsafe HRESULT GetVarDesc(uint index, VARDESC** ppVarDesc);

			[PreserveSig()]
			unsafe HRESULT GetNames(int memid, BSTR* rgBstrNames, uint cMaxNames, uint* pcNames);

			[PreserveSig()]
			unsafe HRESULT GetRefTypeOfImplType(uint index, uint* pRefType);

			[PreserveSig()]
			unsafe HRESULT GetImplTypeFlags(uint index, IMPLTYPEFLAGS* pImplTypeFlags);

			[PreserveSig()]
			unsafe HRESULT GetIDsOfNames(PWSTR* rgszNames, uint cNames, int* pMemId);

			[PreserveSig()]
			unsafe HRESULT Invoke(void* pvInstance, int memid, DISPATCH_FLAGS wFlags, DISPPARAMS* pDispParams, VARIANT* pVarResult, EXCEPINFO* pExcepInfo, uint* puArgErr);

			[PreserveSig()]
			unsafe HRESULT GetDocumentation(int memid, [Optional] BSTR* pBstrName, [Optional] BSTR* pBstrDocString, uint* pdwHelpContext, [Optional] BSTR* pBstrHelpFile);

			[PreserveSig()]
			unsafe HRESULT GetDllEntry(int memid, INVOKEKIND invKind, [Optional] BSTR* pBstrDllName, [Optional] BSTR* pBstrName, ushort* pwOrdinal);

			[PreserveSig()]
			unsafe HRESULT GetRefTypeInfo(uint hRefType, ITypeInfo** ppTInfo);

			[PreserveSig()]
			unsafe HRESULT AddressOfMember(int memid, INVOKEKIND invKind, void** ppv);

			[PreserveSig()]
			unsafe HRESULT CreateInstance(IUnknown* pUnkOuter, Guid* riid, void** ppvObj);

			[PreserveSig()]
			unsafe HRESULT GetMops(int memid, BSTR* pBstrMops);

			[PreserveSig()]
			unsafe HRESULT GetContainingTypeLib(ITypeLib** ppTLib, uint* pIndex);

			[PreserveSig()]
			unsafe void ReleaseTypeAttr(TYPEATTR* pTypeAttr);

			[PreserveSig()]
			unsafe void ReleaseFuncDesc(FUNCDESC* pFuncDesc);

			[PreserveSig()]
			unsafe void ReleaseVarDesc(VARDESC* pVarDesc);
		}

		internal struct Vtbl
		{
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, Guid*, void**, HRESULT> QueryInterface_1;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, uint> AddRef_2;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, uint> Release_3;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, TYPEATTR**, HRESULT> GetTypeAttr_4;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, ITypeComp**, HRESULT> GetTypeComp_5;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, uint, FUNCDESC**, HRESULT> GetFuncDesc_6;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, uint, VARDESC**, HRESULT> GetVarDesc_7;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, int, BSTR*, uint, uint*, HRESULT> GetNames_8;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, uint, uint*, HRESULT> GetRefTypeOfImplType_9;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, uint, IMPLTYPEFLAGS*, HRESULT> GetImplTypeFlags_10;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, PWSTR*, uint, int*, HRESULT> GetIDsOfNames_11;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, void*, int, DISPATCH_FLAGS, DISPPARAMS*, VARIANT*, EXCEPINFO*, uint*, HRESULT> Invoke_12;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, int, BSTR*, BSTR*, uint*, BSTR*, HRESULT> GetDocumentation_13;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, int, INVOKEKIND, BSTR*, BSTR*, ushort*, HRESULT> GetDllEntry_14;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, uint, ITypeInfo**, HRESULT> GetRefTypeInfo_15;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, int, INVOKEKIND, void**, HRESULT> AddressOfMember_16;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, IUnknown*, Guid*, void**, HRESULT> CreateInstance_17;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, int, BSTR*, HRESULT> GetMops_18;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, ITypeLib**, uint*, HRESULT> GetContainingTypeLib_19;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, TYPEATTR*, void> ReleaseTypeAttr_20;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, FUNCDESC*, void> ReleaseFuncDesc_21;
			internal unsafe delegate* unmanaged[Stdcall]<ITypeInfo*, VARDESC*, void> ReleaseVarDesc_22;
		}
	}
}
