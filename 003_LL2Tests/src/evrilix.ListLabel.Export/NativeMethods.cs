/*
 * Declares two kernel32 entry points, LoadLibrary and GetModuleFileName, with Unicode string
 * marshalling. SetLastError is enabled so that callers can read the Win32 error code after a
 * failed call.
 */
using System;
using System.Runtime.InteropServices;

namespace evrilix.ListLabel.Export;

internal class NativeMethods
{
    [DllImport("kernel32", EntryPoint = "LoadLibrary", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern IntPtr LoadLibrary(string sFileName);

    [DllImport("kernel32.dll", EntryPoint = "GetModuleFileName", CharSet = CharSet.Unicode, SetLastError = true)]
    public static extern uint GetModuleFileName([In] IntPtr hModule, [Out] System.Text.StringBuilder lpFilename, [System.Runtime.InteropServices.In] [MarshalAs(UnmanagedType.U4)] int nSize);
}
