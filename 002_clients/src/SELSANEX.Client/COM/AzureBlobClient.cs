/*
 * Exposes blob storage operations to COM clients through an AzureBlobService instance. Init must
 * run first, because it creates the service that the other methods use; calling them earlier ends
 * in InternalError. Each operation runs the service call with Task.Run and blocks on Result. The
 * outcome becomes a ComResult: the service's status code on success, or InternalError plus the
 * innermost exception's type and message on failure. For downloads and uploads, a temporary
 * handler turns the service's byte progress into percentages and raises OnReportProgress for the
 * COM client.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using SELSANEX.Client.COM;
using SELSANEX.Services.Service;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [Guid("ED412A40-672D-4707-83E0-990B8B90B3CC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IComReportProgress))]
    [ProgId("SELSANEX.AzureBlobClient")]
    public class AzureBlobClient : IAzureBlobClient
    {
        /// <summary>
        /// Stays null until Init runs, and each Init call replaces it.
        /// </summary>
        private AzureBlobService srv;
        private string _connectionstring;
        private string _containername;
        public delegate void OnReportProgressDelegate(double progressPercent);

        public event EventHandler<double> ProgressChanged;
        /// <summary>
        /// Raised to COM clients through the IComReportProgress source interface named in the class
        /// attributes.
        /// </summary>
        public event OnReportProgressDelegate OnReportProgress;

        static AzureBlobClient()
        {
            // The static constructor runs before the first instance is created, so the resolve
            // hook is active before any method touches the service assembly.
            AssemblyRedirector.Install();
        }

        public void Init(string connstring, string containername)
        {
            _connectionstring = connstring;
            _containername = containername;
            srv = new AzureBlobService(_connectionstring, _containername);
        }

        public ComResult BlobExists(string blobId)
        {
            SELSANEX.Services.Shared.StatusCode result = SELSANEX.Services.Shared.StatusCode.Okay;
            string msg = null;
            try
            {
                // Result blocks until the call finishes. A failure arrives as an
                // AggregateException, which ComError.Describe unwraps to its base exception.
                result = Task.Run(() => srv.BlobExists(blobId)).Result;
            }
            catch (Exception ex)
            {
                result = SELSANEX.Services.Shared.StatusCode.InternalError;
                msg = ComError.Describe(ex);
            }
            return new ComResult { Result = result, Message = msg };
        }

        public ComResult DeleteBlob(string blobId)
        {
            SELSANEX.Services.Shared.StatusCode result = SELSANEX.Services.Shared.StatusCode.Okay;
            string msg = null;
            try
            {
                result = Task.Run(() => srv.DeleteBlob(blobId)).Result;
            }
            catch (Exception ex)
            {
                result = SELSANEX.Services.Shared.StatusCode.InternalError;
                msg = ComError.Describe(ex);
            }
            return new ComResult { Result = result, Message = msg };
        }

        public ComResult GetFile(string blobId, string localFile)
        {
            SELSANEX.Services.Shared.StatusCode result = SELSANEX.Services.Shared.StatusCode.Okay;
            string msg = null;
            long fileSize = 0;
            try
            {
                // The blob's size is read first so that later progress in bytes can become a
                // percentage. If this lookup throws, no download starts.
                var blobProps = Task.Run(() => srv.GetBlobItemProperties(blobId)).Result;
                fileSize = blobProps.ContentLength;

                // Event nach dem Task wieder lösen: bliebe der Handler stehen,
                // hingen bei der nächsten Übertragung gelöste Referenzen daran.
                EventHandler<long> handler = (sender, e) => SRV_ProgressChanged(sender, e, fileSize);
                srv.ProgressChanged += handler;
                try
                {
                    result = Task.Run(() => srv.DownloadFile(blobId, localFile)).Result;
                }
                finally
                {
                    srv.ProgressChanged -= handler;
                }
            }
            catch (Exception ex)
            {
                result = SELSANEX.Services.Shared.StatusCode.InternalError;
                msg = ComError.Describe(ex);
            }
            return new ComResult { Result = result, Message = msg };
        }

        public ComResult PutFile(string localFile, string blobID)
        {
            SELSANEX.Services.Shared.StatusCode result = SELSANEX.Services.Shared.StatusCode.Okay;
            string msg = null;
            long fileSize = 0;
            try
            {
                // A missing source file yields FileNotfound with no message, and the service is
                // not called.
                if (File.Exists(localFile))
                {
                    fileSize = new FileInfo(localFile).Length;

                    // Siehe GetFile: der Handler darf über den Task hinaus nicht hängen bleiben
                    EventHandler<long> handler = (sender, e) => SRV_ProgressChanged(sender, e, fileSize);
                    srv.ProgressChanged += handler;
                    try
                    {
                        result = Task.Run(() => srv.UploadFile(localFile, blobID)).Result;
                    }
                    finally
                    {
                        srv.ProgressChanged -= handler;
                    }
                }
                else
                    result = SELSANEX.Services.Shared.StatusCode.FileNotfound;
            }
            catch (Exception ex)
            {
                result = SELSANEX.Services.Shared.StatusCode.InternalError;
                msg = ComError.Describe(ex);
            }
            return new ComResult { Result = result, Message = msg };
        }

        public void SRV_ProgressChanged(object sender, long progress, long? fileSize)
        {
            double percent = 0;
            if (fileSize.HasValue)
                if (fileSize > 0 && progress > 0)
                {
                    // Gives the share of the known total. For example, fileSize 200 and progress
                    // 50 give 100 / 200 * 50 = 25. A size or progress of zero reports nothing and
                    // avoids dividing by zero.
                    percent = 100d / fileSize.Value * progress;
                    ReportProgress(percent);
                }
        }

        private void ReportProgress(double percent)
        {
            // Exceptions thrown by the COM client's handler are swallowed so they cannot abort the
            // transfer that raised the progress.
            try
            {
                OnReportProgress?.Invoke(percent);
            }
            catch (Exception)
            { }

        }
    }
}
