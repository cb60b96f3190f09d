using System;
using SELSANEX.Services.Service;
using SELSANEX.Services.Shared;
using System.Runtime.InteropServices;
using SELSANEX.Client;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D7EFB75E-A369-4DC1-A590-50B890983877")]
    public interface IFilesystemClient
    {
        [DispId(0)]
        ComResult PutFile(string localFile, string archiveFile, bool moveFile = false);

        [DispId(1)]
        ComResult GetFile(string archiveFile, string localFile);

        [DispId(2)]
        ComResult DeleteFile(string filename);

        [DispId(3)]
        ComResult FileExists(string filename);

        [DispId(4)]
        ComResult DirectoryExists(string dirname);

        [DispId(5)]
        ComResult DeleteDirectory(string dirname);

        [DispId(6)]
        ComResult AddAttribute(string filename, string attributes);

        [DispId(7)]
        ComResult RemoveAttribute(string filename, string attributes);
    }
}
