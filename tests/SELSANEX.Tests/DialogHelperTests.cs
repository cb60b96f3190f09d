/*
 * Shows the folder dialog of DialogHelper.GetDirectory for real on its own thread and answers it
 * with a timer that clicks the dialog's accept button. It then checks that the folder comes back
 * in both ReturnValue and FileName.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELSANEX.Client.COM;
using SELSANEX.Services.Shared;
using Xunit;

namespace SELSANEX.Tests
{
    public class DialogHelperTests
    {
        [Fact]
        public void GetDirectory_DialogStartsInInitialDirAndReturnsTheAnsweredPath()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "selsanex-dlg-" + Guid.NewGuid().ToString("N"))).FullName;
            ComDialogResult result = null;
            var thread = new System.Threading.Thread(() =>
            {
                // Der Timer läuft in der Nachrichtenschleife des modalen Dialogs und beantwortet ihn wie ein Benutzer mit OK
                var timer = new Timer { Interval = 500 };
                timer.Tick += (s, e) =>
                {
                    // Ticks every 500 ms until an open form with an accept button exists. Stopping
                    // the timer before the click keeps it from clicking a second time.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault();
                    if (dialog?.AcceptButton != null) { timer.Stop(); dialog.AcceptButton.PerformClick(); }
                };
                timer.Start();
                result = new DialogHelper().GetDirectory(dir);
                timer.Dispose();
            });
            // Windows Forms dialogs need a single-threaded apartment, so the thread is set to STA
            // before it starts.
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
            // If the dialog is not answered within 60 seconds, this assert fails instead of the
            // test hanging, and result stays null.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "dialog was not answered");

            Assert.Equal(StatusCode.Ok, result.Result);
            Assert.Equal(dir, result.ReturnValue);
            Assert.Equal(dir, result.FileName);
        }
    }
}
