/*
 * Wraps a MinIO client bound to one bucket so that upload, download, delete and status queries
 * return a StatusCode instead of throwing. The constructor builds the client once from the
 * endpoint, credentials and TLS choice, and every method reuses it with the stored bucket name;
 * objId is the object key within that bucket. Upload and download feed byte counts into a
 * CopyProgressInfo, whose BytesTransferedChanged event goes through OnProgressChanged to the
 * public ProgressChanged event. MinIO exceptions are mapped onto the filesystem-style codes, with
 * the bucket treated like a directory and an object like a file.
 */
using Minio;
using Minio.DataModel;
using Minio.DataModel.Args;
using Minio.Exceptions;
using Minio.Helper;
using System;
using System.IO;
using System.Threading.Tasks;
using SELSANEX.Services.Extensions;
using SELSANEX.Services.Shared;

namespace SELSANEX.Services.Service
{
    public class MinIOService
    {

        /// <summary>
        /// Receives the processed byte count from upload or download progress; OnProgressChanged
        /// never forwards a zero count.
        /// </summary>
        public event EventHandler<long> ProgressChanged; 
        
        private string _endpoint;

        private string  _apikey;

        private string _apisecret;

        private string _bucket;

        private bool _useTLS;

        /// <summary>
        /// Built once in the constructor, so changing the endpoint, key, secret or TLS fields
        /// afterwards would not affect the client.
        /// </summary>
        private IMinioClient _minio;

        /// <summary>
        /// 1024 * 1024 = 1,048,576 bytes, used as the copy buffer both when reading the upload file
        /// and when writing a download.
        /// </summary>
        private int bufferSize = 1024 * 1024;

        public MinIOService(string endpoint, bool useTLS, string apikey, string apisecret, string bucket)
        {
            // Sets the process-wide ServicePointManager value, so it applies to every connection
            // made through that stack in the process, not only this client, and it is set again
            // each time an instance is created.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

            _endpoint = endpoint;
            _apikey = apikey;
            _apisecret = apisecret;
            _bucket = bucket;
            _useTLS = useTLS;

            // WithSSL makes the client use HTTPS; without it, requests go over plain HTTP to the
            // same endpoint.
            if (_useTLS)
            {
                _minio = new MinioClient().WithEndpoint(_endpoint).WithCredentials(_apikey, _apisecret)
                    .WithSSL().Build();
            }
            else
            {
                _minio = new MinioClient().WithEndpoint(_endpoint).WithCredentials(_apikey, _apisecret).Build();
            }
        }

