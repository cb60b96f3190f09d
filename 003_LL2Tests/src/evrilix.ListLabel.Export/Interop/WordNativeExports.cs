/*
 * Exposes the Word export to native callers as stdcall entry points that forward to WordExport and
 * reduce each outcome to an integer. Boolean calls return 1 or 0, calls that create something
 * return the long handle, and a caught exception gives 0 or -1. Unlike the PowerPoint wrappers,
 * JobOpen reports only success and passes the caller's jobNumber pointer through to WordExport,
 * and JobClose returns a result. UTF-16 string pointers are read into managed strings here, while
 * the props pointers and other raw pointers are forwarded unread. SetProgressManager and SetGrid
 * are void and swallow every failure.
 */
using evrilix.ListLabel.Export.Word;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel.Export.Interop;

public static class WordNativeExports
{
    [UnmanagedCallersOnly(EntryPoint = "JobOpen", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int JobOpen(int debugMode, IntPtr jobNumber)
    {
        try
        {
            // The pointer is forwarded as is; this wrapper never reads or writes it, so any job
            // number the caller receives comes from WordExport.
            bool success = WordExport.JobOpen(debugMode != 0, jobNumber);
            return success ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "JobClose", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int JobClose(int job)
    {
        try
        {
            // Returns 1 only when WordExport.JobClose reports success; a false result and an
            // exception both give 0.
            bool success = WordExport.JobClose(job);
            return success ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "SetProgressManager", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static void SetProgressManager(int job, IntPtr progressManager)
    {
        try
        {
            // Uses the same COM wrapping as the PowerPoint entry point: a new
            // StrategyBasedComWrappers instance turns the raw pointer into a managed object, and
            // any failure is swallowed.
            var managedObj = new System.Runtime.InteropServices.Marshalling.StrategyBasedComWrappers().GetOrCreateObjectForComInstance(progressManager, CreateObjectFlags.None);
            WordExport.SetProgressManager(job, managedObj);

        }
        catch
        {
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "SetScalingFactors", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int SetScalingFactors(int job, double widthFactor, double heightFactor)
    {
        try
        {
            // Both factors arrive as doubles and are forwarded unchanged; this wrapper does no
            // range check, so zero or negative values reach WordExport.
            var result = WordExport.SetScalingFactors(job, widthFactor, heightFactor);
            return result ? 1 : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddPageProperties", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int AddPageProperties(int job, int orientation, int height, int width, int marginLeft, int marginBottom, int marginRight, int marginTop, int pageNo)
    {
        try
        {
            // All nine integers are forwarded in signature order, with height before width and the
            // margins as left, bottom, right, top. Stdcall arguments are positional, so the native
            // caller must match this order exactly.
            var result = WordExport.AddPageProperties(job, orientation, height, width, marginLeft, marginBottom, marginRight, marginTop, pageNo);
            return result ? 1 : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "CreateDocument", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int CreateDocument(int job, IntPtr pathPtr)
    {
        try
        {
            // A zero path pointer becomes null, which is forwarded as the path.
            var path = Marshal.PtrToStringUni(pathPtr);
            var result = WordExport.CreateDocument(job, path);
            return result ? 1 : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "SaveDocument", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int SaveDocument(int job)
    {
        try
        {
            var result = WordExport.SaveDocument(job);
            return result ? 1 : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "SavePage", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int SavePage(int job, uint nextPageNumber)
    {
        try
        {
            // nextPageNumber is a uint, so values above int.MaxValue arrive intact and are passed
            // on unchecked.
            var result = WordExport.SavePage(job, nextPageNumber);
            return result ? 1 : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "SetOption", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int SetOption(int job, IntPtr optionNamePtr, IntPtr optionValuePtr)
    {
        try
        {
            // Both strings are read before the call; a zero pointer for either gives null, and the
            // pair is forwarded without any check of name or value.
            var optionName = Marshal.PtrToStringUni(optionNamePtr);
            var optionValue = Marshal.PtrToStringUni(optionValuePtr);
            var result = WordExport.SetOption(job, optionName, optionValue);
            return result ? 1 : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddRect", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int AddRect(int job, IntPtr props)
    {
        try
        {
            // AddRect, AddLine and AddOval share one pattern: props is forwarded unread and the
            // outcome collapses to 1 or 0.
            var result = WordExport.AddRect(job, props);
            return result ? 1 : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddLine", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int AddLine(int job, IntPtr props)
    {
        try
        {
            var result = WordExport.AddLine(job, props);
            return result ? 1 : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddOval", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int AddOval(int job, IntPtr props)
    {
        try
        {
            var result = WordExport.AddOval(job, props);
            return result ? 1 : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddTextArea", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long AddTextArea(int job, IntPtr props)
    {
        try
        {
            // Returns WordExport's text area handle; the -1 from the catch cannot be told apart
            // from a -1 that WordExport returns itself.
            return WordExport.AddTextArea(job, props);
        }
        catch (Exception)
        {
            return -1;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddParagraphToTextArea", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int AddParagraphToTextArea(int job, int textArea, IntPtr props)
    {
        try
        {
            // textArea is an int, so a handle from AddTextArea, which returns a long, must fit in
            // 32 bits when the caller passes it back.
            var result = WordExport.AddParagraphToTextArea(job, textArea, props);
            return result ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "SaveTextArea", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int SaveTextArea(int job, int textArea)
    {
        try
        {
            var result = WordExport.SaveTextArea(job, textArea);
            return result ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddImage", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int AddImage(int job, IntPtr props)
    {
        try
        {
            var result = WordExport.AddImage(job, props);
            return result ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddTable", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long AddTable(int job, int linkMode, int floatingTableMode, IntPtr reportContainerIdPtr, IntPtr props, IntPtr nOtherTableToSave)
    {
        try
        {
            // The report container id is read as UTF-16 and may be null; linkMode,
            // floatingTableMode, props and the nOtherTableToSave pointer go to WordExport
            // untouched.
            string reportContainerId = Marshal.PtrToStringUni(reportContainerIdPtr);
            return WordExport.AddTable(job, linkMode, floatingTableMode, reportContainerId, props, nOtherTableToSave);
        }
        catch
        {
            return -1;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddRow", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long AddRow(int job, int tableId, int useExactHeight, IntPtr props)
    {
        try
        {
            // Any nonzero useExactHeight counts as true, so 1 and -1 behave the same.
            return WordExport.AddRow(job, tableId, useExactHeight != 0, props);
        }
        catch (Exception)
        {
            return -1;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddCell", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long AddCell(int job, int tableId, IntPtr props)
    {
        try
        {
            return WordExport.AddCell(job, tableId, props);
        }
        catch (Exception)
        {
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "SetGrid", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static void SetGrid(int job, int tableID, int arraySize, IntPtr props)
    {
        try
        {
            // This method is void, so nothing tells the caller whether the grid was set.
            WordExport.SetGrid(job, tableID, arraySize, props);
        }
        catch
        {
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "AddLineProperty", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long AddLineProperty(int job, IntPtr textPtr, double scalingFactor)
    {
        try
        {
            string text = Marshal.PtrToStringUni(textPtr);
            // The text is read as UTF-16 before the call, and the scaling factor is forwarded
            // unchanged beside it.
            return WordExport.AddLineProperty(job, text, scalingFactor);
        }
        catch (Exception)
        {
            return -1;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "WriteLineProperties", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long WriteLineProperties(int job, IntPtr props)
    {
        try
        {
            // Returns WordExport's long result, or -1 when an exception is caught.
            return WordExport.WriteLineProperties(job, props);
        }
        catch (Exception)
        {
            return -1;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddTextToCell", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long AddTextToCell(int job, IntPtr props)
    {
        try
        {
            return WordExport.AddTextToCell(job, props);
        }
        catch (Exception)
        {
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "AddDummyToCell", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long AddDummyToCell(int job)
    {
        try
        {
            // Only the job is forwarded; no properties describe the dummy content.
            return WordExport.AddDummyToCell(job);
        }
        catch (Exception)
        {
            return -1;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddImageToCell", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long AddImageToCell(int job, IntPtr props)
    {
        try
        {
            return WordExport.AddImageToCell(job, props);
        }
        catch (Exception)
        {
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "SaveTable", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int SaveTable(int job, int table)
    {
        try
        {            
            return WordExport.SaveTable(job, table) ? 1 : 0;
        }
        catch (Exception)
        {
            return 0;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "AddRtfText", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long AddRtfText(int job, IntPtr fileNamePtr, IntPtr props)
    {
        try
        {
            // The file name is read as UTF-16, and it goes with props to the three-argument
            // AddRtfText overload.
            string fileName = Marshal.PtrToStringUni(fileNamePtr);
            return WordExport.AddRtfText(job, fileName, props);
        }
        catch (Exception)
        {
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "AddRtfTextToCell", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long AddRtfTextToCell(int job, IntPtr fileNamePtr)
    {
        try
        {
            string fileName = Marshal.PtrToStringUni(fileNamePtr);
            // Calls the two-argument AddRtfText overload rather than a separate cell method, so
            // only the job and the file name reach WordExport.
            return WordExport.AddRtfText(job, fileName);
        }
        catch (Exception)
        {
            return -1;
        }
    }
}
