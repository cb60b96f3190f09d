/*
 * IDispatch contract for checking the component from a COM host: a self-test that returns a
 * ComResult, plus read-only Version and Location strings.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Shared = SELSANEX.Services.Shared;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("A8E32EBF-04B0-481D-8575-8D67BE2CB69D")]
    public interface IDiagnostics
    {
        [DispId(0)]
        ComResult SelfTest();

        [DispId(1)]
        string Version { get; }

        [DispId(2)]
        string Location { get; }
    }
}
