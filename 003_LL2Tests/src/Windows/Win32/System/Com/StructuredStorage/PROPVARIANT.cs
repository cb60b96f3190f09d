/*
 * Declares the unmanaged layouts for COM property values: counted arrays, clipboard data, a
 * versioned stream, and PROPVARIANT itself. PROPVARIANT's fields sit on overlapping offsets, so
 * one block of memory can hold any of its value kinds. A reader checks vt first and then reads
 * only the union member that tag names. Any other member at the same offset then shows the same
 * bytes reinterpreted as a different type. The counted-array structs and pointer members only
 * describe memory held elsewhere. Copying any of these structs copies the addresses, not the data
 * behind them.
 */
namespace Windows.Win32.System.Com.StructuredStorage
{
    /// <summary>
    /// Counted array of int values, the vector form used by the cascode member of the PROPVARIANT
    /// union below.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct CASCODE
    {
        /// <summary>
        /// This is an element count, not a byte length, and the same rule holds for every
        /// counted-array struct here: with cElems 3 the buffer at pElems spans 3 * 4 = 12 bytes.
        /// </summary>
        internal uint cElems;
        internal unsafe int* pElems;
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct CAUB
    {
        internal uint cElems;
        internal unsafe byte* pElems;
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct CAUH
    {
        internal uint cElems;
        /// <summary>
        /// Each element takes eight bytes, so cElems 3 covers 24 bytes starting at pElems.
        /// </summary>
        internal unsafe ulong* pElems;
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct CAUI
    {
        internal uint cElems;
        internal unsafe ushort* pElems;
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct CAUL
    {
        internal uint cElems;
        internal unsafe uint* pElems;
    }
    /// <summary>
    /// Clipboard payload reached through pClipData; copying this struct shares that buffer rather
    /// than duplicating it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct CLIPDATA
    {
        internal uint cbSize;
        internal int ulClipFmt;
        internal unsafe byte* pClipData;
    }
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct PROPVARIANT
    {
        /// <summary>
        /// PROPVARIANT has no field besides this union, so its size and layout are exactly those of
        /// the union.
        /// </summary>
        internal PROPVARIANT._Anonymous_e__Union Anonymous;
        /// <summary>
        /// Explicit layout puts the tagged struct and decVal both at offset 0, so the two views
        /// share the same bytes.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
        internal struct _Anonymous_e__Union
        {
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            internal PROPVARIANT._Anonymous_e__Union._Anonymous_e__Struct Anonymous;
            /// <summary>
            /// decVal covers the same bytes as vt and the reserved words, so writing it overwrites
            /// the tag. In the Windows DECIMAL layout, its first 16-bit field lines up with vt, so
            /// vt has to be set after decVal is written, not before.
            /// </summary>
            [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
            internal Windows.Win32.Foundation.DECIMAL decVal;
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
            internal struct _Anonymous_e__Struct
            {
                /// <summary>
                /// Type tag that selects which member of the inner union holds a valid value. If vt
                /// names a 4-byte int but dblVal is read, four meaningful bytes come back mixed
                /// with whatever bytes follow them.
                /// </summary>
                internal Windows.Win32.System.Variant.VARENUM vt;
                /// <summary>
                /// These reserved words sit between the tag and the inner union and carry no value
                /// of their own; only decVal gives their bytes meaning.
                /// </summary>
                internal ushort wReserved1;
                internal ushort wReserved2;
                internal ushort wReserved3;
                internal PROPVARIANT._Anonymous_e__Union._Anonymous_e__Struct._Anonymous_e__Union Anonymous;
                /// <summary>
                /// Every member sits at offset 0 of this inner union, so its size is that of its
                /// largest member, and writing one member overwrites all the others.
                /// </summary>
                [global::System.Runtime.InteropServices.StructLayoutAttribute(global::System.Runtime.InteropServices.LayoutKind.Explicit)]
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
                internal struct _Anonymous_e__Union
                {
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal Windows.Win32.Foundation.CHAR cVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal byte bVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal short iVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal ushort uiVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal int lVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal uint ulVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal int intVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal uint uintVal;
                    /// <summary>
                    /// hVal and uhVal share the same 64 bits. Writing uhVal = 9223372036854775808
                    /// makes hVal read back as -9223372036854775808, because only the
                    /// interpretation of the top bit differs.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal long hVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal ulong uhVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal float fltVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal double dblVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal Windows.Win32.Foundation.VARIANT_BOOL boolVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal Windows.Win32.Foundation.VARIANT_BOOL __OBSOLETE__VARIANT_BOOL;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal int scode;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CY cyVal;
                    /// <summary>
                    /// date has the same bits as dblVal; only vt says whether the number is an
                    /// automation date or an ordinary double.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal double date;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal global::System.Runtime.InteropServices.ComTypes.FILETIME filetime;
                    /// <summary>
                    /// puuid and pclipdata point outside the struct, so the memory they address
                    /// must stay alive as long as any PROPVARIANT holding these addresses is in
                    /// use.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe global::System.Guid* puuid;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe CLIPDATA* pclipdata;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal Windows.Win32.Foundation.BSTR bstrVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal BSTRBLOB bstrblobVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal BLOB blob;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal Windows.Win32.Foundation.PSTR pszVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal Windows.Win32.Foundation.PWSTR pwszVal;
                    /// <summary>
                    /// Interface pointers are stored raw. The struct has no methods, so copying a
                    /// PROPVARIANT copies the address without adding a reference.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe IUnknown* punkVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe IDispatch* pdispVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe IStream* pStream;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe IStorage* pStorage;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe VERSIONEDSTREAM* pVersionedStream;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe SAFEARRAY* parray;
                    /// <summary>
                    /// From here on, the members are counted vectors that pair an element count
                    /// with a pointer; vt must say which element type that pointer addresses.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAC cac;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAUB caub;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAI cai;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAUI caui;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAL cal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAUL caul;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAH cah;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAUH cauh;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAFLT caflt;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CADBL cadbl;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CABOOL cabool;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CASCODE cascode;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CACY cacy;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CADATE cadate;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAFILETIME cafiletime;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CACLSID cauuid;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CACLIPDATA caclipdata;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CABSTR cabstr;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CABSTRBLOB cabstrblob;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CALPSTR calpstr;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CALPWSTR calpwstr;
                    /// <summary>
                    /// capropvar holds further PROPVARIANT values, each with its own vt, so one
                    /// value can nest others to any depth.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal CAPROPVARIANT capropvar;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal Windows.Win32.Foundation.PSTR pcVal;
                    /// <summary>
                    /// From here on, the p members hold the address of a single value instead of
                    /// the value itself, for by-reference values. Writing through them changes
                    /// memory outside the struct.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe byte* pbVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe short* piVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe ushort* puiVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe int* plVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe uint* pulVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe int* pintVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe uint* puintVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe float* pfltVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe double* pdblVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe Windows.Win32.Foundation.VARIANT_BOOL* pboolVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe Windows.Win32.Foundation.DECIMAL* pdecVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe int* pscode;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe CY* pcyVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe double* pdate;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe Windows.Win32.Foundation.BSTR* pbstrVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe IUnknown** ppunkVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe IDispatch** ppdispVal;
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe SAFEARRAY** pparray;
                    /// <summary>
                    /// pvarVal points to another PROPVARIANT, and a chain of these can be followed
                    /// only while every target is still alive.
                    /// </summary>
                    [global::System.Runtime.InteropServices.FieldOffsetAttribute(0)]
                    internal unsafe PROPVARIANT* pvarVal;
                }
            }
        }
    }
    /// <summary>
    /// Pairs a stream pointer with a GUID tied to that stream. The stream pointer is held raw, like
    /// the interface members of PROPVARIANT.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
    internal struct VERSIONEDSTREAM
    {
        internal global::System.Guid guidVersion;
        internal unsafe IStream* pStream;
    }
}
