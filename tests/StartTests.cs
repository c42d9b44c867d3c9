/*
 * Checks the main window's title and ENTER text at start. It checks that clicking the info picture
 * opens FrmAbout with the name and version lines, and that FrmReclam shows its message. The
 * expected texts are the English ones, which these forms use whenever Global.LinguaLocale() is not
 * Italian.
 */
using System.Windows.Forms;
using Xunit;

namespace IPviaEmailClient.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithTitleAndVersion()
        {
            using (var main = Ui.OpenMain())
            {
                // The window title must be the title label's text followed by " v. 2.5.4".
                Assert.Equal(Ui.Find<Label>(main, "lblTitolo").Text + " v. 2.5.4", main.Text);
                Assert.Equal("ENTER", Ui.Find<Button>(main, "btnEnter").Text);
            }
        }

        [Fact]
        public void InfoPictureOpensAboutWithVersions()
        {
            string shown = null;
            using (var main = Ui.OpenMain())
            using (Ui.CloseWhenShown<FrmAbout>(about => shown = Ui.Find<Label>(about, "lblNomeApplicazione").Text
                                                      + "|" + Ui.Find<Label>(about, "lblVersionePrincipale").Text))
            {
                Ui.Click(Ui.Find<PictureBox>(main, "pictureBxAbout"));
            }
            // Both labels are read inside the watcher, before the dialog closes.
            Assert.Equal("IP via Email Client v. 2.5.4|Main application version: v. 3.22.4", shown);
        }

        [Fact]
        public void ReminderShowsEnglishText()
        {
            // FrmReclam is shown modelessly, so its Load has set the label before the check.
            using (var reminder = new FrmReclam())
            {
                reminder.Show();
                Assert.StartsWith("The trial period of the additional services has ended.", Ui.Find<Label>(reminder, "lblReclam").Text);
            }
        }
    }
}
