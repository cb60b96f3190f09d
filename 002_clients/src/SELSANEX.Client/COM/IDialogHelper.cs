/*
 * IDispatch contract for file and directory pickers; the single-choice methods return
 * ComDialogResult, while GetFileList returns ComDialogArrayResult so that several files can be
 * picked.
 */
using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D4092F74-AF72-4092-8B62-4AD57010D4ED")]
    public interface IDialogHelper
    {
        [DispId(0)]
        ComDialogResult GetFile(string filter, string initialdir);

        [DispId(1)]
        ComDialogResult GetDirectory(string initialdir);

        [DispId(2)]
        ComDialogResult PutFile(string filename, string initialdir);

        [DispId(3)]
        ComDialogArrayResult GetFileList(string filter, string initialdir);
    }
}
