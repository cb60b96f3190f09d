/*
 * Converts an SVG file into an EMF file through SVGRendererWrapper for native callers and returns
 * 1 or 0. When the caller supplies a slot, it also writes an error text there as a newly allocated
 * BSTR.
 */
using evrilix.ListLabel.Export.SVG;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel.Export.Interop;

public static class SvgNativeExports
{
    [UnmanagedCallersOnly(EntryPoint = "ConvertSVG2EMF", CallConvs = new[] { typeof(CallConvStdcall) })]
    public static int ConvertSVG2EMF(IntPtr inputFilePtr, IntPtr outputFilePtr, IntPtr errorBstrPtr)
    {
        try
        {
            var inputFile = Marshal.PtrToStringUni(inputFilePtr);
            var outputFile = Marshal.PtrToStringUni(outputFilePtr);
            var errorString = string.Empty;

            bool success = SVGRendererWrapper.ConvertSVG2EMF(inputFile, outputFile, ref errorString);

            // Schreibe den BSTR in die vom Aufrufer bereitgestellte Variable
            if (errorBstrPtr != IntPtr.Zero)
            {
                // The BSTR is written even when errorString is still empty, so after any call with
                // a non-zero slot the caller owns a string and must free it with SysFreeString.
                IntPtr errorBstr = Marshal.StringToBSTR(errorString);
                Marshal.WriteIntPtr(errorBstrPtr, errorBstr);
            }

            return success ? 1 : 0;
        }
        catch (Exception ex)
        {
            if (errorBstrPtr != IntPtr.Zero)
            {
                // An exception's message is reported through the same slot, and 0 is returned.
                Marshal.WriteIntPtr(errorBstrPtr, Marshal.StringToBSTR(ex.Message));
            }
            return 0;
        }
    }
}
