using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using UniversalLauncher.Services;
using Xunit;

namespace UniversalLauncher.Tests
{
    public class UpdateServiceTests
    {
        private class Run
        {
            public readonly List<int> Totals = new List<int>();
            public readonly List<int> Indexes = new List<int>();
            public readonly List<Exception> Errors = new List<Exception>();
            public int Completed;

            public async Task Start(int port)
            {
                UpdateService service = new UpdateService(new Progress<MainForm.ProgressInfo>(), "127.0.0.1", port);
                service.OnTotalFilesChanged += Totals.Add;
                service.OnCurrentFileIndexChanged += Indexes.Add;
                service.OnError += Errors.Add;
                service.OnUpdateCompleted += () => Completed++;
                await service.StartUpdateService();
            }
        }

        [Fact]
        public async Task Update_DownloadsMissingAndChangedFiles_AndASecondRunDownloadsNothing()
        {
            string served = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string target = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update-test");
            Directory.CreateDirectory(Path.Combine(served, "update-test"));
            File.WriteAllBytes(Path.Combine(served, "update-test", "a.bin"), new byte[] { 1, 2, 3 });
            File.WriteAllBytes(Path.Combine(served, "update-test", "b.bin"), new byte[200000]);
            // b.bin is there already, with other bytes, so it is changed rather than missing.
            Directory.CreateDirectory(target);
            File.WriteAllBytes(Path.Combine(target, "b.bin"), new byte[] { 9 });

            int port = MainFormTests.FreePort();
            HttpListener server = LauncherServer.Program.Start(served, port, 0, "Online");
            try
            {
                Run first = new Run();
                await first.Start(port);
                Assert.Empty(first.Errors);
                Assert.Equal(new[] { 2 }, first.Totals);
                Assert.Equal(new[] { 0, 1 }, first.Indexes);
                Assert.Equal(1, first.Completed);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(target, "a.bin")));
                Assert.Equal(new byte[200000], File.ReadAllBytes(Path.Combine(target, "b.bin")));

                Run second = new Run();
                await second.Start(port);
                Assert.Empty(second.Errors);
                Assert.Equal(new[] { 0 }, second.Totals);
                Assert.Equal(1, second.Completed);
            }
            finally
            {
                server.Close();
                Directory.Delete(target, true);
                Directory.Delete(served, true);
            }
        }

        [Fact]
        public async Task Update_WithNothingListening_RaisesErrorAndDoesNotComplete()
        {
            Run run = new Run();
            await run.Start(MainFormTests.FreePort());
            Assert.Single(run.Errors);
            Assert.Empty(run.Totals);
            Assert.Equal(0, run.Completed);
        }
    }
}
