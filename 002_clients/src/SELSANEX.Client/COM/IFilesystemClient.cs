using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// Dispatch interface for archive file operations. Late-bound callers can cache the numbers
    /// from DispId 0 to 7, so keep them stable and give any new member the next free ID.
    /// </summary>
    [ComVisible(true)]
    [Guid("7B685BA1-708B-42C9-B763-0D41BBA96C63")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFilesystemClient
    {
        /// <summary>
        /// Puts a file from the local file system into the archive.
        /// </summary>
        /// <param name="localFile">The local name of the file to archive.</param>
        /// <param name="archiveFile">The name of the file in the archive.</param>
        /// <param name="moveFile">true to move the local file, false to copy it.</param>
        /// <returns>The result of the call.</returns>
        [DispId(0)]
        ComResult PutFile(string localFile, string archiveFile, bool moveFile = false);

        /// <summary>
        /// Retrieves an archived document from the archive into the local file system.
        /// </summary>
        /// <param name="archiveFile">The name of the file to retrieve from the archive.</param>
        /// <param name="localFile">The name of the local file system file to write to.</param>
        /// <returns>The result of the call.</returns>
        [DispId(1)]
        ComResult GetFile(string archiveFile, string localFile);

        /// <summary>
        /// Deletes specified document from archive.
        /// </summary>
        /// <param name="filename">The name of the file to delete from the archive.</param>
        /// <returns>The result of the call.</returns>
        [DispId(2)]
        ComResult DeleteFile(string filename);

        /// <summary>
        /// Determines if a file exists in the archive.
        /// </summary>
        /// <param name="filename">The path of the file to check.</param>
        /// <returns>The result of the call.</returns>
        [DispId(3)]
        ComResult FileExists(string filename);

        /// <summary>
        /// Determines if a directory reference by it's path exists in the archive.
        /// </summary>
        /// <param name="dirname">The path to the directory to check for existence.</param>
        /// <returns>The result of the call.</returns>
        [DispId(4)]
        ComResult DirectoryExists(string dirname);

        /// <summary>
        /// Deletes a directory on the file system configured.
        /// </summary>
        /// <param name="dirname">The file system path of the directory to delete.</param>
        /// <returns>The result of the call.</returns>
        [DispId(5)]
        ComResult DeleteDirectory(string dirname);

        /// <summary>
        /// Adds the given attributes to the file.
        /// </summary>
        /// <param name="filename">The full path of the file in question.</param>
        /// <param name="attributes">The attributes to add.</param>
        /// <returns>The result of the call.</returns>
        [DispId(6)]
        ComResult AddAttribute(string filename, string attributes);

        /// <summary>
        /// Clears the given attributes on the file.
        /// </summary>
        /// <param name="filename">The full path of the file in question.</param>
        /// <param name="attributes">The attributes to clear.</param>
        /// <returns>The result of the call.</returns>
        [DispId(7)]
        ComResult RemoveAttribute(string filename, string attributes);
    }
}
