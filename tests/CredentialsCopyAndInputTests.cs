/*
 * Checks several behaviours through the main form's controls. Credentials typed for one lookup
 * must come back in a fresh main form, and clearing the remember box must leave neither the .dat
 * nor the .pas file. The copy dialog opened from the main window must copy the program and both
 * files to a chosen folder, and the copied program must keep running. Copying with no folder shown
 * must report nothing. A short or badly formed user ID or password must stop the lookup and set
 * error texts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace IPviaEmailClient.Tests
{
    public class CredentialsCopyAndInputTests
    {
        /// <summary>
        /// Both files are looked for in Application.StartupPath, where the copy test also writes
        /// and deletes them directly.
        /// </summary>
        static readonly string Dat = Path.Combine(Application.StartupPath, "ipviaemailclient.dat");
        static readonly string Pas = Path.Combine(Application.StartupPath, "ipviaemailclient.pas");

        [Fact]
        public void CredentialsAreRememberedAndForgotten()
        {
            // The first form's result text is ignored; only what the second form shows is checked.
            using (var main = Ui.OpenMain())
                Ui.Lookup(main, "mario", "Pass+word/1");

            using (var main = Ui.OpenMain())
            {
                // The fresh form must bring back the same user ID and password, with the + and /
                // characters kept as they were.
                Assert.Equal("mario", Ui.Find<TextBox>(main, "txtUserId").Text);
                Assert.Equal("Pass+word/1", Ui.Find<TextBox>(main, "txtPassword").Text);

                // Unchecking must remove both files at once, while the form is still open.
                Ui.Find<CheckBox>(main, "chckBxCredenziali").Checked = false;
                Assert.False(File.Exists(Dat) || File.Exists(Pas));
            }
        }

        [Fact]
        public void CopyPictureCopiesProgramAndCredentials()
        {
            // One-character contents are enough to give the copy both files to carry.
            File.WriteAllText(Dat, "d");
            File.WriteAllText(Pas, "p");
            // A unique temp folder gets a sub child, so going up from sub must lead back to target
            // itself.
            string target = Path.Combine(Path.GetTempPath(), "ipvia-copy-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(target, "sub"));
            string folder = null;
            bool copied = false, copiedWithoutPas = false;
            Process copiedProgram = null;
            try
            {
                // The main form, a watcher that closes any message box, and a watcher that drives
                // the copy dialog; the picture click returns only after that modal dialog is
                // closed.
                using (var main = Ui.OpenMain())
                using (Ui.CloseWhenShown<Form>(box => { }, "MessageBoxForm"))
                using (Ui.CloseWhenShown<FrmCopia>(copy =>
                {
                    var drives = Ui.Find<ComboBox>(copy, "cmbDrivers");
                    drives.SelectedIndex = drives.Items.IndexOf("/");
                    var folders = Ui.Find<ListBox>(copy, "lstFolders");
                    // The path segments are selected from the root down: for example
                    // /tmp/ipvia-copy-x/sub is trimmed and split into tmp, ipvia-copy-x, sub.
                    foreach (string part in (target + "/sub").Trim('/').Split('/'))
                        folders.SelectedItem = part;
                    Ui.Find<Button>(copy, "btnUpFolder").PerformClick();
                    folder = Ui.Find<TextBox>(copy, "textBoxFolder").Text;
                    Ui.Find<Button>(copy, "btnCopia").PerformClick();
                    // A visible result label is taken as the sign of a successful copy.
                    copied = Ui.Find<Label>(copy, "lblRisultato").Visible;
                    // The second copy runs with no .pas file in the program folder, so the .pas
                    // file found in target comes from the first copy.
                    File.Delete(Pas);
                    Ui.Find<Button>(copy, "btnCopia").PerformClick();
                    copiedWithoutPas = Ui.Find<Label>(copy, "lblRisultato").Visible;
                }))
                {
                    Ui.Click(Ui.Find<PictureBox>(main, "pictureBxCopy"));
                }
                Assert.Equal(target, folder);
                Assert.True(copied);
                Assert.True(copiedWithoutPas, "a copy without the .pas file reported no success");
                foreach (string name in new[] { "IPviaEmailClient.exe", "ipviaemailclient.dat", "ipviaemailclient.pas" })
                    Assert.True(File.Exists(Path.Combine(target, name)), name);

                // Starts the copied exe under mono inside target; if it is still running after 5
                // seconds, it is taken as started.
                copiedProgram = Process.Start(new ProcessStartInfo("mono", "IPviaEmailClient.exe") { WorkingDirectory = target, UseShellExecute = false });
                Assert.False(copiedProgram.WaitForExit(5000), "the copied program ended at once");
            }
            finally
            {
                // The program is killed and waited for before target is deleted, so the folder is
                // removed only after the process has ended.
                if (copiedProgram != null && !copiedProgram.HasExited)
                    copiedProgram.Kill();
                copiedProgram?.WaitForExit();
                Directory.Delete(target, true);
                File.Delete(Dat);
                File.Delete(Pas);
            }
        }

        [Fact]
        public void CopyWithNoFolderShownCopiesNothing()
        {
            // Shows FrmCopia directly and clears its private currentFolderPath by reflection, then
            // presses up and copy; the result label must stay hidden.
            using (var copy = new FrmCopia())
            using (Ui.CloseWhenShown<Form>(box => { }, "MessageBoxForm"))
            {
                copy.Show();
                // as when the first drive is not ready: no folder has been shown
                typeof(FrmCopia).GetField("currentFolderPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(copy, null);
                Ui.Find<Button>(copy, "btnUpFolder").PerformClick();
                Ui.Find<Button>(copy, "btnCopia").PerformClick();
                Assert.False(Ui.Find<Label>(copy, "lblRisultato").Visible);
            }
        }

        [Fact]
        public void InputChecksStopTheLookupAndMarkTheBoxes()
        {
            using (var main = Ui.OpenMain())
            {
                // The main form's private ErrorProvider is read by reflection so that the texts it
                // sets can be checked.
                var errors = (ErrorProvider)typeof(FrmMain).GetField("errorProviderMain", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
                var user = Ui.Find<TextBox>(main, "txtUserId");
                var password = Ui.Find<TextBox>(main, "txtPassword");
                var enter = Ui.Find<Button>(main, "btnEnter");
                string before = Ui.Find<TextBox>(main, "txtRisultati").Text;

                // A two-character user ID and a five-character password: ENTER must stay visible
                // and the results must stay unchanged, so no lookup starts.
                user.Text = "ab";
                password.Text = "short";
                enter.PerformClick();
                Assert.True(enter.Visible);
                Assert.Equal(before, Ui.Find<TextBox>(main, "txtRisultati").Text);
                // ValidateChildren runs the validating handlers so that the error texts are set
                // before they are read.
                main.ValidateChildren();
                Assert.Equal("Password need at least 8 characters.", errors.GetError(password));
                Assert.Equal("The User ID must be at least three characters.", errors.GetError(user));

                // Eleven characters pass the length check, and the expected error then switches to
                // the allowed-characters message.
                password.Text = "longenough!";
                enter.PerformClick();
                Assert.True(enter.Visible);
                main.ValidateChildren();
                Assert.StartsWith("The following characters are allowed for the password:", errors.GetError(password));
            }
        }
    }
}
