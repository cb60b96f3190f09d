/*
 * Extends the drag-image helper with SetFlags while keeping the first five function-table slots
 * the same as IDragSourceHelper's. Because of that shared layout, the first five slots can be
 * called through either type. Managed code calls through lpVtbl, and native code reaches a managed
 * Interface implementation through the static entry points. Each entry point unwraps pThis,
 * forwards its arguments and turns exceptions into HRESULTs.
 */
using Windows.Win32;
using System.Security;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using System;
using Windows.Win32.UI.Shell;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.UI.Shell
{
	/// <summary>
	/// Extends the IDragSourceHelper interface to include a method that specifies whether the drag image can be displayed when the drag cursor is over the drag source window.
	/// </summary>
	[Guid("83E07D0D-0C5F-4163-BF1A-60B274051E40")]
	[SupportedOSPlatform("windows6.0.6000")]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
	internal partial struct IDragSourceHelper2 : IVTable<IDragSourceHelper2, IDragSourceHelper2.Vtbl>, IVTable, IComIID
	{
		/// <summary>
		/// Points at a table laid out as Vtbl, and must stay the first field so a native interface
		/// pointer maps onto this struct.
		/// </summary>
		private unsafe void** lpVtbl;

		internal unsafe HRESULT QueryInterface(in Guid riid, out void* ppvObject)
		{
			fixed (void** ppvObjectLocal = &ppvObject)
			fixed (Guid* riidLocal = &riid)
				return QueryInterface(riidLocal, ppvObjectLocal);
		}

		#region IComIID Members

		/// <summary>
		/// Matches the Guid attributes on this struct and on Interface, and differs from
		/// IDragSourceHelper's IID, so each type is found separately by QueryInterface.
		/// </summary>
		internal static readonly Guid IID_Guid = new Guid(0x83E07D0D, 0x0C5F, 0x4163, 0xBF, 0x1A, 0x60, 0xB2, 0x74, 0x05, 0x1E, 0x40);

		#endregion
		// HRESULT InitializeFromBitmap([In] const SHDRAGIMAGE* pshdi, [In] IDataObject* pDataObject);
		internal unsafe HRESULT InitializeFromBitmap(in SHDRAGIMAGE pshdi, IDataObject* pDataObject)
		{
			// Pins the in argument so the native callee reads the caller's SHDRAGIMAGE directly.
			fixed (SHDRAGIMAGE* pshdiLocal = &pshdi)
				return InitializeFromBitmap(pshdiLocal, pDataObject);
		}

		[global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
		private static unsafe HRESULT InitializeFromBitmap(IDragSourceHelper2* pThis, SHDRAGIMAGE* pshdi, IDataObject* pDataObject)
		{
			// Exceptions must not escape into native code, so each is returned as its HResult.
			try
			{
				// If the unwrap fails, its HRESULT is returned and no managed method runs.
				var hr = ComHelpers.UnwrapCCW<IDragSourceHelper2, Interface>(pThis, out var @this);
				if (hr.Failed)
					return hr;
				return @this.InitializeFromBitmap(pshdi, pDataObject);
			}
			catch (Exception ex)
			{
				return (HRESULT)ex.HResult;
			}
		}

		// HRESULT InitializeFromWindow([In] HWND hwnd, [In, Optional] const POINT* ppt, [In] IDataObject* pDataObject);
		[global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
		private static unsafe HRESULT InitializeFromWindow(IDragSourceHelper2* pThis, HWND hwnd, [Optional] Point* ppt, IDataObject* pDataObject)
		{
			try
			{
				var hr = ComHelpers.UnwrapCCW<IDragSourceHelper2, Interface>(pThis, out var @this);
				if (hr.Failed)
					return hr;
				// ppt may be null because the point is optional, and it is forwarded unchecked.
				return @this.InitializeFromWindow(hwnd, ppt, pDataObject);
			}
			catch (Exception ex)
			{
				return (HRESULT)ex.HResult;
			}
		}

		// HRESULT SetFlags([In] uint dwFlags);
		[global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
		private static unsafe HRESULT SetFlags(IDragSourceHelper2* pThis, uint dwFlags)
		{
			try
			{
				var hr = ComHelpers.UnwrapCCW<IDragSourceHelper2, Interface>(pThis, out var @this);
				if (hr.Failed)
					return hr;
				// dwFlags is passed through without validation, so the implementation decides
				// which bits it accepts.
				return @this.SetFlags(dwFlags);
			}
			catch (Exception ex)
			{
				return (HRESULT)ex.HResult;
			}
		}

		internal unsafe HRESULT QueryInterface<T>(out T* ppv) where T : unmanaged
		{
			HRESULT result;
			void* lpObject;
			// The IID comes from T's Guid attribute, and ppv is nulled on failure so callers never
			// hold a stale pointer.
			result = QueryInterface(typeof(T).GUID, out lpObject);
			if (result.Succeeded)
				ppv = (T*)lpObject;
			else
				ppv = null;
			return result;
		}

		#region Interface
		/// <summary>
		/// Classic COM interop builds an interface's slots only from the members it declares
		/// itself. The inherited methods are therefore redeclared with new before SetFlags, so they
		/// occupy slots 4 and 5 and SetFlags lands in slot 6.
		/// </summary>
		[ComImport, Guid("83E07D0D-0C5F-4163-BF1A-60B274051E40"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows6.0.6000")]
		internal interface Interface : IDragSourceHelper.Interface
		{
			[PreserveSig]
			new unsafe HRESULT InitializeFromBitmap(SHDRAGIMAGE* pshdi, Windows.Win32.System.Com.IDataObject* pDataObject);
			[PreserveSig]
			new unsafe HRESULT InitializeFromWindow(Windows.Win32.Foundation.HWND hwnd, [Optional] global::System.Drawing.Point* ppt, Windows.Win32.System.Com.IDataObject* pDataObject);
			[PreserveSig]
			HRESULT SetFlags(uint dwFlags);
		}
		#endregion

		#region Vtbl
		/// <summary>
		/// The first five entries repeat IDragSourceHelper.Vtbl in the same order and SetFlags_6 is
		/// appended last, so keep that prefix identical when editing either table.
		/// </summary>
		internal struct Vtbl
		{
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper2*, Guid*, void**, HRESULT> QueryInterface_1;
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper2*, uint> AddRef_2;
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper2*, uint> Release_3;
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper2*, SHDRAGIMAGE*, IDataObject*, HRESULT> InitializeFromBitmap_4;
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper2*, HWND, global::System.Drawing.Point*, IDataObject*, HRESULT> InitializeFromWindow_5;
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper2*, uint, HRESULT> SetFlags_6;
		}
		#endregion
	}
}
