/*
 * Exposes the PowerPoint export to native callers as stdcall entry points, each a thin wrapper
 * that forwards its arguments to the matching PowerPointExport method and turns the outcome into a
 * plain integer. Boolean results become 1 or 0, and calls that hand back a handle pass the long
 * through. Any exception is caught and becomes 0 or -1, or is dropped for void calls. The job
 * value that JobOpenPP returns as a long is passed back by the caller as the int job argument of
 * the other calls, so per-job state is kept in PowerPointExport, not here. Pointer arguments named
 * props are handed over unread.
 */
using evrilix.ListLabel.Export.PowerPoint;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel.Export.Interop;

public static class PowerPointNativeExports
{
    /// <summary>
    /// An UnmanagedCallersOnly method can only be reached through a native function pointer or
    /// export, and an exception escaping one ends the process, which is why every wrapper here
    /// catches everything.
    /// </summary>
    [UnmanagedCallersOnly(EntryPoint = "JobOpenPP", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long JobOpenPP(int debug)
    {
        try
        {
            // Any nonzero debug value turns debug mode on; on success the job handle from
            // PowerPointExport is returned unchanged.
            return PowerPointExport.JobOpenPP(debug != 0);

        }
        catch
        {
            // -1 tells the caller that no job was opened.
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "JobClosePP", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static void JobClosePP(int job)
    {
        try
        {
            // This method is void, so the caller gets no sign of failure; an exception during
            // close is swallowed.
            PowerPointExport.JobClosePP(job);

        }
        catch
        {
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPSetProgressManager", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static void PPSetProgressManager(int job, nint progressManager)
    {
        try
        {
            // The raw COM pointer is wrapped into a managed object by a fresh
            // StrategyBasedComWrappers instance before it is handed to the job; if wrapping or
            // storing fails, the call ends without notice.
            var managedObj = new System.Runtime.InteropServices.Marshalling.StrategyBasedComWrappers().GetOrCreateObjectForComInstance(progressManager, CreateObjectFlags.None);
            PowerPointExport.PPSetProgressManager(job, managedObj);

        }
        catch
        {
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "CreatePresentation", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int CreatePresentation(int job, nint pathPtr)
    {
        try
        {
            // Reads a null-terminated UTF-16 string; a zero pointer gives null, which is forwarded
            // as the path.
            var path = Marshal.PtrToStringUni(pathPtr);

            // A false result from PowerPointExport and an exception both come back as 0, so the
            // caller cannot tell them apart.
            return PowerPointExport.CreatePresentation(job, path) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "SavePresentation", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int SavePresentation(int job)
    {
        try
        {
            return PowerPointExport.SavePresentation(job) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "AddNewSlide", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int AddNewSlide(int job, int pageWidth, int pageHeight, int animation)
    {
        try
        {

            // Width, height and the animation code are forwarded as raw integers; their units and
            // valid values are decided by PowerPointExport.
            return PowerPointExport.AddNewSlide(job, pageWidth, pageHeight, animation) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPAddRect", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int PPAddRect(int job, nint props)
    {
        try
        {
            // props stays an unmanaged pointer and PowerPointExport reads the structure behind it,
            // so the caller must keep that memory valid for the whole call.
            return PowerPointExport.PPAddRect(job, props) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPAddOval", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int PPAddOval(int job, nint props)
    {
        try
        {
            return PowerPointExport.PPAddOval(job, props) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPAddLine", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int PPAddLine(int job, nint props)
    {
        try
        {
            return PowerPointExport.PPAddLine(job, props) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPAddTextArea", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long PPAddTextArea(int job, nint props)
    {
        try
        {
            // Returns the text area handle from PowerPointExport, or -1 when an exception is
            // caught; a -1 returned by PowerPointExport itself looks the same to the caller.
            return PowerPointExport.PPAddTextArea(job, props);
        }
        catch
        {
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPAddParagraphToTextArea", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int PPAddParagraphToTextArea(int job, int textArea, nint props)
    {
        try
        {
            // textArea is an int although PPAddTextArea hands out a long, so the caller narrows
            // the handle before passing it back.
            return PowerPointExport.PPAddParagraphToTextArea(job, textArea, props) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPSaveTextArea", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int PPSaveTextArea(int job, int textArea)
    {
        try
        {
            return PowerPointExport.PPSaveTextArea(job, textArea) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPAddImage", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int PPAddImage(int job, nint props)
    {
        try
        {
            return PowerPointExport.PPAddImage(job, props) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPAddTable", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long PPAddTable(int job, nint props)
    {
        try
        {
            // Uses the same handle convention as PPAddTextArea: the table id on success, -1 when
            // an exception is caught.
            return PowerPointExport.PPAddTable(job, props);
        }
        catch
        {
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPAddRow", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long PPAddRow(int job, int tableId, nint props)
    {
        try
        {
            return PowerPointExport.PPAddRow(job, tableId, props);
        }
        catch
        {
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPAddCell", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long PPAddCell(int job, int tableId, nint props)
    {
        try
        {
            return PowerPointExport.PPAddCell(job, tableId, props);
        }
        catch
        {
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPSetGrid", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static void PPSetGrid(int job, int tableID, int arraySize, nint props)
    {
        try
        {
            // This method is void like JobClosePP, so a failure while setting the grid is
            // invisible to the caller; arraySize and props are forwarded unread.
            PowerPointExport.PPSetGrid(job, tableID, arraySize, props);
        }
        catch
        {
        }
    }


    [UnmanagedCallersOnly(EntryPoint = "PPAddTextToCell", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long PPAddTextToCell(int job, nint props)
    {
        try
        {
            return PowerPointExport.PPAddTextToCell(job, props);

        }
        catch
        {
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPAddDummyToCell", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long PPAddDummyToCell(int job)
    {
        try
        {
            // Takes no properties; only the job is forwarded.
            return PowerPointExport.PPAddDummyToCell(job);
        }
        catch
        {
            return -1;
        }
    }

    [UnmanagedCallersOnly(EntryPoint = "PPAddImageToCell", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static long PPAddImageToCell(int job, nint props)
    {
        try
        {
            return PowerPointExport.PPAddImageToCell(job, props);
        }
        catch
        {
            return -1;
        }
    }
    [UnmanagedCallersOnly(EntryPoint = "PPSaveTable", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int PPSaveTable(int job, int table)
    {
        try
        {
            return PowerPointExport.PPSaveTable(job, table) ? 1 : 0;
        }
        catch
        {
            return 0;
        }
    }

}
