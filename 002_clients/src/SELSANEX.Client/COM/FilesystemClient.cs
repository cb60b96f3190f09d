/*
 * Exposes local file operations to COM callers by wrapping one FilesystemService per instance.
 * Each method calls the service, stores the returned status in a new ComResult and copies that
 * status into Message as text via ToString. There is no try/catch here, so an exception thrown by
 * the service leaves the method and reaches the COM caller as an error, not as a status code.
 */
using SELSANEX.Services.Service;
using SELSANEX.Services.Shared;
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SELSANEX.FilesystemClient")]
    [Guid("16B64210-1103-4DA7-BA2C-38D5663C7897")]
    public class FilesystemClient : IFilesystemClient
    {
        /// <summary>
        /// Static constructors run before the first instance is created, so the resolver is in
        /// place before the constructor creates FilesystemService and loads its dependencies.
        /// </summary>
        static FilesystemClient()
        {
            // Install the assembly resolver for embedded dependency DLLs
            AssemblyRedirector.Install();
        }

        public FilesystemClient()
        {
            fs = new FilesystemService();
        }

        private readonly FilesystemService fs;

        /// <summary>
        /// moveFile chooses MoveFile over CopyFile; with the default false, the local file stays in
        /// place after being archived.
        /// </summary>
        public ComResult PutFile(string localFile, string archiveFile, bool moveFile = false)
        {
            var retVal = new ComResult();
            if(moveFile)
            {
                retVal.Result = fs.MoveFile(localFile, archiveFile);
            }
            else
            {
                retVal.Result = fs.CopyFile(localFile, archiveFile);
            }
            retVal.Message = retVal.Result.ToString();
            return retVal;
        }

        /// <summary>
        /// The reverse direction of PutFile: it copies from the archive path to the local path and
        /// never moves.
        /// </summary>
        public ComResult GetFile(string archiveFile, string localFile)
        {
            var retVal = new ComResult();
            retVal.Result = fs.CopyFile(archiveFile, localFile);
            retVal.Message = retVal.Result.ToString();
            return retVal;
        }

        public ComResult DeleteFile(string filename)
        {
            var retVal = new ComResult();
            retVal.Result = fs.DeleteFile(filename);
            retVal.Message = retVal.Result.ToString();
            return retVal;
        }

        public ComResult FileExists(string filename)
        {
            var retVal = new ComResult();
            retVal.Result = fs.FileExists(filename);
            retVal.Message = retVal.Result.ToString();
            return retVal;
        }

        public ComResult DirectoryExists(string dirname)
        {
            var retVal = new ComResult();
            retVal.Result = fs.DirectoryExists(dirname);
            retVal.Message = retVal.Result.ToString();
            return retVal;
        }

        public ComResult DeleteDirectory(string dirname)
        {
            var retVal = new ComResult();
            retVal.Result = fs.DeleteDirectory(dirname);
            retVal.Message = retVal.Result.ToString();
            return retVal;
        }

        /// <summary>
        /// The attributes string goes to the service unparsed, so its accepted format is whatever
        /// FilesystemService understands.
        /// </summary>
        public ComResult AddAttribute(string filename, string attributes)
        {
            var retVal = new ComResult();
            retVal.Result = fs.AddAttribute(filename, attributes);
            retVal.Message = retVal.Result.ToString();
            return retVal;
        }

        public ComResult RemoveAttribute(string filename, string attributes)
        {
            var retVal = new ComResult();
            retVal.Result = fs.RemoveAttribute(filename, attributes);
            retVal.Message = retVal.Result.ToString();
            return retVal;
        }
    }
}
