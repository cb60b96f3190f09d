using System;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// Call Init before any other member. Until then the implementation has no service, so each
    /// call fails inside its try block and returns an EXCEPTION result.
    /// </summary>
    [ComVisible(true)]
    [Guid("F8FF7FC0-F8D1-49F1-9DBA-444E031E281E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWebDavClient
    {
        /// <summary>
        /// Puts a file from the local file system into an WebDAV folder.
        /// </summary>
        /// <param name="localFile">The name of the local file.</param>
        /// <param name="archiveUrl">The URL of the directory part.</param>
        /// <param name="archiveFile">The name of the file to archive in the directory.</param>
        /// <returns>The result of the call.</returns>
        [DispId(0)]
        ComResult PutFile(string localFile, string archiveUrl, string archiveFile = "");

        /// <summary>
        /// Gets a file from the WebDAV system and writes it to the local filesystem at the specified path.
        /// </summary>
        /// <param name="archiveFile">The WebDAV URL of the file to retrieve.</param>
        /// <param name="localFile">The name of the local file system file to write to.</param>
        /// <returns>The result of the call.</returns>
        [DispId(1)]
        ComResult GetFile(string archiveFile, string localFile);

        /// <summary>
        /// Deletes specified document from remote server.
        /// </summary>
        /// <param name="filename">The name of the file to delete.</param>
        /// <returns>The result of the call.</returns>
        [DispId(2)]
        ComResult DeleteFile(string filename);

        /// <summary>
        /// Determines if a file exists on the WebDav server.
        /// </summary>
        /// <param name="filename">The path of the file to check.</param>
        /// <returns>The result of the call.</returns>
        [DispId(3)]
        ComResult FileExists(string filename);

        /// <summary>
        /// Determines if a directory exists on the WebDav server.
        /// </summary>
        /// <param name="dirname">The path to the directory to check for existence.</param>
        /// <returns>The result of the call.</returns>
        [DispId(4)]
        ComResult DirectoryExists(string dirname);


        /// <summary>
        /// Deletes a directory on the WebDav server.
        /// </summary>
        /// <param name="dirname">The directory to delete.</param>
        /// <returns>The result of the call.</returns>
        [DispId(5)]
        ComResult DeleteDirectory(string dirname);


        /// <summary>
        /// Initializes the object with the appropriate parameters.
        /// </summary>
        /// <param name="baseUri">The WebDAV base URI.</param>
        /// <param name="username">The user name to login with.</param>
        /// <param name="password">The password for the account.</param>
        [DispId(6)]
        void Init(string baseUri, string username, string password);
    }
}
