using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IPviaEmailClient.Tests
{
    /// <summary>Drives the forms as a user does: by the designer's control names, on the test's own thread.</summary>
    static class Ui
    {
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static FrmMain OpenMain()
        {
            var main = new FrmMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>A click on a control that has no PerformClick, such as a PictureBox.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void PumpUntil(Func<bool> done, int seconds = 30)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Runs the lookup as ENTER does and waits until the form is ready again.</summary>
        public static string Lookup(FrmMain main, string userId, string password)
        {
            Find<TextBox>(main, "txtUserId").Text = userId;
            Find<TextBox>(main, "txtPassword").Text = password;
            var enter = Find<Button>(main, "btnEnter");
            enter.PerformClick();
            PumpUntil(() => enter.Visible);
            return Find<TextBox>(main, "txtRisultati").Text;
        }

        /// <summary>Watches for a modal dialog of type T (or of the type named, such as MessageBoxForm), hands it to inspect, then closes it.</summary>
        public static System.Windows.Forms.Timer CloseWhenShown<T>(Action<T> inspect, string typeName = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (dialog == null) return;
                timer.Stop();
                inspect(dialog);
                dialog.Close();
            };
            timer.Start();
            return timer;
        }
    }
}