        /// <summary>
        /// Reads the whole source file into a MemoryStream before sending, so the entire file is
        /// held in memory, and passes fs.Length as the declared object size. Each progress report
        /// from the client stores TotalBytesTransferred in progress.BytesTransfered, whose change
        /// event was tied to OnProgressChanged just before.
        /// </summary>
        public async Task<StatusCode> UploadFile(string srcFile, string objId)
        {
            StatusCode status = StatusCode.Ok;

            // The specific MinIO exceptions are listed before MinioException and Exception because
            // the first matching clause wins. EntityTooLarge and InvalidContentLength map to
            // PathTooLong and ErrorResponse maps to ArgumentError. No System.IO clauses exist
            // here, so a missing or locked srcFile ends as Error.
            try
            {
                CopyProgressInfo progress = new CopyProgressInfo();
                
                progress.BytesTransferedChanged += OnProgressChanged;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (FileStream fs = File.OpenRead(srcFile))
                    {
                        var fileSize = fs.Length;

                        await fs.CopyToAsync(ms, bufferSize).ConfigureAwait(false);
                        // CopyToAsync leaves the memory stream positioned at its end; rewinding to
                        // 0 lets PutObjectAsync read the data from the start instead of finding
                        // nothing left to send.
                        ms.Seek(0, SeekOrigin.Begin);

                        await _minio.PutObjectAsync(new PutObjectArgs().WithBucket(_bucket).WithObject(objId).WithStreamData(ms).WithObjectSize(fileSize)
                            .WithProgress(new SyncProgress<ProgressReport>(p => progress.BytesTransfered = p.TotalBytesTransferred)))
                            .ConfigureAwait(false);

                        fs.Close();
                    }
                }
            }
            catch (AccessDeniedException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (BucketNotFoundException)
            {
                status = StatusCode.DirectoryNotFound;
            }
            catch (ConnectionException)
            {
                status = StatusCode.IOError;
            }
            catch (EntityTooLargeException)
            {
                status = StatusCode.PathTooLong;
            }
            catch (ForbiddenException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (InternalClientException)
            {
                status = StatusCode.IOError;
            }
            catch (InternalServerException)
            {
                status = StatusCode.IOError;
            }
            catch (InvalidContentLengthException)
            {
                status = StatusCode.PathTooLong;
            }
            catch (ErrorResponseException)
            {
                status = StatusCode.ArgumentError;
            }
            catch (MinioException)
            {
                status = StatusCode.Error;
            }
            catch (Exception)
            {
                status = StatusCode.Error;
            }

            return status;
        }

        /// <summary>
        /// GetObjectAsync hands the response body to the callback, which creates or truncates
        /// tgtfile with FileMode.Create and copies into it through the three-argument CopyTo
        /// extension, passing bufferSize and progress. The target folder is not created, so a
        /// missing folder, like other local I/O errors, has no clause of its own and gives Error.
        /// There is no ObjectNotFoundException clause, so a missing object is reported by a broader
        /// clause rather than as FileNotFound.
        /// </summary>
        public async Task<StatusCode> DownloadFile(string objId, string tgtfile)
        {
            StatusCode status = StatusCode.Ok;

            CopyProgressInfo progress = new CopyProgressInfo();
            
            try
            {
                await _minio.GetObjectAsync(new GetObjectArgs().WithBucket(_bucket).WithObject(objId).WithCallbackStream(stream =>
                    {
                        using (FileStream fs = new FileStream(tgtfile, FileMode.Create))
                        {
                            progress.BytesTransferedChanged += OnProgressChanged;
                            stream.CopyTo(fs, bufferSize, progress);
                            fs.Close();
                        }
                    })
                );
            }
            catch (AccessDeniedException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (BucketNotFoundException)
            {
                status = StatusCode.DirectoryNotFound;
            }
            catch (ConnectionException)
            {
                status = StatusCode.IOError;
            }
            catch (EntityTooLargeException)
            {
                status = StatusCode.PathTooLong;
            }
            catch (ForbiddenException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (InternalClientException)
            {
                status = StatusCode.IOError;
            }
            catch (InternalServerException)
            {
                status = StatusCode.IOError;
            }
            catch (InvalidContentLengthException)
            {
                status = StatusCode.PathTooLong;
            }
            catch (ErrorResponseException)
            {
                status = StatusCode.ArgumentError;
            }
            catch (MinioException)
            {
                status = StatusCode.Error;
            }
            catch (Exception)
            {
                status = StatusCode.Error;
            }

            return status;
        }

        /// <summary>
        /// Under S3 semantics, removing a key that does not exist normally succeeds, so Ok does not
        /// show that the object was there.
        /// </summary>
        public async Task<StatusCode> DeleteObject(string objId)
        {
            StatusCode status = StatusCode.Ok;

            try
            {
                await _minio.RemoveObjectAsync(new RemoveObjectArgs().WithBucket(_bucket).WithObject(objId))
                    .ConfigureAwait(false);
            }
            catch (AccessDeniedException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (BucketNotFoundException)
            {
                status = StatusCode.DirectoryNotFound;
            }
            catch (ConnectionException)
            {
                status = StatusCode.IOError;
            }
            catch (ForbiddenException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (InternalClientException)
            {
                status = StatusCode.IOError;
            }
            catch (InternalServerException)
            {
                status = StatusCode.IOError;
            }
            catch (ErrorResponseException)
            {
                status = StatusCode.ArgumentError;
            }
            catch (MinioException)
            {
                status = StatusCode.Error;
            }
            catch (Exception)
            {
                status = StatusCode.Error;
            }

            return status;
        }

        /// <summary>
        /// Fills a MinIOObjectStatus from StatObjectAsync. The descriptive fields are set only on
        /// success, so on any failure the caller gets default field values and a Status that gives
        /// the reason.
        /// </summary>
        public async Task<MinIOObjectStatus> GetObjectStatus(string objId)
        {
            MinIOObjectStatus objStat = new MinIOObjectStatus();
            StatusCode status = StatusCode.Ok;

            try
            {
                var stat = await _minio.StatObjectAsync(new StatObjectArgs().WithBucket(_bucket).WithObject(objId)).ConfigureAwait(false);

                if (stat != null)
                {
                    status = StatusCode.Ok;
                    objStat.ObjectName = stat.ObjectName;
                    objStat.Size = stat.Size;
                    objStat.LastModified = stat.LastModified;
                    objStat.ETag = stat.ETag;
                    objStat.ContentType = stat.ContentType;
                    objStat.MetaData = stat.MetaData;
                }
                else
                {
                    status = StatusCode.FileNotFound;
                }
            }
            catch (ObjectNotFoundException e)
            {
                // Caught first, so a missing key gives FileNotFound before the ErrorResponse or
                // general clauses can match.
                status = StatusCode.FileNotFound;
            }
            catch (AccessDeniedException e)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (BucketNotFoundException e)
            {
                status = StatusCode.DirectoryNotFound;
            }
            catch (ConnectionException e)
            {
                status = StatusCode.IOError;
            }
            catch (ForbiddenException e)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (InternalClientException e)
            {
                status = StatusCode.IOError;
            }
            catch (InternalServerException e)
            {
                status = StatusCode.IOError;
            }

            catch (ErrorResponseException e)
            {
                // MinIO Server failed to process a request due to invalid arguments, logical errors...
                status = StatusCode.ArgumentError;
            }
            catch (MinioException e)
            {
                status = StatusCode.Error;
            }
            catch (Exception e)
            {
                status = StatusCode.Error;
            }

            // Written on both the success path and the failure path; callers should check it
            // before trusting the other fields.
            objStat.Status = status;
            return objStat;
        }

        /// <summary>
        /// Uses the same StatObjectAsync call and the same mapping as GetObjectStatus, but keeps
        /// only the StatusCode and drops the metadata.
        /// </summary>
        public async Task<StatusCode> ObjectExists(string objId)
        {
            StatusCode status = StatusCode.Ok;

            try
            {
                var stat = await _minio.StatObjectAsync(new StatObjectArgs().WithBucket(_bucket).WithObject(objId)).ConfigureAwait(false);

                if (stat != null)
                {
                    status = StatusCode.Ok;
                }
                else
                {
                    status = StatusCode.FileNotFound;
                }
            }
            catch (ObjectNotFoundException e)
            {
                status = StatusCode.FileNotFound;
            }
            catch (AccessDeniedException e)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (BucketNotFoundException e)
            {
                status = StatusCode.DirectoryNotFound;
            }
            catch (ConnectionException e)
            {
                status = StatusCode.IOError;
            }
            catch (ForbiddenException e)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (InternalClientException e)
            {
                status = StatusCode.IOError;
            }
            catch (InternalServerException e)
            {
                status = StatusCode.IOError;
            }
            catch (ErrorResponseException e)
            {
                // MinIO Server failed to process a request due to invalid arguments, logical errors...
                status = StatusCode.ArgumentError;
            }
            catch (MinioException e)
            {
                status = StatusCode.Error;
            }
            catch (Exception e)
            {
                status = StatusCode.Error;
            }

            return status;
        }
        
        /// <summary>
        /// Forwards each nonzero byte count to ProgressChanged with this service as sender; the
        /// null-conditional call does nothing when there are no subscribers. Example: counts 0,
        /// 524288 and 1048576 raise two events, carrying 524288 and 1048576.
        /// </summary>
        private void OnProgressChanged(object sender, ProgressEventArgs e)
        {
            if (e.Processedbytes != 0)
            {
                ProgressChanged?.Invoke(this, e.Processedbytes);
            }
        }
    }
}
