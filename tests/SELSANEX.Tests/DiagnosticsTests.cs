/*
 * Checks that Diagnostics.SelfTest succeeds and lists assemblies by name and version in Data, and
 * that Version and Location describe the assembly that contains Diagnostics. The
 * Azure.Storage.Blobs version is fixed in the assertion, so changing that package reference means
 * changing this test too.
 */
using System.IO;
using SELSANEX.Client.COM;
using SELSANEX.Services.Shared;
using Xunit;

namespace SELSANEX.Tests
{
    public class DiagnosticsTests
    {
        [Fact]
        public void SelfTest_LoadsEveryReferencedAssembly_AndNamesVersionAndLocation()
        {
            var diagnostics = new Diagnostics();
            ComResult result = diagnostics.SelfTest();

            Assert.Equal(StatusCode.Ok, result.Result);
            Assert.StartsWith("OK: ", result.Message);
            Assert.Contains("SELSANEX.Services ", result.Data);
            Assert.Contains("Azure.Storage.Blobs 12.30.1.0", result.Data);
            Assert.Equal(typeof(Diagnostics).Assembly.GetName().Version.ToString(), diagnostics.Version);
            Assert.Equal(Path.GetDirectoryName(typeof(Diagnostics).Assembly.Location), diagnostics.Location);
        }
    }
}
