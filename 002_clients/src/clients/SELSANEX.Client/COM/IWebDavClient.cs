using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("CB25A492-53C2-4E8C-87E5-D2D4482CEAD4")]
    public interface IWebDavClient
    {
        [DispId(0)]
        ComResult DeleteDirectory(string dirUrl);

        [DispId(1)]
        ComResult DeleteFile(string fileUrl);

        [DispId(2)]
        ComResult DirectoryExists(string dirUrl);

        [DispId(3)]
        ComResult FileExists(string fileUrl);

        [DispId(4)]
        ComResult GetFile(string srcUri, string localFile);

        [DispId(5)]
        ComResult PutFile(string localFile, string archiveUrl, string archiveFile="");

        [DispId(6)]
        void Init(string baseUrl, string username, string password);

    }
}
