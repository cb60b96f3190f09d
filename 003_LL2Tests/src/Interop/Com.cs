/*
 * Declares COM, structured-storage and VARIANT types as C# structs. Most have no members, so code
 * can only hold pointers to them. CY, STGMEDIUM and VARIANT carry fields in native order, because
 * pointers to them cross into native calls. VARIANT.Dispose hands the struct's own address to
 * VariantClear.
 */
namespace Windows.Win32.System.Com
{
    internal struct IUnknown
    {
    }

    internal struct IDataObject
    {
    }

    internal struct IStream
    {
    }

    internal struct IBindCtx
    {
    }

    internal struct IServiceProvider
    {
    }

    internal struct IDispatch
    {
    }

    internal struct ITypeLib
    {
    }

    internal struct ITypeComp
    {
    }

    internal struct IAdviseSink
    {
    }

    internal struct SAFEARRAY
    {
    }

    internal struct DVTARGETDEVICE
    {
    }

    internal struct CY
    {
        internal long int64;
    }

    internal unsafe struct STGMEDIUM
    {
        internal uint tymed;
        internal void* u;
        internal IUnknown* pUnkForRelease;
    }

    internal enum CALLCONV
    {
    }

    internal enum FUNCFLAGS : ushort
    {
    }

    internal enum TYPEKIND
    {
    }

    internal enum VARFLAGS : ushort
    {
    }
}

namespace Windows.Win32.System.Com.StructuredStorage
{
    internal struct IStorage
    {
    }
}

namespace Windows.Win32.System.Variant
{
    internal enum VARENUM : ushort
    {
    }

    internal unsafe struct VARIANT
    {
        internal VARENUM vt;
        internal ushort wReserved1;
        internal ushort wReserved2;
        internal ushort wReserved3;
        internal void* data1;
        internal void* data2;

        public void Dispose()
        {
            // Pinning this instance gives VariantClear the address of the struct itself, so the
            // clear acts on this value in place. Calling Dispose on a copy clears only that copy,
            // and the original keeps its data.
            fixed (VARIANT* pvarg = &this)
            {
                PInvokeCore.VariantClear(pvarg);
            }
        }
    }
}
