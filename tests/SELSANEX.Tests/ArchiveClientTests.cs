/*
 * Runs each archive client, AzureBlobClient, MinIOClient and WebDavClient, through upload,
 * existence check, download, byte comparison and delete against the local servers. It also checks
 * the codes each one answers for missing remote objects, missing local files, missing containers
 * or buckets, and a wrong WebDAV password. The factory methods call Init and subscribe
 * OnReportProgress to one shared list, which AssertProgressReached100 checks and empties after
 * each transfer. A GUID per test instance keeps remote names unique, so repeated runs do not meet
 * each other's objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Azure.Storage.Blobs;
using SELSANEX.Client.COM;
using SELSANEX.Services.Shared;
using Xunit;

namespace SELSANEX.Tests
{
    /// <summary>
    /// Azure-Blob-, MinIO- und WebDAV-Archiv gegen die Ersatz-Server, die test.sh auf 127.0.0.1 startet:
    /// azurite (Port 10000), s3rver (Port 4568, Bucket "selsanex"), tests/servers/webdav.js (Port 1900).
    /// </summary>
    public class ArchiveClientTests
    {
        private const string AzureConnection = "DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;BlobEndpoint=http://127.0.0.1:10000/devstoreaccount1;";
        private const string S3Endpoint = "127.0.0.1:4568", S3Key = "S3RVER", S3Secret = "S3RVER", S3Bucket = "selsanex";
        private const string WebDavUrl = "http://127.0.0.1:1900/", WebDavUser = "selsanex", WebDavPassword = "geheim";

        /// <summary>
        /// Created when the field initializer runs, so each test instance has a fresh local folder.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "selsanex-arc-" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly string _id = Guid.NewGuid().ToString("N");
        /// <summary>
        /// Shared by all clients of one test; every transfer appends its reported percentages here.
        /// </summary>
        private readonly List<double> _progress = new List<double>();

        private string LocalFile()
        {
            string file = Path.Combine(_dir, "beleg.bin");
            // 300 KiB of random bytes from a fixed seed, so every call writes the same content to
            // the same path.
            var data = new byte[300 * 1024];
            new Random(4).NextBytes(data);
            File.WriteAllBytes(file, data);
            return file;
        }

        private AzureBlobClient Azure(string container)
        {
            var client = new AzureBlobClient();
            client.Init(AzureConnection, container);
            client.OnReportProgress += _progress.Add;
            return client;
        }

        private MinIOClient MinIO(string bucket)
        {
            var client = new MinIOClient();
            client.Init(S3Endpoint, false, S3Key, S3Secret, bucket);
            client.OnReportProgress += _progress.Add;
            return client;
        }

        private WebDavClient WebDav(string password = WebDavPassword)
        {
            var client = new WebDavClient();
            client.Init(WebDavUrl, WebDavUser, password);
            client.OnReportProgress += _progress.Add;
            return client;
        }

        private void AssertProgressReached100()
        {
            Assert.NotEmpty(_progress);
            // Only the last reported value is checked, and it must be 100 to six decimal places.
            // Clearing the list lets the next transfer's check start empty.
            Assert.Equal(100.0, _progress[_progress.Count - 1], 6);
            _progress.Clear();
        }

        [Fact]
        public void AzureBlobJob_PutsGetsAndDeletes_WithProgress()
        {
            // PutFile into a missing container answers DirectoryNotFound, as the next test shows,
            // so the container is created through the Azure SDK first.
            new BlobContainerClient(AzureConnection, "archiv").CreateIfNotExists();
            var client = Azure("archiv");
            string local = LocalFile(), blob = "belege/" + _id + ".bin", back = Path.Combine(_dir, "zurueck.bin");

            Assert.Equal(StatusCode.Ok, client.PutFile(local, blob).Result);
            AssertProgressReached100();
            Assert.Equal(StatusCode.Ok, client.BlobExists(blob).Result);
            Assert.Equal(StatusCode.Ok, client.GetFile(blob, back).Result);
            AssertProgressReached100();
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(back));
            Assert.Equal(StatusCode.Ok, client.DeleteBlob(blob).Result);
            // After the delete, BlobExists answers FileNotFound.
            Assert.Equal(StatusCode.FileNotFound, client.BlobExists(blob).Result);
        }

        [Fact]
        public void AzureBlob_MissingBlobFileOrContainer_AnswerTheirCodes()
        {
            new BlobContainerClient(AzureConnection, "archiv").CreateIfNotExists();
            var client = Azure("archiv");
            Assert.Equal(StatusCode.FileNotFound, client.GetFile("fehlt/" + _id, Path.Combine(_dir, "x.bin")).Result);
            Assert.Equal(StatusCode.FileNotFound, client.DeleteBlob("fehlt/" + _id).Result);
            // A missing local source file also answers FileNotFound, the same code as a missing
            // blob.
            Assert.Equal(StatusCode.FileNotFound, client.PutFile(Path.Combine(_dir, "fehlt.bin"), _id).Result);
            // A container named with the GUID does not exist on the server, and uploading into it
            // answers DirectoryNotFound.
            Assert.Equal(StatusCode.DirectoryNotFound, Azure("container-" + _id).PutFile(LocalFile(), _id).Result);
        }

        [Fact]
        public void MinIOJob_PutsGetsAndDeletes_WithProgress()
        {
            // The bucket is not created here, so it must already exist on the server.
            var client = MinIO(S3Bucket);
            string local = LocalFile(), obj = "belege/" + _id + ".bin", back = Path.Combine(_dir, "zurueck.bin");

            Assert.Equal(StatusCode.Ok, client.PutFile(local, obj).Result);
            AssertProgressReached100();
            Assert.Equal(StatusCode.Ok, client.ObjectExists(obj).Result);
            Assert.Equal(StatusCode.Ok, client.GetFile(obj, back).Result);
            AssertProgressReached100();
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(back));
            Assert.Equal(StatusCode.Ok, client.DeleteObject(obj).Result);
            Assert.Equal(StatusCode.FileNotFound, client.ObjectExists(obj).Result);
        }

        [Fact]
        public void MinIO_MissingObjectFileOrBucket_AnswerTheirCodes()
        {
            var client = MinIO(S3Bucket);
            Assert.Equal(StatusCode.FileNotFound, client.ObjectExists("fehlt/" + _id).Result);
            Assert.Equal(StatusCode.FileNotFound, client.GetFile("fehlt/" + _id, Path.Combine(_dir, "x.bin")).Result);
            Assert.Equal(StatusCode.FileNotFound, client.PutFile(Path.Combine(_dir, "fehlt.bin"), _id).Result);
            // Like the Azure client, a bucket that does not exist answers DirectoryNotFound.
            Assert.Equal(StatusCode.DirectoryNotFound, MinIO("bucket-" + _id).PutFile(LocalFile(), _id).Result);
        }

        [Fact]
        public void WebDavJob_PutCreatesFolders_GetsAndDeletes_WithProgress()
        {
            var client = WebDav();
            string local = LocalFile(), folder = "archiv-" + _id + "/2024/belege", back = Path.Combine(_dir, "zurueck.bin");

            // Folder and file name are passed separately. PutFile creates the missing folders of
            // the path, as the DirectoryExists check on the middle folder shows.
            Assert.Equal(StatusCode.Ok, client.PutFile(local, folder, "beleg.bin").Result);
            AssertProgressReached100();
            Assert.Equal(StatusCode.Ok, client.DirectoryExists("archiv-" + _id + "/2024").Result);
            Assert.Equal(StatusCode.Ok, client.FileExists(folder + "/beleg.bin").Result);
            Assert.Equal(StatusCode.Ok, client.GetFile(folder + "/beleg.bin", back).Result);
            AssertProgressReached100();
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(back));
            Assert.Equal(StatusCode.Ok, client.DeleteFile(folder + "/beleg.bin").Result);
            // Deleting the top folder succeeds although it still holds the empty 2024/belege
            // subfolders. Afterward DirectoryExists answers IOError rather than DirectoryNotFound.
            Assert.Equal(StatusCode.Ok, client.DeleteDirectory("archiv-" + _id).Result);
            Assert.Equal(StatusCode.IOError, client.DirectoryExists("archiv-" + _id).Result);
        }

        [Fact]
        public void WebDav_MissingResourceFileOrLogin_AnswerTheirCodes()
        {
            var client = WebDav();
            // Eine fehlende Ressource meldet der Dienst als Fehler beim Zugriff (IOError), nicht als FileNotFound
            Assert.Equal(StatusCode.IOError, client.FileExists("fehlt-" + _id + ".bin").Result);
            Assert.Equal(StatusCode.IOError, client.GetFile("fehlt-" + _id + ".bin", Path.Combine(_dir, "x.bin")).Result);
            Assert.Equal(StatusCode.IOError, client.DeleteFile("fehlt-" + _id + ".bin").Result);
            // A missing local file answers FileNotFound, unlike the missing remote resources
            // above.
            Assert.Equal(StatusCode.FileNotFound, client.PutFile(Path.Combine(_dir, "fehlt.bin"), "archiv", "x.bin").Result);
            // The same user with a wrong password answers UnAuthorized on upload.
            Assert.Equal(StatusCode.UnAuthorized, WebDav("falsch").PutFile(LocalFile(), "archiv-" + _id, "x.bin").Result);
        }
    }
}
