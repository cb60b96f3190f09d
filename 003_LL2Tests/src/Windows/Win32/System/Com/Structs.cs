/*
 * Declares blittable structs matching native COM type-info, dispatch and data-transfer records, so
 * they can be read straight from or written straight to unmanaged memory. Native unions become
 * nested structs with LayoutKind.Explicit and every member at FieldOffset(0), so only one view is
 * valid at a time and a companion field elsewhere tells which. Pointer fields link the records:
 * FUNCDESC and VARDESC embed ELEMDESC, which embeds TYPEDESC, and TYPEDESC can point to another
 * TYPEDESC. All are unsafe because they hold raw pointers and function pointers.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace Windows.Win32.System.Com;
/// <summary>
/// All three pointers share offset 0, so the struct is one pointer wide; the DESCKIND members
/// FUNCDESC, VARDESC and TYPECOMP match the three views.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct BINDPTR
{
	[FieldOffset(0)]
	internal FUNCDESC* lpfuncdesc;
	[FieldOffset(0)]
	internal VARDESC* lpvardesc;
	[FieldOffset(0)]
	internal ITypeComp* lptcomp;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct BIND_OPTS
{
	/// <summary>
	/// By native convention the caller sets this to the struct's byte size before use.
	/// </summary>
	internal uint cbStruct;
	internal uint grfFlags;
	internal uint grfMode;
	internal uint dwTickCountDeadline;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct BLOB
{
	/// <summary>
	/// Number of bytes at pBlobData; zero means there is no data.
	/// </summary>
	internal uint cbSize;
	internal byte* pBlobData;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct DISPPARAMS
{
	/// <summary>
	/// Holds cArgs VARIANTs in reverse order; the first cNamedArgs of them are named and their
	/// DISPIDs sit at rgdispidNamedArgs.
	/// </summary>
	internal Windows.Win32.System.Variant.VARIANT* rgvarg;
	internal int* rgdispidNamedArgs;
	internal uint cArgs;
	internal uint cNamedArgs;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct ELEMDESC
{
	internal TYPEDESC tdesc;
	/// <summary>
	/// IDLDESC and PARAMDESC overlap at offset 0; type-library records fill one or the other.
	/// </summary>
	internal _Anonymous_e__Union Anonymous;
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
	[StructLayout(LayoutKind.Explicit)]
	internal struct _Anonymous_e__Union
	{
		[FieldOffset(0)]
		internal IDLDESC idldesc;
		[FieldOffset(0)]
		internal Windows.Win32.System.Ole.PARAMDESC paramdesc;
	}
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct EXCEPINFO
{
	/// <summary>
	/// Native convention fills either wCode or scode to name the error, not both.
	/// </summary>
	internal ushort wCode;
	internal ushort wReserved;
	internal Windows.Win32.Foundation.BSTR bstrSource;
	internal Windows.Win32.Foundation.BSTR bstrDescription;
	internal Windows.Win32.Foundation.BSTR bstrHelpFile;
	internal uint dwHelpContext;
	internal void* pvReserved;
	/// <summary>
	/// Unmanaged stdcall function pointer taking this struct's address; when set, it is called to
	/// fill the remaining fields later.
	/// </summary>
	internal delegate* unmanaged[Stdcall]<EXCEPINFO*, Windows.Win32.Foundation.HRESULT> pfnDeferredFillIn;
	internal int scode;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct FORMATETC
{
	/// <summary>
	/// Clipboard format number; ptd names the target device and may be null.
	/// </summary>
	internal ushort cfFormat;
	internal DVTARGETDEVICE* ptd;
	/// <summary>
	/// uint to hold DVASPECT values, which are uint-backed.
	/// </summary>
	internal uint dwAspect;
	internal int lindex;
	internal uint tymed;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct FUNCDESC
{
	internal int memid;
	/// <summary>
	/// Points to cScodes error codes, as lprgelemdescParam points to cParams parameter
	/// descriptions.
	/// </summary>
	internal int* lprgscode;
	internal ELEMDESC* lprgelemdescParam;
	internal FUNCKIND funckind;
	internal INVOKEKIND invkind;
	internal CALLCONV callconv;
	internal short cParams;
	/// <summary>
	/// How many of the cParams parameters are optional.
	/// </summary>
	internal short cParamsOpt;
	/// <summary>
	/// Offset of the function in the virtual function table.
	/// </summary>
	internal short oVft;
	internal short cScodes;
	/// <summary>
	/// Describes the return type, not a parameter.
	/// </summary>
	internal ELEMDESC elemdescFunc;
	internal FUNCFLAGS wFuncFlags;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct IDLDESC
{
	/// <summary>
	/// nuint, so this field and the struct are wider in 64-bit processes.
	/// </summary>
	internal nuint dwReserved;
	internal IDLFLAGS wIDLFlags;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct SAFEARRAYBOUND
{
	/// <summary>
	/// Element count for one dimension; with lLbound 1 and three elements the valid indices are 1,
	/// 2 and 3.
	/// </summary>
	internal uint cElements;
	internal int lLbound;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct STATDATA
{
	internal FORMATETC formatetc;
	internal uint advf;
	/// <summary>
	/// Raw interface pointer; the struct does no reference counting itself.
	/// </summary>
	internal IAdviseSink* pAdvSink;
	internal uint dwConnection;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct TLIBATTR
{
	internal global::System.Guid guid;
	internal uint lcid;
	/// <summary>
	/// Native platform kind, using the SYSKIND values 0 to 3.
	/// </summary>
	internal SYSKIND syskind;
	internal ushort wMajorVerNum;
	internal ushort wMinorVerNum;
	internal ushort wLibFlags;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct TYPEATTR
{
	internal global::System.Guid guid;
	internal uint lcid;
	internal uint dwReserved;
	internal int memidConstructor;
	internal int memidDestructor;
	internal Windows.Win32.Foundation.PWSTR lpstrSchema;
	internal uint cbSizeInstance;
	internal TYPEKIND typekind;
	/// <summary>
	/// Counts of functions, variables and implemented interfaces for enumerating the type by index.
	/// </summary>
	internal ushort cFuncs;
	internal ushort cVars;
	internal ushort cImplTypes;
	internal ushort cbSizeVft;
	internal ushort cbAlignment;
	internal ushort wTypeFlags;
	internal ushort wMajorVerNum;
	internal ushort wMinorVerNum;
	/// <summary>
	/// Meaningful only when typekind marks the type as an alias.
	/// </summary>
	internal TYPEDESC tdescAlias;
	internal IDLDESC idldescType;
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct TYPEDESC
{
	/// <summary>
	/// Which union member is valid depends on vt: a pointer or safe-array type uses lptdesc, a C
	/// array lpadesc, a user-defined type hreftype.
	/// </summary>
	internal _Anonymous_e__Union Anonymous;
	internal Windows.Win32.System.Variant.VARENUM vt;
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
	[StructLayout(LayoutKind.Explicit)]
	internal struct _Anonymous_e__Union
	{
		[FieldOffset(0)]
		internal TYPEDESC* lptdesc;
		[FieldOffset(0)]
		internal Windows.Win32.System.Ole.ARRAYDESC* lpadesc;
		[FieldOffset(0)]
		internal uint hreftype;
	}
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe struct VARDESC
{
	internal int memid;
	internal Windows.Win32.Foundation.PWSTR lpstrSchema;
	/// <summary>
	/// oInst holds an instance offset for per-instance variables and lpvarValue a constant's value;
	/// varkind picks which.
	/// </summary>
	internal _Anonymous_e__Union Anonymous;
	internal ELEMDESC elemdescVar;
	internal VARFLAGS wVarFlags;
	internal VARKIND varkind;
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
	[StructLayout(LayoutKind.Explicit)]
	internal struct _Anonymous_e__Union
	{
		[FieldOffset(0)]
		internal uint oInst;
		[FieldOffset(0)]
		internal Windows.Win32.System.Variant.VARIANT* lpvarValue;
	}
}
