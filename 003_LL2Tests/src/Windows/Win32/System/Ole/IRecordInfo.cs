using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Variant;

namespace Windows.Win32.System.Ole;

/// <summary>
///  Provides the standard interface that allows clients to access an object that exposes type information about a user-defined record.
/// </summary>
[Guid("0000002F-0000-0000-C000-000000000046")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.151+58e949951d.RR")]
internal unsafe partial struct IRecordInfo : IVTable<IRecordInfo, IRecordInfo.Vtbl>, IVTable, IComIID
{
    private void** lpVtbl;

    internal HRESULT QueryInterface(in Guid riid, out void* ppvObject)
    {
        fixed (void** ppvObjectLocal = &ppvObject)
        {
            fixed (Guid* riidLocal = &riid)
            {
                return QueryInterface(riidLocal, ppvObjectLocal);
            }
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT RecordInit(IRecordInfo* pThis, void* pvNew)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.RecordInit(pvNew);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT RecordClear(IRecordInfo* pThis, void* pvExisting)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.RecordClear(pvExisting);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT RecordCopy(IRecordInfo* pThis, void* pvExisting, void* pvNew)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.RecordCopy(pvExisting, pvNew);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    internal HRESULT GetGuid(out Guid pguid)
    {
        fixed (Guid* pguidLocal = &pguid)
        {
            return GetGuid(pguidLocal);
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT GetGuid(IRecordInfo* pThis, Guid* pguid)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.GetGuid(pguid);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT GetName(IRecordInfo* pThis, BSTR* pbstrName)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.GetName(pbstrName);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    internal HRESULT GetSize(out uint pcbSize)
    {
        fixed (uint* pcbSizeLocal = &pcbSize)
        {
            return GetSize(pcbSizeLocal);
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT GetSize(IRecordInfo* pThis, uint* pcbSize)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.GetSize(pcbSize);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT GetTypeInfo(IRecordInfo* pThis, ITypeInfo** ppTypeInfo)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.GetTypeInfo(ppTypeInfo);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    internal HRESULT GetField(void* pvData, string szFieldName, out VARIANT pvarField)
    {
        fixed (VARIANT* pvarFieldLocal = &pvarField)
        {
            fixed (char* szFieldNameLocal = szFieldName)
            {
                return GetField(pvData, (PCWSTR)szFieldNameLocal, pvarFieldLocal);
            }
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT GetField(IRecordInfo* pThis, void* pvData, PCWSTR szFieldName, VARIANT* pvarField)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.GetField(pvData, szFieldName, pvarField);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    internal HRESULT GetFieldNoCopy(void* pvData, string szFieldName, out VARIANT pvarField, out void* ppvDataCArray)
    {
        fixed (void** ppvDataCArrayLocal = &ppvDataCArray)
        {
            fixed (VARIANT* pvarFieldLocal = &pvarField)
            {
                fixed (char* szFieldNameLocal = szFieldName)
                {
                    return GetFieldNoCopy(pvData, (PCWSTR)szFieldNameLocal, pvarFieldLocal, ppvDataCArrayLocal);
                }
            }
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT GetFieldNoCopy(IRecordInfo* pThis, void* pvData, PCWSTR szFieldName, VARIANT* pvarField, void** ppvDataCArray)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.GetFieldNoCopy(pvData, szFieldName, pvarField, ppvDataCArray);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    internal HRESULT PutField(uint wFlags, void* pvData, string szFieldName, in VARIANT pvarField)
    {
        fixed (VARIANT* pvarFieldLocal = &pvarField)
        {
            fixed (char* szFieldNameLocal = szFieldName)
            {
                return PutField(wFlags, pvData, (PCWSTR)szFieldNameLocal, pvarFieldLocal);
            }
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT PutField(IRecordInfo* pThis, uint wFlags, void* pvData, PCWSTR szFieldName, VARIANT* pvarField)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.PutField(wFlags, pvData, szFieldName, pvarField);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    internal HRESULT PutFieldNoCopy(uint wFlags, void* pvData, string szFieldName, in VARIANT pvarField)
    {
        fixed (VARIANT* pvarFieldLocal = &pvarField)
        {
            fixed (char* szFieldNameLocal = szFieldName)
            {
                return PutFieldNoCopy(wFlags, pvData, (PCWSTR)szFieldNameLocal, pvarFieldLocal);
            }
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT PutFieldNoCopy(IRecordInfo* pThis, uint wFlags, void* pvData, PCWSTR szFieldName, VARIANT* pvarField)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.PutFieldNoCopy(wFlags, pvData, szFieldName, pvarField);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    internal HRESULT GetFieldNames(ref uint pcNames, BSTR* rgBstrNames)
    {
        fixed (uint* pcNamesLocal = &pcNames)
        {
            return GetFieldNames(pcNamesLocal, rgBstrNames);
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT GetFieldNames(IRecordInfo* pThis, uint* pcNames, BSTR* rgBstrNames)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.GetFieldNames(pcNames, rgBstrNames);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static BOOL IsMatchingType(IRecordInfo* pThis, IRecordInfo* pRecordInfo)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            hr.ThrowOnFailure();
            return @object.IsMatchingType(pRecordInfo);
        }
        catch (Exception ex)
        {
            Environment.FailFast("COM object threw an exception from a non-HRESULT returning method.", ex);
            throw;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static void* RecordCreate(IRecordInfo* pThis)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            hr.ThrowOnFailure();
            return @object.RecordCreate();
        }
        catch (Exception ex)
        {
            Environment.FailFast("COM object threw an exception from a non-HRESULT returning method.", ex);
            throw;
        }
    }

    internal HRESULT RecordCreateCopy(void* pvSource, out void* ppvDest)
    {
        fixed (void** ppvDestLocal = &ppvDest)
        {
            return RecordCreateCopy(pvSource, ppvDestLocal);
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT RecordCreateCopy(IRecordInfo* pThis, void* pvSource, void** ppvDest)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.RecordCreateCopy(pvSource, ppvDest);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
    private static HRESULT RecordDestroy(IRecordInfo* pThis, void* pvRecord)
    {
        try
        {
            HRESULT hr = ComHelpers.UnwrapCCW<IRecordInfo, Interface>(pThis, out Interface @object);
            if (hr.Failed)
            {
                return hr;
            }

            return @object.RecordDestroy(pvRecord);
        }
        catch (Exception ex)
        {
            return (HRESULT)ex.HResult;
        }
    }

    internal HRESULT QueryInterface<T>(out T* ppv)
        where T : unmanaged
    {
        Guid iid = typeof(T).GUID;
        HRESULT hr = QueryInterface(in iid, out void* pv);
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

    internal static readonly Guid IID_Guid = new(0x0000002F, 0x0000, 0x0000, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46);

    [ComImport]
    [Guid("0000002F-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface Interface
    {
        /// <summary>
        ///  Initializes an instance before use by the client.
        /// </summary>
        /// <param name="pvNew">A pointer to a previously allocated record.</param>
        [PreserveSig]
        HRESULT RecordInit(void* pvNew);

        /// <summary>
        ///  Clears a current record instance and releases all of the references contained inside it.
        /// </summary>
        /// <param name="pvExisting">A pointer to the record to be cleared.</param>
        [PreserveSig]
        HRESULT RecordClear(void* pvExisting);

        /// <summary>
        ///  Copies the contents of one instance of a user-defined record to another, preserving or upgrading references if
        ///  necessary.
        /// </summary>
        /// <param name="pvExisting">The record to be copied into.</param>
        /// <param name="pvNew">The record which will define the copy.</param>
        [PreserveSig]
        HRESULT RecordCopy(void* pvExisting, void* pvNew);

        /// <summary>
        ///  Retrieves the GUID of the described UDT.
        /// </summary>
        /// <param name="pguid">A pointer to the client-allocated GUID.</param>
        [PreserveSig]
        HRESULT GetGuid(Guid* pguid);

        /// <summary>
        ///  Retrieves the name of the user-defined type described by the record.
        /// </summary>
        /// <param name="pbstrName">A pointer to the client-allocated BSTR that contains the name of the described UDT.</param>
        [PreserveSig]
        HRESULT GetName(BSTR* pbstrName);

        /// <summary>
        ///  Retrieves the size of the described user-defined record.
        /// </summary>
        /// <param name="pcbSize">A pointer to the client-allocated size of the described UDT.</param>
        [PreserveSig]
        HRESULT GetSize(uint* pcbSize);

        /// <summary>
        ///  Retrieves the ITypeInfo interface for the described UDT.
        /// </summary>
        /// <param name="ppTypeInfo">The interface of the UDT described by IRecordInfo.</param>
        [PreserveSig]
        HRESULT GetTypeInfo(ITypeInfo** ppTypeInfo);

        /// <summary>
        ///  Retrieves the value of a field in a record.
        /// </summary>
        /// <param name="pvData">A pointer to the record instance containing the requested field.</param>
        /// <param name="szFieldName">The name of the field for which the value is requested.</param>
        /// <param name="pvarField">A pointer to the VARIANT into which the field contents will be copied.</param>
        [PreserveSig]
        HRESULT GetField(void* pvData, PCWSTR szFieldName, VARIANT* pvarField);

        /// <summary>
        ///  Retrieves the value of a field in a record by returning a reference to an embedded VARIANT.
        /// </summary>
        /// <param name="pvData">A pointer to the record instance containing the requested field.</param>
        /// <param name="szFieldName">The name of the field for which the value is requested.</param>
        /// <param name="pvarField">A pointer to the VARIANT that receives the field reference.</param>
        /// <param name="ppvDataCArray">The address of where to return the pointer.</param>
        [PreserveSig]
        HRESULT GetFieldNoCopy(
            void* pvData,
            PCWSTR szFieldName,
            VARIANT* pvarField,
            void** ppvDataCArray);

        /// <summary>
        ///  Sets the value of a field in a record.
        /// </summary>
        /// <param name="wFlags">Flags specifying which PutXxx method from which to call PutXxx on the field.</param>
        /// <param name="pvData">A pointer to the record holding the field. It must match the type which this RecordInfo describes.</param>
        /// <param name="szFieldName">The name of the field to be set.</param>
        /// <param name="pvarField">A pointer to the new field value.</param>
        [PreserveSig]
        HRESULT PutField(uint wFlags, void* pvData, PCWSTR szFieldName, VARIANT* pvarField);

        /// <summary>
        ///  Sets the value of a field in a record (does not copy after setting).
        /// </summary>
        [PreserveSig]
        HRESULT PutFieldNoCopy(
            uint wFlags,
            void* pvData,
            PCWSTR szFieldName,
            VARIANT* pvarField);

        /// <summary>
        ///  Retrieves all the field names of a structure.
        /// </summary>
        /// <param name="pcNames">A pointer to the number of element in the rgBstrNames array.</param>
        /// <param name="rgBstrNames">The pointer to the array of names.</param>
        [PreserveSig]
        HRESULT GetFieldNames(uint* pcNames, BSTR* rgBstrNames);

        /// <summary>
        ///  Determines if the data described by this IRecordInfo has changed type.
        /// </summary>
        /// <param name="pRecordInfo">Pointer to an IRecordInfo which is to be compared with this IRecordInfo.</param>
        /// <returns>
        ///  <see langword="true"/> if the underlying UDT is the same; <see langword="false"/> if the UDT has changed.
        /// </returns>
        [PreserveSig]
        BOOL IsMatchingType(IRecordInfo* pRecordInfo);

        /// <summary>
        ///  Returns a pointer to a newly allocated and sized but otherwise uninitialized UDT.
        /// </summary>
        /// <returns>A pointer to the new UDT.</returns>
        [PreserveSig]
        void* RecordCreate();

        /// <summary>
        ///  Creates a deep copy of a record.
        /// </summary>
        /// <param name="pvSource">Data that acts as the source for the copy.</param>
        /// <param name="ppvDest">Pointer to where the address of the new destination should be returned.</param>
        [PreserveSig]
        HRESULT RecordCreateCopy(void* pvSource, void** ppvDest);

        /// <summary>
        ///  Destroys a record instance allocated by <see cref="RecordCreate"/>.
        /// </summary>
        /// <param name="pvRecord">A pointer to the structure instance to be destroyed.</param>
        [PreserveSig]
        HRESULT RecordDestroy(void* pvRecord);
    }

    internal struct Vtbl
    {
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, Guid*, void**, HRESULT> QueryInterface_1;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, uint> AddRef_2;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, uint> Release_3;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, void*, HRESULT> RecordInit_4;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, void*, HRESULT> RecordClear_5;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, void*, void*, HRESULT> RecordCopy_6;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, Guid*, HRESULT> GetGuid_7;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, BSTR*, HRESULT> GetName_8;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, uint*, HRESULT> GetSize_9;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, ITypeInfo**, HRESULT> GetTypeInfo_10;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, void*, PCWSTR, VARIANT*, HRESULT> GetField_11;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, void*, PCWSTR, VARIANT*, void**, HRESULT> GetFieldNoCopy_12;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, uint, void*, PCWSTR, VARIANT*, HRESULT> PutField_13;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, uint, void*, PCWSTR, VARIANT*, HRESULT> PutFieldNoCopy_14;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, uint*, BSTR*, HRESULT> GetFieldNames_15;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, IRecordInfo*, BOOL> IsMatchingType_16;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, void*> RecordCreate_17;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, void*, void**, HRESULT> RecordCreateCopy_18;
        internal delegate* unmanaged[Stdcall]<IRecordInfo*, void*, HRESULT> RecordDestroy_19;
    }
}
