/*
 * Late-bound IDispatch contract for a blob storage client, where Init takes a connection string
 * and container name. The DispIds fix the dispatch numbers that scripting callers bind to for each
 * member.
 */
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
}
