/*
 * Wraps a WebDAV client to upload, download, create directories, read resource properties and
 * delete resources on the server given by the stored base URI and credential. Each public method
 * builds its own client from those two fields, sends one or more requests, and turns failures
 * inside its try block into a StatusCode (or the Status of a WebDavRessourceInfo) rather than
 * letting them escape. A 401 response is raised as UnauthorizedAccessException and other
 * unsuccessful responses as IOException, so the shared catch sequence maps them to UnAuthorized
 * and IOError. Upload and directory creation walk the target path segment by segment, probing each
 * with PROPFIND and issuing MKCOL only where the probe fails. Upload and download feed a
 * CopyProgressInfo whose change event is forwarded to ProgressChanged through OnProgressChanged.
 */
using SELSANEX.Services.Extensions;
using SELSANEX.Services.Shared;
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using WebDav;

namespace SELSANEX.Services.Service
{
    /// <summary>
    /// Holds no per-request state besides the base URI, credential and buffer size, so every call
    /// opens and disposes its own WebDavClient.
    /// </summary>
    public class WebDAVservice
    {
        /// <summary>
        /// Url einschließlich Basispfad (WebDav)
        /// </summary>
        Uri _baseUri;
        /// <summary>
        /// Passed unchanged into every WebDavClientParams; the same credential is used for all
        /// requests made by this instance.
        /// </summary>
        NetworkCredential _credential;

        /// <summary>
        /// Raised from OnProgressChanged with the ProgressEventArgs.Processedbytes value; nonzero
        /// values only.
        /// </summary>
        public event EventHandler<long> ProgressChanged;

