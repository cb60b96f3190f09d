using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SELSANEX.Client.COM
{
    /// <summary>
    /// A single COM-callable class that wraps all three .NET dialog types
    /// (WinForms OpenFileDialog, FolderBrowserDialog, SaveFileDialog) and
    /// exposes them as simple methods that return a populated ComDialogResult.
    /// Legacy VB6 callers no longer need to construct the dialog and read its
    /// properties separately - one call returns both the selected path and
    /// the DialogResult (OK / Cancel / etc.).
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SELSANEX.DialogHelper")]
    [Guid("16B64211-1103-4DA7-BA2C-38D5663C7899")]
    public partial class DialogHelper : IDialogHelper
    {
        /// <summary>
        /// Shows an OpenFileDialog.
        /// </summary>
        /// <param name="filter">e.g. "all files (*.*)|*.*"</param>
        /// <param name="initialdir">Initial directory; may be empty.</param>
        public ComDialogResult GetFile(string filter, string initialdir)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter;
                dialog.FilterIndex = 2;
                dialog.RestoreDirectory = true;
                dialog.InitialDirectory = initialdir;

                DialogResult result = dialog.ShowDialog();
                return new ComDialogResult() { Result = (int)result, FileName = dialog.FileName };
            }
        }

        /// <summary>
        /// Shows a FolderBrowserDialog.
        /// </summary>
        /// <param name="initialdir">Pre-selected folder; may be empty.</param>
        public ComDialogResult GetDirectory(string initialdir)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = initialdir;

                DialogResult result = dialog.ShowDialog();
                return new ComDialogResult() { Result = (int)result, FileName = dialog.SelectedPath };
            }
        }

        /// <summary>
        /// Shows a SaveFileDialog.
        /// </summary>
        /// <param name="filename">Pre-filled filename; may be empty.</param>
        /// <param name="initialdir">Initial directory; may be empty.</param>
        public ComDialogResult PutFile(string filename, string initialdir)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "all files (*.*)|*.*";
                dialog.FilterIndex = 2;
                dialog.RestoreDirectory = true;
                dialog.InitialDirectory = initialdir;
                dialog.FileName = filename;

                DialogResult result = dialog.ShowDialog();
                return new ComDialogResult() { Result = (int)result, FileName = dialog.FileName };
            }
        }
    }
}
