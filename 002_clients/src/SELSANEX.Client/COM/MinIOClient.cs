/*
 * Wraps MinIOService for COM callers that need synchronous calls and status codes rather than
 * exceptions. Init must run first because it builds the service from the endpoint, TLS flag,
 * credentials and bucket; calls that reach srv before that throw and come back as EXCEPTION. Each
 * operation runs the service call on the thread pool and blocks on Result. Uploads and downloads
 * attach a per-call handler to the service's ProgressChanged, which turns byte counts into
 * percentages and raises OnReportProgress to COM sinks.
 */
using SELSANEX.Services.Service;
using System.Runtime.InteropServices;
using Shared = SELSANEX.Services.Shared;

namespace SELSANEX.Client.COM
{


    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IComReportProgress))]
    [ProgId("SELSANEX.MinIOClient")]
    [Guid("69C41866-C561-4B02-BDD0-21EE59E4FF4A")]
    public class MinIOClient : IMinIOClient
    {
        static MinIOClient()
        {
            // Install the assembly resolver for embedded dependency DLLs
            AssemblyRedirector.Install();
        }
        private MinIOService srv;
        private string _endpoint;
        private string _apikey;
        private string _apisecret;
        private string _bucket;
        private bool _useTLS;

        public event System.EventHandler<double> ProgressChanged;

        public delegate void OnReportProgressDelegate(double progressPercent);
        /// <summary>
        /// The event name matches IComReportProgress.OnReportProgress, which is how the
        /// ComSourceInterfaces attribute routes it to connected COM sinks.
        /// </summary>
        public event OnReportProgressDelegate OnReportProgress;

        public void Init(string endpoint, bool useTLS, string apikey, string apisecret, string bucket)
        {
            _endpoint = endpoint;
            _apikey = apikey;
            _apisecret = apisecret;
            _bucket = bucket;
            _useTLS = useTLS;

            // Calling Init again replaces the service, so later calls use the new settings.
            srv = new MinIOService(_endpoint, _useTLS, _apikey, _apisecret, _bucket);
        }

        public ComResult PutFile(string localFile, string objectId)
        {
            var retVal = new ComResult();
            try
            {
                // A missing local file returns FILE_NOT_FOUND without touching srv, so this branch
                // works even before Init.
                if (System.IO.File.Exists(localFile))
                {
                    long fileSize = new System.IO.FileInfo(localFile).Length;
                    // The lambda captures this file's size so that progress is scaled against it.
                    // The handler is removed in finally so handlers don't pile up across calls,
                    // even when the upload throws.
                    System.EventHandler<long> handler = (object sender, long e) => SRV_ProgressChanged(sender, e, fileSize);
                    srv.ProgressChanged += handler;
                    try
                    {
                        // Task.Run moves the call to a thread-pool thread and Result blocks until
                        // it ends. A failure there arrives as AggregateException and is handled by
                        // the catch below.
                        retVal.Result = System.Threading.Tasks.Task.Run(() => srv.UploadFile(localFile, objectId)).Result;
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

        public ComResult GetFile(string objectId, string localFile)
        {
            var retVal = new ComResult();
            try
            {
                Shared.MinIOObjectStatus objStatus = System.Threading.Tasks.Task.Run(() => srv.GetObjectStatus(objectId)).Result;
                // The status lookup reports any status other than OK as FILE_NOT_FOUND, so the
                // original code is not passed on.
                if(objStatus.Status == Shared.StatusCode.OK)
                {
                    long fileSize = objStatus.Size;
                    System.EventHandler<long> handler = (object sender, long e) => SRV_ProgressChanged(sender, e, fileSize);
                    srv.ProgressChanged += handler;
                    try
                    {
                        retVal.Result = System.Threading.Tasks.Task.Run(() => srv.DownloadFile(objectId, localFile)).Result;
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

        public ComResult DeleteObject(string objectId)
        {
            var retVal = new ComResult();
            try
            {
                retVal.Result = System.Threading.Tasks.Task.Run(() => srv.DeleteObject(objectId)).Result;
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;

        }

        public ComResult ObjectExists(string objectID)
        {
            var retVal = new ComResult();
            try
            {
                retVal.Result = System.Threading.Tasks.Task.Run(() => srv.ObjectExists(objectID)).Result;
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Converts bytes to a percentage. With fileSize 2,000,000 and progress 500,000, onePercent
        /// is 0.00005 and percent is 25. A zero size or zero progress reports nothing. The result
        /// is not clamped, so progress past fileSize gives more than 100.
        /// </summary>
        public void SRV_ProgressChanged(object sender, long progress, long? fileSize)
        {
            double percent = 0;
            if (fileSize != null)
            {
                if (fileSize > 0 && progress > 0)
                {
                    double onePercent = 100.0 / (double)fileSize;
                    percent = onePercent * progress;
                    ReportProgress(percent);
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
