using System.Runtime.InteropServices;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("16B64211-1103-4DA7-BA2C-38D5663C7897")]
    public class ComResult
    {
        public Services.Shared.StatusCode Result;
        public string Message;

    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("16B64211-1103-4DA7-BA2C-38D5663C7898")]
    public class ComDialogResult
    {
        public int Result;
        public string FileName;

    }
}
