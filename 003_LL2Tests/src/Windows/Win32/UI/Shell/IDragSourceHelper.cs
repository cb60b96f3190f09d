/*
 * Wraps the shell's drag-image helper as a COM interface. Managed code holds a pointer to this
 * struct and calls through the function table, and the static entry points let native code call
 * into a managed Interface implementation. Each entry point unwraps pThis, forwards the call and
 * maps exceptions to HRESULTs. Vtbl fixes the slot order, and IID_Guid names the interface.
 */
using Windows.Win32;
using System.Security;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace Windows.Win32.UI.Shell
{
	// Provides helper functions for initiating image-based drag-and-drop operations.
	[Guid("DE5BF786-477A-11D2-839D-00C04FD918D0")]
	[SupportedOSPlatform("windows5.0")]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
	internal partial struct IDragSourceHelper : IVTable<IDragSourceHelper, IDragSourceHelper.Vtbl>, IVTable, IComIID
	{
		/// <summary>
		/// Points at the function table laid out as Vtbl, and must stay first so a native interface
		/// pointer can be reinterpreted as IDragSourceHelper*.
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
		/// Must equal the GUID in both Guid attributes in this file, or QueryInterface lookups for
		/// this type will not match.
		/// </summary>
		internal static readonly Guid IID_Guid = new Guid(0xDE5BF786, 0x477A, 0x11D2, 0x83, 0x9D, 0x00, 0xC0, 0x4F, 0xD9, 0x18, 0xD0);

		#endregion
		// HRESULT InitializeFromBitmap([In] const SHDRAGIMAGE* pshdi, [In] IDataObject* pDataObject);
		internal unsafe HRESULT InitializeFromBitmap(in SHDRAGIMAGE pshdi, IDataObject* pDataObject)
		{
			// pshdi is taken by in reference and pinned, so the native side reads the caller's
			// SHDRAGIMAGE in place through pshdiLocal.
			fixed (SHDRAGIMAGE* pshdiLocal = &pshdi)
				return InitializeFromBitmap(pshdiLocal, pDataObject);
		}

		[global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
		private static unsafe HRESULT InitializeFromBitmap(IDragSourceHelper* pThis, SHDRAGIMAGE* pshdi, IDataObject* pDataObject)
		{
			// Exceptions are caught so none cross into native code. Each one is reported as its
			// HResult.
			try
			{
				// A failed unwrap returns that HRESULT before the implementation is reached.
				var hr = ComHelpers.UnwrapCCW<IDragSourceHelper, Interface>(pThis, out var @this);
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
		private static unsafe HRESULT InitializeFromWindow(IDragSourceHelper* pThis, HWND hwnd, [Optional] Point* ppt, IDataObject* pDataObject)
		{
			try
			{
				var hr = ComHelpers.UnwrapCCW<IDragSourceHelper, Interface>(pThis, out var @this);
				if (hr.Failed)
					return hr;
				// ppt is optional and may be null. Its native type is POINT, which
				// System.Drawing.Point matches as two 32-bit integers in the same order.
				return @this.InitializeFromWindow(hwnd, ppt, pDataObject);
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
			// typeof(T).GUID reads T's Guid attribute. For T = IDragSourceHelper2 it gives
			// 83E07D0D-0C5F-4163-BF1A-60B274051E40, the value passed on to QueryInterface.
			result = QueryInterface(typeof(T).GUID, out lpObject);
			if (result.Succeeded)
				ppv = (T*)lpObject;
			else
				ppv = null;
			return result;
		}

		#region Interface
		/// <summary>
		/// The two members fill slots 4 and 5 in this order, matching InitializeFromBitmap_4 and
		/// InitializeFromWindow_5.
		/// </summary>
		[ComImport, Guid("DE5BF786-477A-11D2-839D-00C04FD918D0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), SupportedOSPlatform("windows5.0")]
		internal interface Interface
		{
			[PreserveSig]
			unsafe HRESULT InitializeFromBitmap(SHDRAGIMAGE* pshdi, Windows.Win32.System.Com.IDataObject* pDataObject);
			[PreserveSig]
			unsafe HRESULT InitializeFromWindow(Windows.Win32.Foundation.HWND hwnd, [Optional] global::System.Drawing.Point* ppt, Windows.Win32.System.Com.IDataObject* pDataObject);
		}
		#endregion

		#region Vtbl
		/// <summary>
		/// IUnknown's three slots come first, then the helper methods. Each numeric suffix is the
		/// slot position, and the field order must not change.
		/// </summary>
		internal struct Vtbl
		{
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper*, Guid*, void**, HRESULT> QueryInterface_1;
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper*, uint> AddRef_2;
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper*, uint> Release_3;
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper*, SHDRAGIMAGE*, IDataObject*, HRESULT> InitializeFromBitmap_4;
			internal unsafe delegate* unmanaged[Stdcall]<IDragSourceHelper*, HWND, global::System.Drawing.Point*, IDataObject*, HRESULT> InitializeFromWindow_5;
		}
		#endregion
	}
}
