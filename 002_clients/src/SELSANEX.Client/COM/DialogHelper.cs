/*
 * Shows the standard Windows Forms open, save and folder dialogs modally for COM callers and
 * reports the chosen path in a result object. Each method creates its dialog with a using
 * declaration, so it is disposed when the method returns. A confirmed choice yields Okay with the
 * path, or with the array of paths for GetFileList. Cancelling yields NotAvailable.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SELSANEX.Services.Shared;

namespace SELSANEX.Client.COM
{
    [ComVisible(true)]
    [Guid("13DFADF3-27DA-40F0-989E-2CD47DA118AB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SELSANEX.DialogHelper")]
    public class DialogHelper : IDialogHelper
    {
        static DialogHelper()
        {
            AssemblyRedirector.Install();
        }
        /// <summary>
        /// Single-file selection. The filter string is passed to the dialog unchanged, in the usual
        /// "Text|*.ext" format.
        /// </summary>
        public ComDialogResult GetFile(string filter, string initialdir)
        {
            using OpenFileDialog ofd = new OpenFileDialog() { Filter = filter, InitialDirectory = initialdir, Multiselect = false };
            ComDialogResult result = new ComDialogResult();

            // A cancel and a blank FileName are treated alike: NotAvailable, an empty ReturnValue,
            // and FileName left null.
            if (ofd.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(ofd.FileName))
            {
                result.Result = StatusCode.Okay;
                result.ReturnValue = ofd.FileName;
                result.FileName = ofd.FileName;
            }
            else
            {
                result.Result = StatusCode.NotAvailable;
                result.ReturnValue = "";
            }
            return result;
        }

        public ComDialogResult GetDirectory(string initialdir)
        {
            using FolderBrowserDialog fbd = new FolderBrowserDialog() { SelectedPath = initialdir };
            ComDialogResult result = new ComDialogResult();

            // On this branch's else path ReturnValue is not set, so it stays null, unlike GetFile
            // and PutFile, which set it to an empty string.
            if (fbd.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
            {
                result.Result = StatusCode.Okay;
                result.ReturnValue = fbd.SelectedPath;
                result.FileName = fbd.SelectedPath;
            }
            else
            {
                result.Result = StatusCode.NotAvailable;
            }
            return result;
        }
        public ComDialogResult PutFile(string filename, string initialdir)
        {
            using SaveFileDialog sfd = new SaveFileDialog() { FileName = filename, InitialDirectory = initialdir, AddExtension = true };
            ComDialogResult result = new ComDialogResult();

            // The dialog only returns a name; no file is created or opened here.
            if (sfd.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(sfd.FileName))
            {
                result.Result = StatusCode.Okay;
                result.ReturnValue = sfd.FileName;
                result.FileName = sfd.FileName;
            }
            else
            {
                result.Result = StatusCode.NotAvailable;
                result.ReturnValue = "";
            }
            return result;
        }

        public ComDialogArrayResult GetFileList(string filter, string initialdir)
        {
            using OpenFileDialog ofd = new OpenFileDialog() { Filter = filter, InitialDirectory = initialdir, Multiselect = true };
            ComDialogArrayResult result = new ComDialogArrayResult();

            // With Multiselect on, FileNames holds every selected path, and the array is returned
            // as is.
            if (ofd.ShowDialog() == DialogResult.OK
                && ofd.FileNames?.Length != 0)
            {

                result.Result = StatusCode.Okay;
                result.ReturnValues = ofd.FileNames;
            }
            else
            {
                result.Result = StatusCode.NotAvailable;
            }
            return result;
        }
    }
}
