/*
 * Wraps WebDAVservice for COM callers, turning each service call into a blocking call that returns
 * a ComResult. Init must come first: the constructor is empty and wds stays null until Init builds
 * it from the base URL and a NetworkCredential, so calls that reach wds earlier end in the catch
 * as EXCEPTION. The exists checks and GetFile read resource info from the server. Uploads and
 * downloads attach a per-call progress handler that scales byte counts to a percentage and raises
 * OnReportProgress to COM sinks through IComReportProgress.
 */
using SELSANEX.Services.Service;
using System.Net;
using System.Runtime.InteropServices;
using Shared = SELSANEX.Services.Shared;



namespace SELSANEX.Client.COM
{


    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IComReportProgress))]
    [ProgId("SELSANEX.WebDavClient")]
    [System.Runtime.InteropServices.Guid("398520E1-F793-4180-BB97-9205F1982425")]
    public class WebDavClient : IWebDavClient
    {
        private WebDAVservice wds;

        private string _username;
        private string _password;
        private string _baseUrl;
        static WebDavClient()
        {
            // Install the assembly resolver for embedded dependency DLLs
            AssemblyRedirector.Install();
        }
        public event System.EventHandler<double> ProgressChanged;
        public delegate void OnReportProgressDelegate(double progressPercent);
        /// <summary>
        /// Named like IComReportProgress.OnReportProgress so that ComSourceInterfaces exposes it to
        /// COM clients as that sink method.
        /// </summary>
        public event OnReportProgressDelegate OnReportProgress;
        public WebDavClient()
        {

        }

        // Public method to initialize with username and password
        public void Init(string baseUrl, string username, string password)
        {
            _baseUrl = baseUrl;
            _username = username;
            _password = password;

            // Calling Init again replaces wds with a service built from the new URL and
            // credentials.
            var credentials = new NetworkCredential(username, password);

            // Initialize WebDAVservice with credentials
            wds = new WebDAVservice(baseUrl, credentials);


        }
        public ComResult DeleteDirectory(string dirUrl)
        {
            var retVal = new ComResult();
            try
            {
                // Task.Run runs the request on the thread pool, and Result blocks the COM caller
                // until it finishes. An exception inside surfaces as AggregateException and
                // becomes EXCEPTION below.
                retVal.Result = System.Threading.Tasks.Task.Run(() => wds.DeleteDirectory(dirUrl)).Result;
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;
        }

        public ComResult DeleteFile(string fileUrl)
        {
            var retVal = new ComResult();
            try
            {
                retVal.Result = System.Threading.Tasks.Task.Run(() => wds.DeleteFile(fileUrl)).Result;
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;
        }

        public ComResult DirectoryExists(string dirUrl)
        {
            var retVal = new ComResult();
            try
            {
                Shared.WebDavRessourceInfo info = System.Threading.Tasks.Task.Run(() => wds.GetRessourceInfo(dirUrl)).Result;
                // A null resource info maps to DIRECTORY_NOT_FOUND; otherwise the status carried
                // in info is returned unchanged, whatever it is.
                if (info == null)
                {
                    retVal.Result = Shared.StatusCode.DIRECTORY_NOT_FOUND;
                }
                else
                {
                    retVal.Result = info.Status;
                }
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;
        }

        public ComResult FileExists(string fileUrl)
        {
            var retVal = new ComResult();
            try
            {
                Shared.WebDavRessourceInfo info = System.Threading.Tasks.Task.Run(() => wds.GetRessourceInfo(fileUrl)).Result;
                // Uses the same lookup as DirectoryExists and differs only in mapping a null info
                // to FILE_NOT_FOUND.
                if (info == null)
                {
                    retVal.Result = Shared.StatusCode.FILE_NOT_FOUND;
                }
                else
                {
                    retVal.Result = info.Status;
                }
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;
        }

        public ComResult GetFile(string srcUri, string localFile)
        {
            var retVal = new ComResult();
            long fileSize = 0;
            try
            {
                Shared.WebDavRessourceInfo info = System.Threading.Tasks.Task.Run(() => wds.GetRessourceInfo(srcUri)).Result;
                // A missing ContentLength becomes 0, which makes WDS_ProgressChanged skip every
                // report for this download. If info itself is null, reading it throws and the
                // catch returns EXCEPTION before any download starts.
                fileSize = info.ContentLength ?? 0;

                // The handler is attached only for this download and detached in finally, so later
                // calls don't receive extra callbacks with a stale size.
                System.EventHandler<long> handler = (object sender, long e) => WDS_ProgressChanged(sender, e, fileSize);
                wds.ProgressChanged += handler;
                try
                {
                    retVal.Result = System.Threading.Tasks.Task.Run(() => wds.DownloadFile(srcUri, localFile)).Result;
                }
                finally
                {
                    wds.ProgressChanged -= handler;
                }
            }
            catch (System.Exception ex)
            {
                retVal.Result = Shared.StatusCode.EXCEPTION;
                retVal.Message = ComError.Describe(ex);
            }
            return retVal;
        }

        /// <summary>
        /// archiveUrl and archiveFile are passed separately to UploadFile, and the service decides
        /// how they combine into the target.
        /// </summary>
        public ComResult PutFile(string localFile, string archiveUrl, string archiveFile)
        {
            var retVal = new ComResult();
            long fileSize = 0;
            try
            {
                // A missing local file is reported as FILE_NOT_FOUND without contacting the
                // server.
                if (System.IO.File.Exists(localFile))
                {
                    fileSize = new System.IO.FileInfo(localFile).Length;
                    System.EventHandler<long> handler = (object sender, long e) => WDS_ProgressChanged(sender, e, fileSize);
                    wds.ProgressChanged += handler;
                    try
                    {
                        retVal.Result = System.Threading.Tasks.Task.Run(() => wds.UploadFile(localFile, archiveUrl, archiveFile)).Result;
                    }
                    finally
                    {				
                        wds.ProgressChanged -= handler;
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

        /// <summary>
        /// Scales bytes to percent: fileSize 4,000 and progress 1,000 give onePercent 0.025 and
        /// percent 25. No report is made for a zero size or zero progress. Values above fileSize
        /// yield more than 100 because nothing clamps them.
        /// </summary>
        public void WDS_ProgressChanged(object sender, long progress, long? fileSize)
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
                // With no subscribers the event is null and ?. skips the call, so the progress
                // value is simply dropped.
                this.OnReportProgress?.Invoke(percent);
            }
            catch (System.Exception e)
            {
                // Do not allow COM callback exceptions to escape and crash the host.
            }
        }
    }
}
