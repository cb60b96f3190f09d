/*
 * Wraps one Azure Blob Storage container, fixed at construction, in upload, download, delete,
 * existence and property calls that return StatusCode values instead of throwing. The constructor
 * builds a single BlobServiceClient that every method shares. Each call resolves the container and
 * blob client again from the stored name, so no per-call state is kept in fields. Upload and
 * download pass transfer progress through OnProgressChanged to the public ProgressChanged event,
 * which drops zero-byte reports. Every method tries the same ordered list of Azure error codes
 * before a general catch, so an unlisted service error or any local exception ends as
 * StatusCode.Error.
 */
using Azure.Storage.Blobs.Models;
using SELSANEX.Services.Extensions;
using SELSANEX.Services.Shared;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace SELSANEX.Services.Service
{
    /// <summary>
    /// Apart from the constructor's values, the only shared state is the set of ProgressChanged
    /// subscribers. Concurrent transfers on one instance would report to the same handlers with
    /// nothing to tell the transfers apart.
    /// </summary>
    public class AzureBlobService
    {
        /// <summary>
        /// Stores the connectionstring to the Azure storage account
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// Stores the containername
        /// </summary>
        private string _containerName;
        /// <summary>
        /// Stores the BlobServiceClient
        /// </summary>
        private Azure.Storage.Blobs.BlobServiceClient _blobServiceClient;
        /// <summary>
        /// Progress Changed Event
        /// Raised during upload with number of uploaded bytes 
        /// </summary>
        public event EventHandler<long> ProgressChanged;
        /// <summary>
        /// The Constructor takes connectionstring and containername
        /// </summary>
        /// <param name="connectionstring"></param>
        /// <param name="containername"></param>
        public AzureBlobService(string connectionstring, string containername)
        {
            // ServicePointManager.SecurityProtocol is static, so constructing any instance
            // replaces the protocol setting for the whole process, not just for this client. It is
            // assigned before the client below is built.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            _connectionString = connectionstring;
            _containerName = containername;
            // The connection string is parsed here, so a malformed string throws from the
            // constructor rather than coming back as a StatusCode. The resulting client is reused
            // by every method.
            _blobServiceClient = new Azure.Storage.Blobs.BlobServiceClient(_connectionString);
        }
        /// <summary>
        /// Uploads a file to blobstorage
        /// </summary>
        /// <param name="srcFile">The file to upload</param>
        /// <param name="blobId">The blobId</param>
        /// <returns>Statuscode indicating success or failing</returns>
        public async Task<StatusCode> UploadFile(string srcFile, string blobId)
        {
            // Nothing escapes this method, because the final catch takes every exception. A
            // missing srcFile makes File.OpenRead throw FileNotFoundException, which none of the
            // filtered catches match, so the result is Error rather than FileNotFound.
            try
            {

                // GetBlobContainerClient only builds a client for the stored name and sends no
                // request. A missing container therefore surfaces during UploadAsync as
                // ContainerNotFound.
                var container = _blobServiceClient.GetBlobContainerClient(_containerName);
                // reported synchronously: Progress<long> posts to the thread pool, out of order and after the upload has ended
                var progressHandler = new Minio.Helper.SyncProgress<long>(bytes => OnProgressChanged(this, bytes));

                using (FileStream fs = System.IO.File.OpenRead(srcFile))
                {
                    // The handler receives the running total of bytes sent, and OnProgressChanged
                    // forwards that total unchanged. For example, reports of 4194304 and then
                    // 8388608 mean 8 MiB sent in all, not 12.
                    await container.GetBlobClient(blobId).UploadAsync(fs, progressHandler: progressHandler);
                    fs.Close();
                }
                
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.AuthenticationFailed)
            {
                // Catch filters are tested in order and the first matching error code decides the
                // result. All four authentication and permission codes collapse to UnAuthorized,
                // so callers cannot tell a bad key from missing rights.
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.AuthorizationFailure)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InvalidAuthenticationInfo)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InsufficientAccountPermissions)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.ContainerNotFound)
            {
                // ContainerNotFound means the configured container name does not exist on the
                // account, and it is reported as DirectoryNotFound.
                return StatusCode.DirectoryNotFound;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InternalError)
            {
                // InternalError is a server-side failure and is reported as IOError.
                return StatusCode.IOError;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InvalidOperation)
            {
                return StatusCode.NotSupported;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.BlobNotFound)
            {
                // BlobNotFound and the more general ResourceNotFound both map to FileNotFound.
                return StatusCode.FileNotFound;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.ResourceNotFound)
            {
                return StatusCode.FileNotFound;
            }
            catch (Exception ex)
            {
                // Reached by any RequestFailedException whose code matches none of the filters
                // above, and by local errors such as a missing or locked source file. The
                // exception itself is discarded.
                return StatusCode.Error;
            }
            // Reached only when UploadAsync completed without throwing.
            return StatusCode.Ok;

        }
        /// <summary>
        /// Downloads a blob from blobstorage
        /// </summary>
        /// <param name="blobId">The blobId to download</param>
        /// <param name="tgtfile">The target file</param>
        /// <returns></returns>
        public async Task<StatusCode> DownloadFile(string blobId, string tgtfile)
        {
            // The blob is requested before tgtfile is created. A missing blob or container
            // therefore returns its StatusCode without creating or truncating the target file.
            try
            {
                var container = _blobServiceClient.GetBlobContainerClient(_containerName);
                var data = await container.GetBlobClient(blobId).DownloadAsync();
                var progress = new CopyProgressInfo();
                // Each BytesTransferedChanged report is forwarded with its Processedbytes value.
                // The sender is passed along, but OnProgressChanged raises the event with this
                // service as sender.
                progress.BytesTransferedChanged += (sender, e) => OnProgressChanged(sender, e.Processedbytes);
                // Disposing data.Value also releases its Content stream, closing the download once
                // the copy ends or fails.
                using (data.Value)
                using (var fileStream = System.IO.File.Create(tgtfile))
                {
                    // Copies in 81920-byte buffers, the default size of Stream.CopyToAsync.
                    // File.Create above truncates any existing tgtfile to zero length before the
                    // first write.
                    await data.Value.Content.CopyToAsync(fileStream, 81920, progress);
                    fileStream.Close();
                }
                
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.AuthenticationFailed)
            {
                // The same ordered error-code mapping as in UploadFile applies to failures raised
                // by DownloadAsync or while reading Content.
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.AuthorizationFailure)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InvalidAuthenticationInfo)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InsufficientAccountPermissions)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.ContainerNotFound)
            {
                return StatusCode.DirectoryNotFound;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InternalError)
            {
                return StatusCode.IOError;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InvalidOperation)
            {
                return StatusCode.NotSupported;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.BlobNotFound)
            {
                return StatusCode.FileNotFound;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.ResourceNotFound)
            {
                return StatusCode.FileNotFound;
            }
            catch (Exception ex)
            {
                // Local failures while creating or writing tgtfile, such as a bad path or denied
                // access, carry no Azure error code and end here as Error.
                return StatusCode.Error;
            }
            return StatusCode.Ok;            
        }
        /// <summary>
        /// Deletes a blob from the blobstorage
        /// </summary>
        /// <param name="blobId">The blobId to delete</param>
        /// <returns></returns>
        public async Task<StatusCode> DeleteBlob(string blobId)
        {
            try
            {
                var container = _blobServiceClient.GetBlobContainerClient(_containerName);
                var response = await container.GetBlobClient(blobId).DeleteAsync();
                // A successful delete normally answers 202 Accepted, which lies in 200..299 and
                // returns Ok. Any other status that comes back without an exception gives Error.
                if ((response.Status >= 200) && (response.Status <= 299))
                {
                    return StatusCode.Ok;
                }
                else
                {
                    return StatusCode.Error;
                }
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.AuthenticationFailed)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.AuthorizationFailure)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InvalidAuthenticationInfo)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InsufficientAccountPermissions)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.ContainerNotFound)
            {
                return StatusCode.DirectoryNotFound;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InternalError)
            {
                return StatusCode.IOError;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InvalidOperation)
            {
                return StatusCode.NotSupported;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.BlobNotFound)
            {
                // Deleting a blob that is already gone fails with BlobNotFound, so a repeated
                // delete returns FileNotFound rather than Ok.
                return StatusCode.FileNotFound;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.ResourceNotFound)
            {
                return StatusCode.FileNotFound;
            }
            catch (Exception ex)
            {
                // No return follows the try block, because both branches inside it already return.
                return StatusCode.Error;
            }
            
        }
        /// <summary>
        /// Checks the existance of a blob on blobstorage
        /// </summary>
        /// <param name="blobId">The blobId to check</param>
        /// <returns>Statuscode indicating success or error</returns>
        public async Task<StatusCode> BlobExists(string blobId)
        {
            try
            {
                var container = _blobServiceClient.GetBlobContainerClient(_containerName);
                var response = await container.GetBlobClient(blobId).ExistsAsync();
                // ExistsAsync answers a missing blob with false rather than an exception. Callers
                // must compare against StatusCode.Ok instead of reading a boolean.
                if (response.Value)
                {
                    return StatusCode.Ok;
                }
                else
                {
                    return StatusCode.FileNotFound;
                }
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.AuthenticationFailed)
            {
                // Authentication and permission failures still arrive as exceptions, so a result
                // other than Ok does not by itself mean the blob is absent.
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.AuthorizationFailure)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InvalidAuthenticationInfo)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InsufficientAccountPermissions)
            {
                return StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.ContainerNotFound)
            {
                return StatusCode.DirectoryNotFound;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InternalError)
            {
                return StatusCode.IOError;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InvalidOperation)
            {
                return StatusCode.NotSupported;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.BlobNotFound)
            {
                return StatusCode.FileNotFound;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.ResourceNotFound)
            {
                return StatusCode.FileNotFound;
            }
            catch (Exception ex)
            {
                return StatusCode.Error;
            }
            
        }
        /// <summary>
        /// Gets properties of a blob on blobstorage
        /// </summary>
        /// <param name="blobId">The blobId to get the properties for</param>
        /// <returns>AzureBlobItemsProperties containing the meta data</returns>
        public async Task<AzureBlobItemProperties> GetBlobItemProperties(string blobId)
        {
            //Initialize in method to support multithreading
            var ret = new AzureBlobItemProperties();
            // Status starts as Ok and is lowered only by the null branch or a catch. Callers must
            // check Status before trusting the other fields.
            ret.Status = StatusCode.Ok;
            try
            {
                var container = _blobServiceClient.GetBlobContainerClient(_containerName);
                var response = await container.GetBlobClient(blobId).GetPropertiesAsync();
                if (response != null)
                {
                    var properties = response.Value;
                    // On success, all four values are copied from the blob's service properties in
                    // one request.
                    ret.ContentLength = properties.ContentLength;
                    ret.ContentType = properties.ContentType;
                    ret.CreatedOn = properties.CreatedOn;
                    ret.LastModified = properties.LastModified;
                }
                else
                {
                    // A null response leaves ContentLength, ContentType, CreatedOn and
                    // LastModified unset and reports Error.
                    ret.Status = StatusCode.Error;
                }
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.AuthenticationFailed)
            {
                // These catches set Status instead of returning, so every path reaches the single
                // return below with the object partly unset.
                ret.Status = StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.AuthorizationFailure)
            {
                ret.Status = StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InvalidAuthenticationInfo)
            {
                ret.Status = StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InsufficientAccountPermissions)
            {
                ret.Status = StatusCode.UnAuthorized;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.ContainerNotFound)
            {
                ret.Status = StatusCode.DirectoryNotFound;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InternalError)
            {
                ret.Status = StatusCode.IOError;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.InvalidOperation)
            {
                ret.Status = StatusCode.NotSupported;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.BlobNotFound)
            {
                ret.Status = StatusCode.FileNotFound;
            }
            catch (Azure.RequestFailedException ex) when (ex.ErrorCode == BlobErrorCode.ResourceNotFound)
            {
                ret.Status = StatusCode.FileNotFound;
            }
            catch (Exception ex)
            {
                ret.Status = StatusCode.Error;
            }
            // The same object is returned on success and on failure, and only Status tells the two
            // apart.
            return ret;
        }
        /// <summary>
        /// Method that passes on progres to report progress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="bytes"></param>
        private void OnProgressChanged(object sender, long bytes)
        {
            // Zero-byte reports are dropped, for example an initial 0 sent before any data has
            // moved, so subscribers only see values that follow actual transfer.
            if (bytes != 0)
            {
                // The null-conditional invoke skips the call when nothing is subscribed. Handlers
                // run synchronously on the thread that reported the progress, and always receive
                // this instance as sender.
                ProgressChanged?.Invoke(this, bytes);
            }

        }
    }
}
