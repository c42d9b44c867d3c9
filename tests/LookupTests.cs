/*
 * Runs the lookup against a local Python server, started once for the whole class from a
 * tab-separated accounts file. It checks what the results box shows for a paid account, a running
 * trial, a password with + and =, wrong credentials, a stopped client, an expired trial with its
 * reminder, and Return after Escape. A separate class with no server checks the no-connection
 * text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IPviaEmailClient.Tests
{
    /// <summary>Starts stubs/lookup_server.py on an accounts file of the tests' own.</summary>
    public sealed class LookupServer : IDisposable
    {
        /// <summary>
        /// The server process and its temporary accounts file; both are removed in Dispose.
        /// </summary>
        readonly Process _server;
        readonly string _accounts = Path.GetTempFileName();

        public LookupServer()
        {
            // Dates are written day/month/year with a 24-hour time.
            string D(DateTime d) => d.ToString("dd/MM/yyyy HH:mm:ss");
            var now = DateTime.Now;
            // Each row holds the user, the password (default Password1), a registration six months
            // back, a subscription date or "Non iscritto", an IP detected an hour ago, the IP,
            // port 5900, the client flag, a computer id of "PC-" plus the user, the expiry, and
            // the trial start.
            string Row(string user, string subscribed, string ip, string client, string expiry, DateTime trial, string password = "Password1") =>
                string.Join("\t", user, password, D(now.AddMonths(-6)), subscribed, D(now.AddHours(-1)), ip, "5900",
                            client, "PC-" + user, expiry, D(trial)) + "\n";
            // The five accounts are: paid with a year left, a trial started 3 days ago, a trial
            // started 3 months ago, paid with the client flag false, and paid with + and = in the
            // password.
            File.WriteAllText(_accounts,
                "userid\tpassword\tregistered\tsubscribed\tip_detected\tip\tport\tclient_started\tcomputer_id\tsubscription_expiry\ttrial_start\n"
                + Row("paid", D(now.AddMonths(-5)), "198.51.100.7", "true", D(now.AddYears(1)), now.AddMonths(-5))
                + Row("trial", "Non iscritto", "198.51.100.8", "true", "", now.AddDays(-3))
                + Row("over", "Non iscritto", "198.51.100.9", "true", "", now.AddMonths(-3))
                + Row("stopped", D(now.AddMonths(-5)), "198.51.100.10", "false", D(now.AddYears(1)), now.AddMonths(-5))
                + Row("plus", D(now.AddMonths(-5)), "198.51.100.11", "true", D(now.AddYears(1)), now.AddMonths(-5), "Pass+word=1"));

            // The stub path climbs four folders up from the test output folder.
            string stub = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/lookup_server.py"));
            _server = Process.Start(new ProcessStartInfo("python3", "\"" + stub + "\" \"" + _accounts + "\"") { UseShellExecute = false });
            var watch = Stopwatch.StartNew();
            // Tries a TCP connect to port 8108 every 100 ms; after 15 seconds the exception filter
            // stops matching, and the SocketException escapes the constructor.
            while (true)
            {
                try { using (new TcpClient("localhost", 8108)) return; }
                catch (SocketException) when (watch.Elapsed.TotalSeconds < 15) { Thread.Sleep(100); }
            }
        }

        public void Dispose()
        {
            // The process is killed and waited for before the accounts file is deleted.
            _server.Kill();
            _server.WaitForExit();
            File.Delete(_accounts);
        }
    }

    /// <summary>
    /// IClassFixture makes all tests in this class share one LookupServer.
    /// </summary>
    public class LookupTests : IClassFixture<LookupServer>
    {
        [Theory]
        [InlineData("paid", "198.51.100.7", "Password1")]
        [InlineData("trial", "198.51.100.8", "Password1")]
        [InlineData("plus", "198.51.100.11", "Pass+word=1")]
        public void AccountInForceShowsIpPortAndRemoteTime(string user, string ip, string password)
        {
            using (var main = Ui.OpenMain())
            {
                string shown = Ui.Lookup(main, user, password);
                // The IP is followed by eight spaces and the port. The remote date must equal the
                // test machine's date.
                Assert.Contains(ip + "        - Port: 5900 -", shown);
                Assert.Contains("Remote computer date (year-month-day) time: " + DateTime.Now.ToString("yyyy-MM-dd"), shown);
            }
        }

        [Theory]
        [InlineData("paid", "Password2")]
        [InlineData("nobody", "Password1")]
        public void WrongPasswordOrUnknownUserShowsNotFound(string user, string password)
        {
            // An unknown user and a wrong password must give the same message.
            using (var main = Ui.OpenMain())
                Assert.Equal(" User Id not found\r\n or password wrong.", Ui.Lookup(main, user, password));
        }

        [Fact]
        public void ReturnAfterEscapeRunsTheLookupOnce()
        {
            using (var main = Ui.OpenMain())
            {
                Ui.Find<TextBox>(main, "txtUserId").Text = "paid";
                var password = Ui.Find<TextBox>(main, "txtPassword");
                password.Text = "Password1";
                // Escape is sent as a key press, then Return as two key downs; once ENTER is
                // visible again, the results must hold the paid account's IP.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(password, new object[] { new KeyPressEventArgs((char)Keys.Escape) });
                var keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                keyDown.Invoke(password, new object[] { new KeyEventArgs(Keys.Return) });
                keyDown.Invoke(password, new object[] { new KeyEventArgs(Keys.Return) });
                var enter = Ui.Find<Button>(main, "btnEnter");
                Ui.PumpUntil(() => enter.Visible);
                Assert.Contains("198.51.100.7", Ui.Find<TextBox>(main, "txtRisultati").Text);
            }
        }

        [Fact]
        public void ServiceNotStartedIsSaid()
        {
            using (var main = Ui.OpenMain())
                Assert.Equal("Service not started into IP via Email by user.", Ui.Lookup(main, "stopped", "Password1"));
        }

        [Fact]
        public void TrialOverShowsExpiredAndReminder()
        {
            bool reminded = false;
            using (var main = Ui.OpenMain())
            using (Ui.CloseWhenShown<FrmReclam>(r => reminded = true))
            {
                Assert.Equal("Trial period of additional services expired.", Ui.Lookup(main, "over", "Password1"));
                Assert.True(reminded);
            }
        }

        [Fact]
        public void UnpaidAfterPaidDoesNotShowIp()
        {
            using (var main = Ui.OpenMain())
            using (Ui.CloseWhenShown<FrmReclam>(r => { }))
            {
                Assert.Contains("198.51.100.7", Ui.Lookup(main, "paid", "Password1"));
                // The expired account's IP must not appear, even right after a lookup that did
                // show an IP.
                Assert.DoesNotContain("198.51.100.9", Ui.Lookup(main, "over", "Password1"));
            }
        }
    }

    /// <summary>
    /// This class has no server fixture, and the assembly runs tests one at a time, so nothing
    /// listens on 8108 while it runs.
    /// </summary>
    public class NoServerTests
    {
        [Fact]
        public void NoServerShowsNoConnection()
        {
            using (var main = Ui.OpenMain())
                Assert.Equal(" No connection or\r\n server not reachable.", Ui.Lookup(main, "paid", "Password1"));
        }
    }
}
