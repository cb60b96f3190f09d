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

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A8E32EBF-04B0-481D-8575-8D67BE2CB69E")]
    [ProgId("SELSANEX.Diagnostics")]
    public class Diagnostics : IDiagnostics
    {
        static Diagnostics()
        {
            AssemblyRedirector.Install();
        }

        public string Version
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string Location
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            }
        }

        public ComResult SelfTest()
        {
            try
            {
                string location = Location;
                bool exists = Directory.Exists(location);
                return new ComResult
                {
                    Result = Shared.StatusCode.OK,
                    Message = $"Version={Version}; Location={location}; Exists={exists}"
                };
            }
            catch (Exception ex)
            {
                return new ComResult() { Result = Shared.StatusCode.EXCEPTION, Message = ComError.Describe(ex) };
            }
        }
    }
}
