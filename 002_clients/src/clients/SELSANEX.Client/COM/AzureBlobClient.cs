using System.Runtime.InteropServices;
using SELSANEX.Services.Service;
using SELSANEX.Services.Shared;
using Shared = SELSANEX.Services.Shared;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("E2EEE2C2-E92F-4919-BE64-3C7122325DB4")]
    public interface IAzureBlobClient
    {
        [DispId(0)]
        ComResult PutFile(string localFile, string blobId);

        [DispId(1)]
        ComResult GetFile(string blobId, string localFile);

        [DispId(2)]
        ComResult DeleteBlob(string blobId);

        [DispId(3)]
        ComResult BlobExists(string blobID);

        [DispId(4)]
        void Init(string connstring, string containername);

    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SELSANEX.AzureBlobClient")]
    [Guid("1922587E-FD53-4FB5-9130-F1873ED11D8A")]
    public class AzureBlobClient : IAzureBlobClient
    {
        static AzureBlobClient()
        {
            // Install the assembly resolver for embedded dependency DLLs
            AssemblyRedirector.Install();
        }
        private AzureBlobStorageService srv;
        private string _connectionstring;
        private string _containername;

        public event System.EventHandler<double> ProgressChanged;

        public delegate void OnReportProgressDelegate(double progressPercent);
        private event OnReportProgressDelegate OnReportProgress;

        public void Init(string connstring, string containername)
        {
            _connectionstring = connstring;
            _containername = containername;

            srv = new AzureBlobStorageService(_connectionstring, _containername);
        }

        public ComResult PutFile(string localFile, string blobId)
        {
            var retVal = new ComResult();
            try
            {
                if (System.IO.File.Exists(localFile))
                {
                    long fileSize = new System.IO.FileInfo(localFile).Length;
                    System.EventHandler<long> handler = (object sender, long e) => SRV_ProgressChanged(sender, e, fileSize);
                    srv.ProgressChanged += handler;
                    try
                    {
                        retVal.Result = System.Threading.Tasks.Task.Run(() => srv.UploadFile(localFile, blobId)).Result;
                    }
                    finally
                    {
                        srv.ProgressChanged -= handler;
                    }
                }
                else
                {
                    retVal.Result = Shared.StatusCode.FILE_NOT_FOUND;
                }
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;
        }

        public ComResult GetFile(string blobId, string localFile)
        {
            var retVal = new ComResult();
            try
            {
                BlobResultObject objStatus = System.Threading.Tasks.Task.Run(() => srv.GetObjectStatus(blobId)).Result;
                if (objStatus.Status == StatusCode.OK)
                {
                    long fileSize = objStatus.Size;
                    System.EventHandler<long> handler = (object sender, long e) => SRV_ProgressChanged(sender, e, fileSize);
                    srv.ProgressChanged += handler;
                    try
                    {
                        retVal.Result = System.Threading.Tasks.Task.Run(() => srv.DownloadFile(blobId, localFile)).Result;
                    }
                    finally
                    {
                        srv.ProgressChanged -= handler;
                    }
                }
                else
                {
                    retVal.Result = Shared.StatusCode.OBJECT_NOT_FOUND;
                }
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;
        }

        public ComResult DeleteBlob(string blobId)
        {
            var retVal = new ComResult();
            try
            {
                retVal.Result = System.Threading.Tasks.Task.Run(() => srv.DeleteBlob(blobId)).Result;
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;

        }

        public ComResult BlobExists(string blobID)
        {
            var retVal = new ComResult();
            try
            {
                retVal.Result = System.Threading.Tasks.Task.Run(() => srv.BlobExists(blobID)).Result;
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;
        }


        public void SRV_ProgressChanged(object sender, long progress, long? fileSize)
        {
            double retVal = 0;
            if (fileSize != null)
            {
                if (fileSize > 0 && progress > 0)
                {
                    double onePercent = 100.0 / (double)fileSize;
                    double fProgress = (double)progress;
                    retVal = (onePercent * fProgress);
                    ReportProgress(retVal);
                }
            }
        }
        private void ReportProgress(double percent)
        {
            try
            {
                this.OnReportProgress?.Invoke(percent);
            }
            catch (System.Exception e)
            {
                // Do not allow COM callback exceptions to escape and crash the host.
            }
        }

    }
}