        /// <summary>
        /// 1,048,576 bytes, used as the copy buffer for the local read in UploadFile and the
        /// response copy in DownloadFile.
        /// </summary>
        private int bufferSize = 1024 * 1024; // 1MB

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="baseUri">Base Uri i.d.R. (https://<domainname>)</param>
        /// <param name="cred">User Credentials</param>
        public WebDAVservice(string baseUri, NetworkCredential cred)
        {
            // ServicePointManager settings are process-wide, so constructing any instance resets
            // the TLS choice for all connections in the process to the operating system default.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;
            // new Uri throws for a null or relative/invalid string; this happens in the
            // constructor, outside any status mapping, so the caller gets the exception itself.
            _baseUri = new Uri(baseUri);
            _credential = cred;
        }

        /// <summary>
        /// Dateiupload
        /// </summary>
        /// <param name="srcfile">lokale Datei einschließlich vollem Pfad</param>
        /// <param name="tgtDir">WebDav Zielverzeichnis</param>
        /// <param name="tgtfile">WebDav Zieldatei</param>
        /// <returns>Statuscode nach Aus-/Durchführung der Funktion wie im Dokument WebDAV festgelegt</returns>
        public async Task<StatusCode> UploadFile(string srcfile, string tgtDir, string tgtfile)
        {
            // Stays Ok unless one of the catch blocks below replaces it.
            StatusCode status = StatusCode.Ok;

            WebDavClientParams clientParams = new WebDavClientParams
            {
                BaseAddress = _baseUri,
                Credentials = _credential
            };

            try
            {
                using (var client = new WebDavClient(clientParams))
                {
                    // Splitting on '/' yields one entry per segment, e.g. "docs/in" gives
                    // ["docs","in"]; a leading slash adds an empty first entry, so "/docs" gives
                    // ["","docs"].
                    string[] dirparts = tgtDir.Split('/');

                    // mindestens 1 Element muss vorhanden sein
                    if (dirparts.Length == 0)
                    {
                        throw new ArgumentException("Pfadangabe ungültig");
                    }

                    string fullPath = "";

                    // Verzeichnisse zuerst anlegen
                    foreach (var path in dirparts)
                    {
                        // The first entry is taken bare; while fullPath is still empty the next
                        // entry is also taken bare, so for "/docs/in" the probes are "", then
                        // "docs", then AddSlash("docs") + "in".
                        fullPath = fullPath == string.Empty ? path : fullPath.AddSlash() + path;

                        // PROPFIND serves as an existence probe; any unsuccessful answer other
                        // than 401 is treated as "missing" and leads to MKCOL for that prefix.
                        var response = await client.Propfind(fullPath);
                        if (!response.IsSuccessful)
                        {
                            // Nur anlegen, wenn wirklich nicht vorhanden. Ansonsten könnte das angelegte Objekt "überschrieben" werden
                            if (response.StatusCode == 401)
                                throw new UnauthorizedAccessException();

                            // Parents are created before children because the loop visits prefixes
                            // from shortest to longest; a failed MKCOL stops the walk with IOError
                            // and no file is written.
                            var res = await client.Mkcol(fullPath);
                            if (!res.IsSuccessful)
                            {
                                if (res.StatusCode == 401)
                                    throw new UnauthorizedAccessException();
                                else
                                    throw new IOException("Pfad kann nicht erstellt werden");
                            }
                        }
                    }

                    // Alle Pfade geprüft. Daten können jetzt geschrieben werden
                    CopyProgressInfo progress = new CopyProgressInfo();
                    progress.BytesTransferedChanged += OnProgressChanged;
                    // Uses the last prefix built by the loop; with an empty tgtDir the loop leaves
                    // fullPath empty, so the target becomes AddSlash("") + tgtfile.
                    string fullFileUrl = fullPath.AddSlash() + tgtfile;
                    // The whole local file is copied into memory before the PUT, so memory use
                    // grows with the file size.
                    using (var ms = new MemoryStream())
                    {
                        // A missing file or directory throws FileNotFoundException or
                        // DirectoryNotFoundException, both IOException, and the call returns
                        // IOError.
                        using (FileStream fs = File.OpenRead(srcfile))
                        {
                            await fs.CopyToAsync(ms, bufferSize);
                            // Rewinds the buffer after the copy left its position at the end;
                            // without this PutFile would read from the end and send an empty body.
                            ms.Seek(0, SeekOrigin.Begin);
                            var res = await client.PutFile(fullFileUrl, ms);
                            if(!res.IsSuccessful)
                            {
                                if (res.StatusCode == 401)
                                    throw new UnauthorizedAccessException();
                                else
                                    throw new IOException("Datei kann nicht erstellt werden");
                            }
                            // The only progress update in an upload, made after the PUT succeeded,
                            // carrying the total byte count.
                            progress.BytesTransfered = ms.Length;
                            ms.Close();
                            fs.Close();
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Checked before IOException; UnauthorizedAccessException does not derive from
                // IOException, so the order matters only for readability here.
                status = StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                // File.OpenRead raises NotSupportedException for some malformed path formats,
                // which lands here.
                status = StatusCode.NotSupported;
            }
            catch (IOException)
            {
                status = StatusCode.IOError;
            }
            catch(Exception ex) when (ex is ArgumentException || ex is ArgumentNullException)
            {
                // ArgumentNullException derives from ArgumentException, so both arrive here, e.g.
                // from File.OpenRead with a null or empty srcfile.
                status = StatusCode.ArgumentError;
            }
            catch (Exception)
            {
                // Anything else, including a NullReferenceException from Split on a null tgtDir,
                // becomes the generic Error status.
                status = StatusCode.Error;
            }

            return status;
        }

        /// <summary>
        /// Verzeichnis anlegen.
        /// Alle nicht existierenden Pfade wrden im angegebenen Verzeichnis angelegt.
        /// </summary>
        /// <param name="tgtDir">Gewünschter Verzeichnispfad</param>
        /// <returns>Statuscode nach Aus-/Durchführung der Funktion wie im Dokument WebDAV festgelegt</returns>
        public async Task<StatusCode> CreateDirectory(string tgtDir)
        {
            // Same prefix walk as in UploadFile without the file step; returns Ok when every
            // segment already exists or was created.
            StatusCode status = StatusCode.Ok;

            WebDavClientParams clientParams = new WebDavClientParams
            {
                BaseAddress = _baseUri,
                Credentials = _credential
            };

            try
            {
                using (var client = new WebDavClient(clientParams))
                {
                    string[] dirparts = tgtDir.Split('/');

                    // mindestens 1 Element muss vorhanden sein
                    if (dirparts.Length == 0)
                    {
                        throw new ArgumentException("Pfadangabe ungültig");
                    }

                    string fullPath = "";

                    // Verzeichnisse zuerst anlegen
                    foreach (var path in dirparts)
                    {
                        // Builds the prefixes exactly like UploadFile, so "a/b/c" is probed as
                        // "a", then "a" joined with "b", then that joined with "c".
                        fullPath = fullPath == string.Empty ? path : fullPath.AddSlash() + path;

                        var response = await client.Propfind(fullPath);
                        if (!response.IsSuccessful)
                        {
                            // Nur anlegen, wenn wirklich nicht vorhanden. Ansonsten könnte das angelegte Objekt "überschrieben" werden
                            if (response.StatusCode == 401)
                                throw new UnauthorizedAccessException();

                            // Runs only after a non-401 probe failure, so existing collections are
                            // not sent MKCOL again.
                            var res = await client.Mkcol(fullPath);
                            if (!res.IsSuccessful)
                            {
                                if(res.StatusCode == 401)
                                    throw new UnauthorizedAccessException();
                                else
                                    throw new IOException("Pfad kann nicht erstellt werden");
                            }
                        }                      
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                // The exception mapping matches UploadFile, so callers can treat statuses from
                // both methods alike.
                status = StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                status = StatusCode.NotSupported;
            }
            catch (IOException)
            {
                status = StatusCode.IOError;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ArgumentNullException)
            {
                status = StatusCode.ArgumentError;
            }
            catch (Exception)
            {
                status = StatusCode.Error;
            }

            return status;
        }

        /// <summary>
        /// Dateidownload
        /// </summary>
        /// <param name="srcUri">WebDav Quelldatei vollständiger Pfad i.d.R: /<pfad>/<datei>.<ext></param>
        /// <param name="tgtfile">Lokaler Dateiname einschließlich gewünschter Zielverzeichnispfadangabe (C:\<pfad>\<datei>.<ext></param>
        /// <returns>Statuscode nach Aus-/Durchführung der Funktion wie im Dokument WebDAV festgelegt</returns>
        public async Task<StatusCode> DownloadFile(string srcUri, string tgtfile)
        {
            // Ok is returned only when the GET succeeded and the body was fully copied to the
            // local file.
            StatusCode status = StatusCode.Ok;

            WebDavClientParams clientParams = new WebDavClientParams
            {
                BaseAddress = _baseUri,
                Credentials = _credential
            };

            try
            {
                using (var client = new WebDavClient(clientParams))
                {
                    CopyProgressInfo progress = new CopyProgressInfo();

                    // srcUri is resolved against the base address set in clientParams.
                    var response = await client.GetRawFile(srcUri);
                    // Disposes the response body stream on both the success and the failure
                    // branch.
                    using (response.Stream)
                    {
                        if (response.IsSuccessful)
                        {
                            // FileMode.Create overwrites an existing file; it is opened only after
                            // a successful response, so a failed request leaves any existing local
                            // file untouched.
                            using(FileStream fs = new FileStream(tgtfile, FileMode.Create))
                            {
                                progress.BytesTransferedChanged += OnProgressChanged;
                                // The progress object is subscribed just before this copy, so its
                                // updates reach ProgressChanged during the transfer.
                                response.Stream.CopyTo(fs, bufferSize, progress);
                                fs.Close();
                            }
                        }
                        else
                        {
                            // The status code is checked only here; a successful response never
                            // reaches this branch.
                            if (response.StatusCode == 401)
                                throw new UnauthorizedAccessException();
                            else
                                throw new IOException("Datei kann nicht heruntergeladen werden");
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                status = StatusCode.NotSupported;
            }
            catch (IOException)
            {
                status = StatusCode.IOError;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ArgumentNullException)
            {
                status = StatusCode.ArgumentError;
            }
            catch (Exception)
            {
                status = StatusCode.Error;
            }

            return status;
        }

        /// <summary>
        /// Liefert Information über einen Server Ressource (Datei/Verzeichnis)
        /// </summary>
        /// <param name="srcUri">WebDav Datei/Verzeichnis vollständiger Pfad i.d.R: /<pfad>/<datei>.<ext></param>
        /// <returns>Ressource Info</returns>
        public async Task<WebDavRessourceInfo> GetRessourceInfo(string srcUri)
        {
            // Returned in every case; on failure its data fields keep the defaults of a new
            // WebDavRessourceInfo and only Status is meaningful.
            WebDavRessourceInfo info = new WebDavRessourceInfo();
            StatusCode status = StatusCode.Ok;

            WebDavClientParams clientParams = new WebDavClientParams
            {
                BaseAddress = _baseUri,
                Credentials = _credential
            };

            try
            {
                using (var client = new WebDavClient(clientParams))
                {
                    var response = await client.Propfind(srcUri);
                    if (response.IsSuccessful)
                    {
                        // Only the first resource of the PROPFIND response is read; others are
                        // ignored.
                        var ressource = response.Resources.FirstOrDefault();
                        if (ressource != null)
                        {
                            status = StatusCode.Ok;
                            info.ContentLength = ressource.ContentLength;
                            info.CreationDate = ressource.CreationDate;
                            info.DisplayName = ressource.DisplayName;
                            info.ContentType = ressource.ContentType;
                            info.LastModifiedDate = ressource.LastModifiedDate;
                        }
                        else
                        {
                            // A successful response with no resources is reported as NotSupported
                            // rather than as an error.
                            status = StatusCode.NotSupported; // Nicht definiert
                        }
                    }
                    else
                    {
                        // Non-success responses are turned into exceptions so the catch blocks
                        // below set the status the same way as the other methods.
                        if (response.StatusCode == 401)
                            throw new UnauthorizedAccessException();
                        else
                            throw new IOException("RessourceInfo kann nicht geladen werden!");
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                status = StatusCode.NotSupported;
            }
            catch (IOException)
            {
                status = StatusCode.IOError;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ArgumentNullException)
            {
                status = StatusCode.ArgumentError;
            }
            catch (Exception)
            {
                status = StatusCode.Error;
            }

            // Statuscode setzen
            info.Status = status;

            return info;
        }

        /// <summary>
        /// Sends a single DELETE for tgtDir; DeleteFile does the same request and differs only in
        /// the exception message, which the status mapping does not expose.
        /// </summary>
        public async Task<StatusCode> DeleteDirectory(string tgtDir)
        {
            StatusCode status = StatusCode.Ok;

            WebDavClientParams clientParams = new WebDavClientParams
            {
                BaseAddress = _baseUri,
                Credentials = _credential
            };

            try
            {
                using(var client = new WebDavClient(clientParams))
                {
                    // No existence probe is made first; a missing target shows up as an
                    // unsuccessful response and becomes IOError.
                    var response = await client.Delete(tgtDir);
                    if (!response.IsSuccessful)
                    {
                        if (response.StatusCode == 401)
                            throw new UnauthorizedAccessException();
                        else
                            throw new IOException("Verzeichnis kann nicht gelöscht werden!");
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                status = StatusCode.NotSupported;
            }
            catch (IOException)
            {
                status = StatusCode.IOError;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ArgumentNullException)
            {
                status = StatusCode.ArgumentError;
            }
            catch (Exception)
            {
                status = StatusCode.Error;
            }

            return status;
        }

        /// <summary>
        /// Same request and status mapping as DeleteDirectory, applied to fileUrl.
        /// </summary>
        public async Task<StatusCode> DeleteFile(string fileUrl)
        {
            StatusCode status = StatusCode.Ok;

            WebDavClientParams clientParams = new WebDavClientParams
            {
                BaseAddress = _baseUri,
                Credentials = _credential
            };

            try
            {
                using (var client = new WebDavClient(clientParams))
                {
                    // Path is resolved against the base address like every other request of this
                    // class.
                    var response = await client.Delete(fileUrl);
                    if (!response.IsSuccessful)
                    {
                        if (response.StatusCode == 401)
                            throw new UnauthorizedAccessException();
                        else
                            throw new IOException("Datei kann nicht gelöscht werden!");
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                status = StatusCode.UnAuthorized;
            }
            catch (NotSupportedException)
            {
                status = StatusCode.NotSupported;
            }
            catch (IOException)
            {
                status = StatusCode.IOError;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is ArgumentNullException)
            {
                status = StatusCode.ArgumentError;
            }
            catch (Exception)
            {
                status = StatusCode.Error;
            }

            return status;
        }

        /// <summary>
        /// Bridges the CopyProgressInfo event to ProgressChanged, with this instance as the sender.
        /// </summary>
        private void OnProgressChanged(object sender, ProgressEventArgs e)
        {
            // Updates of zero bytes are dropped, so subscribers never receive 0.
            if(e.Processedbytes != 0)
            {
                ProgressChanged?.Invoke(this, e.Processedbytes);
            }          
        }
    }
}
