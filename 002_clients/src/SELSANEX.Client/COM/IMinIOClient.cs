using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// This is a dispatch-only interface, so callers bind by DispId rather than by declaration
    /// order. That is why Init keeps DispId 4 even though it is declared last, and new members must
    /// not reuse 0 to 4. Changing the Guid or any DispId breaks existing late-bound callers. Init
    /// takes the endpoint, TLS flag, key, secret and bucket in one call. The other members take
    /// only object ids and local paths, so the store connection comes from Init.
    /// </summary>
    [ComVisible(true)]
    [Guid("AEE67751-FB9D-4FD2-8864-21740C97DB49")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMinIOClient
    {
        /// <summary>
        /// Puts a file from the local file system onto a remote MinIO object store.
        /// </summary>
        /// <param name="localFile">The local name of the file to archive.</param>
        /// <param name="objectId">The remote id of the object to use in the store.</param>
        /// <returns>The result of the call.</returns>
        [DispId(0)]
        ComResult PutFile(string localFile, string objectId);

        /// <summary>
        /// Retrieves an archived document from the remote MinIO store to the local file system.
        /// </summary>
        /// <param name="objectId">The id of the remote object to retrieve.</param>
        /// <param name="localFile">The name of the local file system file to write to.</param>
        /// <returns>The result of the call.</returns>
        [DispId(1)]
        ComResult GetFile(string objectId, string localFile);

        /// <summary>
        /// Deletes specified object from the remote object store.
        /// </summary>
        /// <param name="objectId">The id of the object to delete from the store.</param>
        /// <returns>The result of the call.</returns>
        [DispId(2)]
        ComResult DeleteObject(string objectId);

        /// <summary>
        /// Determines if a referenced object exists in the remote object store.
        /// </summary>
        /// <param name="objectID">The id of the object to check.</param>
        /// <returns>The result of the call.</returns>
        [DispId(3)]
        ComResult ObjectExists(string objectID);

        /// <summary>
        /// Initializes the client with the S3 object store parameters.
        /// </summary>
        /// <param name="endpoint">The endpoint of the MinIO service.</param>
        /// <param name="useTLS">true to use a secure connection, false for an insecure connection.</param>
        /// <param name="apikey">The APIkey used to get access to the MinIO bucket.</param>
        /// <param name="apisecret">The API secret used to get access to the MinIO bucket.</param>
        /// <param name="bucket">The bucket name to use to store and retrieve objects in.</param>
        [DispId(4)]
        void Init(string endpoint, bool useTLS, string apikey, string apisecret, string bucket);
    }
}
