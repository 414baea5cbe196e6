using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using UniversalLauncher.Properties;
using Xunit;

// The tests share Settings.Default and the stand-in server's ports.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UniversalLauncher.Tests
{
    public class MainFormTests
    {
        // A loopback port that nothing listens on, until a test starts the stand-in there.
        internal static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Showing the form also starts its update, which ServerIp points at this machine.
        private static MainForm StartForm(int statusPort)
        {
            Settings.Default["StatusUrl"] = $"http://127.0.0.1:{statusPort}/api/launcher/test";
            Settings.Default["ServerIp"] = "127.0.0.1";
            return new MainForm();
        }

        // Shows the form and runs its messages until done() holds or ten seconds pass.
        private static void ShowUntil(Form form, Func<bool> done)
        {
            form.Show();
            Stopwatch waited = Stopwatch.StartNew();
            while (!done() && waited.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void LanguageButtons_SetPlayTextSaveTheChoice_AndTheNextStartUsesIt()
        {
            // Clears what an earlier run saved, so only this run's Save can bring the choice back.
            Settings.Default.Reset();
            using (MainForm form = StartForm(FreePort()))
            {
                // PerformClick needs a visible button.
                form.Show();
                Button play = Find<Button>(form, "playButton");

                Find<Button>(form, "RUButton").PerformClick();
                Assert.Equal("ИГРАТЬ", play.Text);
                Assert.Equal("ru", Settings.Default.Language);

                Find<Button>(form, "ENButton").PerformClick();
                Assert.Equal("PLAY", play.Text);
                Assert.Equal("en", Settings.Default.Language);

                Find<Button>(form, "ARButton").PerformClick();
                Assert.Equal("العب", play.Text);
                Assert.Equal(Color.FromArgb(20, 25, 36), Find<Button>(form, "ARButton").BackColor);
                Assert.Equal(Color.FromArgb(10, 15, 26), Find<Button>(form, "ENButton").BackColor);
            }

            // Reload reads the saved file back, so the next start sees what Save wrote.
            Settings.Default.Reload();
            using (MainForm form = StartForm(FreePort()))
            {
                Assert.Equal("العب", Find<Button>(form, "playButton").Text);
            }
        }

        [Fact]
        public void Status_FromTheServer_ShowsGreenDotPlayersAndStatus()
        {
            int port = FreePort();
            HttpListener server = LauncherServer.Program.Start(Path.GetTempPath(), port, 42, "Stand-in online");
            try
            {
                using (MainForm form = StartForm(port))
                {
                    ShowUntil(form, () => Find<Label>(form, "OnlineLabel").ForeColor == Color.Green);
                    Assert.Equal(Color.Green, Find<Label>(form, "OnlineLabel").ForeColor);
                    Assert.Equal("42", Find<Label>(form, "onlinePlayersCount").Text);
                    Assert.Equal("Stand-in online", Find<Label>(form, "labelServerStatus").Text);
                }
            }
            finally
            {
                server.Close();
            }
        }

        [Fact]
        public void Status_FromASlowServerThatFails_ShowsTheFormAtOnceThenRedDotAndKeepsTheLabels()
        {
            // Takes the status request and closes the connection unanswered two seconds later.
            TcpListener slow = new TcpListener(IPAddress.Loopback, 0);
            slow.Start();
            Task closed = slow.AcceptTcpClientAsync().ContinueWith(accepted => { Thread.Sleep(2000); accepted.Result.Close(); });
            try
            {
                Stopwatch shown = Stopwatch.StartNew();
                using (MainForm form = StartForm(((IPEndPoint)slow.LocalEndpoint).Port))
                {
                    form.Show();
                    Assert.True(shown.ElapsedMilliseconds < 1000, $"shown after {shown.ElapsedMilliseconds} ms");

                    ShowUntil(form, () => closed.IsCompleted);
                    Thread.Sleep(200);
                    Application.DoEvents();
                    Assert.Equal(Color.Red, Find<Label>(form, "OnlineLabel").ForeColor);
                    Assert.Equal("100", Find<Label>(form, "onlinePlayersCount").Text);
                }
            }
            finally
            {
                slow.Stop();
            }
        }
    }
}
