/*
 * Declares COM and OLE Automation enums; each underlying type (uint, ushort or int) matches the
 * width of the native field it fills. CLSCTX, DISPATCH_FLAGS, IDLFLAGS, IMPLTYPEFLAGS and
 * ROT_FLAGS are Flags enums whose members are combined with bitwise OR. The rest are single
 * choices, some numbered from zero and some from one. Values are passed to native code as raw
 * numbers and must stay as shown.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace Windows.Win32.System.Com;
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum CLSCTX : uint
{
	/// <summary>
	/// All named members except the two composites at the end are single bits, so any mix can be
	/// ORed and tested with HasFlag.
	/// </summary>
	CLSCTX_INPROC_SERVER = 0x1u,
	CLSCTX_INPROC_HANDLER = 0x2u,
	CLSCTX_LOCAL_SERVER = 0x4u,
	CLSCTX_INPROC_SERVER16 = 0x8u,
	CLSCTX_REMOTE_SERVER = 0x10u,
	CLSCTX_INPROC_HANDLER16 = 0x20u,
	CLSCTX_RESERVED1 = 0x40u,
	CLSCTX_RESERVED2 = 0x80u,
	CLSCTX_RESERVED3 = 0x100u,
	CLSCTX_RESERVED4 = 0x200u,
	CLSCTX_NO_CODE_DOWNLOAD = 0x400u,
	CLSCTX_RESERVED5 = 0x800u,
	CLSCTX_NO_CUSTOM_MARSHAL = 0x1000u,
	CLSCTX_ENABLE_CODE_DOWNLOAD = 0x2000u,
	CLSCTX_NO_FAILURE_LOG = 0x4000u,
	CLSCTX_DISABLE_AAA = 0x8000u,
	CLSCTX_ENABLE_AAA = 0x10000u,
	CLSCTX_FROM_DEFAULT_CONTEXT = 0x20000u,
	CLSCTX_ACTIVATE_X86_SERVER = 0x40000u,
	/// <summary>
	/// Same bit as CLSCTX_ACTIVATE_X86_SERVER; the two compare equal, and ToString can print either
	/// name.
	/// </summary>
	CLSCTX_ACTIVATE_32_BIT_SERVER = 0x40000u,
	CLSCTX_ACTIVATE_64_BIT_SERVER = 0x80000u,
	CLSCTX_ENABLE_CLOAKING = 0x100000u,
	CLSCTX_APPCONTAINER = 0x400000u,
	CLSCTX_ACTIVATE_AAA_AS_IU = 0x800000u,
	CLSCTX_RESERVED6 = 0x1000000u,
	CLSCTX_ACTIVATE_ARM32_SERVER = 0x2000000u,
	CLSCTX_ALLOW_LOWER_TRUST_REGISTRATION = 0x4000000u,
	/// <summary>
	/// The top bit, 0x80000000, would not fit a signed int, which is why the enum is backed by
	/// uint.
	/// </summary>
	CLSCTX_PS_DLL = 0x80000000u,
	/// <summary>
	/// 0x1 | 0x2 | 0x4 | 0x10 gives 0x17.
	/// </summary>
	CLSCTX_ALL = CLSCTX_INPROC_SERVER | CLSCTX_INPROC_HANDLER | CLSCTX_LOCAL_SERVER | CLSCTX_REMOTE_SERVER,
	/// <summary>
	/// 0x1 | 0x4 | 0x10 gives 0x15, which is CLSCTX_ALL without the in-process handler bit.
	/// </summary>
	CLSCTX_SERVER = CLSCTX_INPROC_SERVER | CLSCTX_LOCAL_SERVER | CLSCTX_REMOTE_SERVER
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum DESCKIND : int
{
	DESCKIND_NONE = 0,
	DESCKIND_FUNCDESC = 1,
	DESCKIND_VARDESC = 2,
	DESCKIND_TYPECOMP = 3,
	DESCKIND_IMPLICITAPPOBJ = 4,
	/// <summary>
	/// One above the last real kind, so it works as a count or bound, not a kind a bind returns.
	/// </summary>
	DESCKIND_MAX = 5,
}
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum DISPATCH_FLAGS : ushort
{
	/// <summary>
	/// Bits in a ushort; a call that is both method and property get passes 0x1 | 0x2 = 3.
	/// </summary>
	DISPATCH_METHOD = 0x1,
	DISPATCH_PROPERTYGET = 0x2,
	DISPATCH_PROPERTYPUT = 0x4,
	DISPATCH_PROPERTYPUTREF = 0x8,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum DVASPECT : uint
{
	/// <summary>
	/// Powers of two, but without the Flags attribute, so ToString on a combination prints a
	/// number.
	/// </summary>
	DVASPECT_CONTENT = 1,
	DVASPECT_THUMBNAIL = 2,
	DVASPECT_ICON = 4,
	DVASPECT_DOCPRINT = 8,
	DVASPECT_OPAQUE = 16,
	DVASPECT_TRANSPARENT = 32,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum FUNCKIND : int
{
	FUNC_VIRTUAL = 0,
	FUNC_PUREVIRTUAL = 1,
	FUNC_NONVIRTUAL = 2,
	FUNC_STATIC = 3,
	FUNC_DISPATCH = 4,
}
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum IDLFLAGS : ushort
{
	/// <summary>
	/// Zero names the empty set, so HasFlag(IDLFLAG_NONE) is true for every value.
	/// </summary>
	IDLFLAG_NONE = 0x0,
	IDLFLAG_FIN = 0x1,
	IDLFLAG_FOUT = 0x2,
	IDLFLAG_FLCID = 0x4,
	IDLFLAG_FRETVAL = 0x8,
}
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum IMPLTYPEFLAGS : int
{
	IMPLTYPEFLAG_FDEFAULT = 0x1,
	IMPLTYPEFLAG_FSOURCE = 0x2,
	IMPLTYPEFLAG_FRESTRICTED = 0x4,
	IMPLTYPEFLAG_FDEFAULTVTABLE = 0x8,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum INVOKEKIND : int
{
	/// <summary>
	/// Same numbers as DISPATCH_FLAGS, but int-backed and not marked Flags, so the two enums need
	/// an explicit cast between them.
	/// </summary>
	INVOKE_FUNC = 0x1,
	INVOKE_PROPERTYGET = 0x2,
	INVOKE_PROPERTYPUT = 0x4,
	INVOKE_PROPERTYPUTREF = 0x8,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum LOCKTYPE : int
{
	/// <summary>
	/// Bit values though not marked Flags; a combined value prints as a number.
	/// </summary>
	LOCK_WRITE = 0x1,
	LOCK_EXCLUSIVE = 0x2,
	LOCK_ONLYONCE = 0x4,
}
[global::System.Flags]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum ROT_FLAGS : uint
{
	ROTFLAGS_REGISTRATIONKEEPSALIVE = 0x1u,
	ROTFLAGS_ALLOWANYCLIENT = 0x2u,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum STATFLAG : int
{
	/// <summary>
	/// Zero asks for the default behaviour; NONAME and NOOPEN are separate requests.
	/// </summary>
	STATFLAG_DEFAULT = 0,
	STATFLAG_NONAME = 1,
	STATFLAG_NOOPEN = 2,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum STGTY : int
{
	/// <summary>
	/// Starts at one, so a zeroed STGTY matches no member.
	/// </summary>
	STGTY_STORAGE = 0x1,
	STGTY_STREAM = 0x2,
	STGTY_LOCKBYTES = 0x3,
	STGTY_PROPERTY = 0x4,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum SYSKIND : int
{
	/// <summary>
	/// Platform kinds numbered 0 to 3, with WIN64 last.
	/// </summary>
	SYS_WIN16 = 0,
	SYS_WIN32 = 1,
	SYS_MAC = 2,
	SYS_WIN64 = 3,
}
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal enum VARKIND : int
{
	/// <summary>
	/// Tells which member of VARDESC's union is filled; see that struct.
	/// </summary>
	VAR_PERINSTANCE = 0,
	VAR_STATIC = 1,
	VAR_CONST = 2,
	VAR_DISPATCH = 3,
}
