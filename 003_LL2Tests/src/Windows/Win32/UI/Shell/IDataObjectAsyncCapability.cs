/*
 * Describes a native COM interface for asynchronous data transfer and bridges it in both
 * directions. Managed code holds a pointer to this struct and calls through the function table
 * that lpVtbl points at. Native code calls a managed Interface implementation through the static
 * UnmanagedCallersOnly entry points. Each entry point unwraps pThis into that implementation,
 * forwards its arguments and returns an HRESULT, turning any thrown exception into the exception's
 * HResult. Vtbl fixes the slot order, and IID_Guid names the interface for QueryInterface.
 */
using Windows.Win32;
using System.Security;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.UI.Shell
{
	/// <summary>
	/// Includes methods that allow an implementer to provide asynchronous data transfers.
	/// </summary>
	[Guid("3D8B0590-F691-11D2-8EA9-006097DF5BD4")]
	[SupportedOSPlatform("windows8.0")]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
	internal partial struct IDataObjectAsyncCapability : IVTable<IDataObjectAsyncCapability, IDataObjectAsyncCapability.Vtbl>, IVTable, IComIID
	{
		/// <summary>
		/// Points at the function table laid out as Vtbl, and must stay the first field so a native
		/// interface pointer can be read as a pointer to this struct.
		/// </summary>
		private unsafe void** lpVtbl;

		/// <summary>
		/// Pins riid and ppvObject with fixed so their addresses can be passed to the pointer
		/// overload. The pins hold only for the duration of that call.
		/// </summary>
		internal unsafe HRESULT QueryInterface(in Guid riid, out void* ppvObject)
		{
			fixed (void** ppvObjectLocal = &ppvObject)
			fixed (Guid* riidLocal = &riid)
				return QueryInterface(riidLocal, ppvObjectLocal);
		}

		#region IComIID Members

		/// <summary>
		/// Holds the same GUID as the Guid attributes on this struct and on Interface, so changing
		/// one means changing all three or lookups stop matching.
		/// </summary>
		internal static readonly Guid IID_Guid = new Guid(0x3D8B0590, 0xF691, 0x11D2, 0x8E, 0xA9, 0x00, 0x60, 0x97, 0xDF, 0x5B, 0xD4);

		#endregion
		// HRESULT SetAsyncMode([In] BOOL fDoOpAsync);
		[global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
		private static unsafe HRESULT SetAsyncMode(IDataObjectAsyncCapability* pThis, BOOL fDoOpAsync)
		{
			// An exception must not cross from an UnmanagedCallersOnly method into native code, so
			// every entry point catches it and returns its HResult instead.
			try
			{
				// If pThis cannot be unwrapped into a managed Interface implementation, that
				// failure code goes straight back to the caller and no implementation method runs.
				var hr = ComHelpers.UnwrapCCW<IDataObjectAsyncCapability, Interface>(pThis, out var @this);
				if (hr.Failed)
					return hr;
				// The implementation's HRESULT is returned unchanged, so success codes and error
				// codes reach native code exactly as it chose them.
				return @this.SetAsyncMode(fDoOpAsync);
			}
			catch (Exception ex)
			{
				return (HRESULT)ex.HResult;
			}
		}

		// HRESULT GetAsyncMode([Out] BOOL* pfIsOpAsync);
		internal unsafe HRESULT GetAsyncMode(out BOOL pfIsOpAsync)
		{
			// Pins the out variable so the pointer overload can write the mode flag straight into
			// the caller's BOOL.
			fixed (BOOL* pfIsOpAsyncLocal = &pfIsOpAsync)
				return GetAsyncMode(pfIsOpAsyncLocal);
		}

		[global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
		private static unsafe HRESULT GetAsyncMode(IDataObjectAsyncCapability* pThis, BOOL* pfIsOpAsync)
		{
			try
			{
				var hr = ComHelpers.UnwrapCCW<IDataObjectAsyncCapability, Interface>(pThis, out var @this);
				if (hr.Failed)
					return hr;
				// pfIsOpAsync is handed on as a raw pointer, so the implementation writes the
				// result directly into native memory.
				return @this.GetAsyncMode(pfIsOpAsync);
			}
			catch (Exception ex)
			{
				return (HRESULT)ex.HResult;
			}
		}

		// HRESULT StartOperation([In, Optional] IBindCtx* pbcReserved);
		[global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
		private static unsafe HRESULT StartOperation(IDataObjectAsyncCapability* pThis, [Optional] IBindCtx* pbcReserved)
		{
			try
			{
				var hr = ComHelpers.UnwrapCCW<IDataObjectAsyncCapability, Interface>(pThis, out var @this);
				if (hr.Failed)
					return hr;
				// pbcReserved is optional and may be null, and it is forwarded without any check.
				return @this.StartOperation(pbcReserved);
			}
			catch (Exception ex)
			{
				return (HRESULT)ex.HResult;
			}
		}

		// HRESULT InOperation([Out] BOOL* pfInAsyncOp);
		internal unsafe HRESULT InOperation(out BOOL pfInAsyncOp)
		{
			// Pins the out variable so the pointer overload can write the in-operation flag
			// directly into it.
			fixed (BOOL* pfInAsyncOpLocal = &pfInAsyncOp)
				return InOperation(pfInAsyncOpLocal);
		}

		[global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
		private static unsafe HRESULT InOperation(IDataObjectAsyncCapability* pThis, BOOL* pfInAsyncOp)
		{
			try
			{
				var hr = ComHelpers.UnwrapCCW<IDataObjectAsyncCapability, Interface>(pThis, out var @this);
				if (hr.Failed)
					return hr;
				return @this.InOperation(pfInAsyncOp);
			}
			catch (Exception ex)
			{
				return (HRESULT)ex.HResult;
			}
		}

		// HRESULT EndOperation([In] HRESULT hResult, [In, Optional] IBindCtx* pbcReserved, [In] uint dwEffects);
		[global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
		private static unsafe HRESULT EndOperation(IDataObjectAsyncCapability* pThis, HRESULT hResult, IBindCtx* pbcReserved, uint dwEffects)
		{
			try
			{
				var hr = ComHelpers.UnwrapCCW<IDataObjectAsyncCapability, Interface>(pThis, out var @this);
				if (hr.Failed)
					return hr;
				// hResult is the outcome the caller reports and is only forwarded. The value
				// returned here is the implementation's own status, not hResult.
				return @this.EndOperation(hResult, pbcReserved, dwEffects);
			}
			catch (Exception ex)
			{
				return (HRESULT)ex.HResult;
			}
		}

		/// <summary>
		/// Takes the IID from T's Guid attribute, so T must carry the GUID of the native interface
		/// it mirrors. On failure ppv is set to null rather than left unassigned, and the HRESULT
		/// says why.
		/// </summary>
		internal unsafe HRESULT QueryInterface<T>(out T* ppv) where T : unmanaged
		{
			HRESULT result;
			void* lpObject;
			result = QueryInterface(typeof(T).GUID, out lpObject);
			if (result.Succeeded)
				ppv = (T*)lpObject;
			else
				ppv = null;
			return result;
		}

		#region Interface
		/// <summary>
		/// PreserveSig keeps HRESULTs as return values instead of exceptions. Member order must
		/// match Vtbl slots 4 to 8, because an IUnknown-based interface is dispatched by position.
		/// </summary>
		[ComImport, Guid("3D8B0590-F691-11D2-8EA9-006097DF5BD4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows8.0")]
		internal interface Interface
		{
			[PreserveSig]
			HRESULT SetAsyncMode(Windows.Win32.Foundation.BOOL fDoOpAsync);
			[PreserveSig]
			unsafe HRESULT GetAsyncMode(Windows.Win32.Foundation.BOOL* pfIsOpAsync);
			[PreserveSig]
			unsafe HRESULT StartOperation([Optional] Windows.Win32.System.Com.IBindCtx* pbcReserved);
			[PreserveSig]
			unsafe HRESULT InOperation(Windows.Win32.Foundation.BOOL* pfInAsyncOp);
			[PreserveSig]
			unsafe HRESULT EndOperation(Windows.Win32.Foundation.HRESULT hResult, Windows.Win32.System.Com.IBindCtx* pbcReserved, uint dwEffects);
		}
		#endregion

		#region Vtbl
		/// <summary>
		/// Slot order is the binary contract. The three IUnknown entries come first, then the
		/// interface methods in declaration order, and each numeric suffix is the slot position
		/// counting from 1. Moving a field would make calls land on the wrong native function.
		/// </summary>
		internal struct Vtbl
		{
			internal unsafe delegate* unmanaged[Stdcall]<IDataObjectAsyncCapability*, Guid*, void**, HRESULT> QueryInterface_1;
			internal unsafe delegate* unmanaged[Stdcall]<IDataObjectAsyncCapability*, uint> AddRef_2;
			internal unsafe delegate* unmanaged[Stdcall]<IDataObjectAsyncCapability*, uint> Release_3;
			internal unsafe delegate* unmanaged[Stdcall]<IDataObjectAsyncCapability*, BOOL, HRESULT> SetAsyncMode_4;
			internal unsafe delegate* unmanaged[Stdcall]<IDataObjectAsyncCapability*, BOOL*, HRESULT> GetAsyncMode_5;
			internal unsafe delegate* unmanaged[Stdcall]<IDataObjectAsyncCapability*, IBindCtx*, HRESULT> StartOperation_6;
			internal unsafe delegate* unmanaged[Stdcall]<IDataObjectAsyncCapability*, BOOL*, HRESULT> InOperation_7;
			internal unsafe delegate* unmanaged[Stdcall]<IDataObjectAsyncCapability*, HRESULT, IBindCtx*, uint, HRESULT> EndOperation_8;
		}
		#endregion
	}
}
