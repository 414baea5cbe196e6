using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UniversalLauncher.Services
{
    /// <summary>
    /// Brings the launcher's folder in line with the update server: GET manifest lists the files,
    /// GET files/{path} serves each one.
    /// </summary>
    public class UpdateService
    {
        public class ManifestEntry
        {
            public string path { get; set; }
            public long size { get; set; }
            public string md5 { get; set; }
            public string sha256 { get; set; }
        }

        private readonly IProgress<MainForm.ProgressInfo> _progress;
        private readonly string _baseUrl;
        private readonly HttpClient _client = new HttpClient();

        public event Action<string> OnStatusChanged;
        public event Action<Exception> OnError;
        public event Action OnUpdateCompleted;
        // The number of files to download, then the zero-based index of the one under way.
        public event Action<int> OnTotalFilesChanged;
        public event Action<int> OnCurrentFileIndexChanged;

        public UpdateService(IProgress<MainForm.ProgressInfo> progress, string host, int port)
        {
            _progress = progress;
            _baseUrl = $"http://{host}:{port}/";
        }

        /// <summary>
        /// Never throws: a failure is reported through OnStatusChanged and OnError, and
        /// OnUpdateCompleted then does not fire.
        /// </summary>
        public async Task StartUpdateService()
        {
            try
            {
                OnStatusChanged?.Invoke("Checking for updates...");
                string json = await _client.GetStringAsync(_baseUrl + "manifest");
                List<ManifestEntry> manifest = JsonSerializer.Deserialize<List<ManifestEntry>>(json);

                List<ManifestEntry> outdated = new List<ManifestEntry>();
                foreach (ManifestEntry entry in manifest)
                {
                    string localPath = GetLocalPath(entry);
                    if (!File.Exists(localPath) ||
                        !string.Equals(await MainForm.GetFileHashAsync(localPath), entry.md5, StringComparison.OrdinalIgnoreCase))
                    {
                        outdated.Add(entry);
                    }
                }

                OnTotalFilesChanged?.Invoke(outdated.Count);
                for (int i = 0; i < outdated.Count; i++)
                {
                    OnCurrentFileIndexChanged?.Invoke(i);
                    OnStatusChanged?.Invoke($"Downloading {outdated[i].path}");
                    await DownloadFileAsync(outdated[i]);
                }

                OnStatusChanged?.Invoke("Up to date");
                OnUpdateCompleted?.Invoke();
            }
            catch (Exception ex)
            {
                OnStatusChanged?.Invoke("Update failed: " + ex.Message);
                OnError?.Invoke(ex);
            }
        }

        private static string GetLocalPath(ManifestEntry entry)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, entry.path.Replace('/', Path.DirectorySeparatorChar));
        }

        // Downloads next to the target first; the old file is replaced only once the SHA-256 matches.
        private async Task DownloadFileAsync(ManifestEntry entry)
        {
            string localPath = GetLocalPath(entry);
            string tempPath = localPath + ".download";
            Directory.CreateDirectory(Path.GetDirectoryName(localPath));

            using (HttpResponseMessage response = await _client.GetAsync(_baseUrl + "files/" + entry.path, HttpCompletionOption.ResponseHeadersRead))
            {
                response.EnsureSuccessStatusCode();
                long total = response.Content.Headers.ContentLength ?? entry.size;
                using (Stream input = await response.Content.ReadAsStreamAsync())
                using (FileStream output = File.Create(tempPath))
                {
                    byte[] buffer = new byte[81920];
                    long received = 0;
                    int read;
                    Stopwatch watch = Stopwatch.StartNew();
                    while ((read = await input.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await output.WriteAsync(buffer, 0, read);
                        received += read;
                        _progress.Report(new MainForm.ProgressInfo
                        {
                            Percentage = total > 0 ? (int)(received * 100 / total) : 100,
                            BytesReceived = received,
                            TotalBytes = total,
                            // KB/s, as MainForm.OnProgressChanged reads it.
                            Speed = received / 1024.0 / Math.Max(watch.Elapsed.TotalSeconds, 0.001),
                            FileName = entry.path
                        });
                    }
                }
            }

            if (!await MainForm.VerifyFileIntegrityAsync(tempPath, entry.sha256))
            {
                File.Delete(tempPath);
                throw new InvalidDataException($"Hash mismatch: {entry.path}");
            }
            File.Delete(localPath);
            File.Move(tempPath, localPath);
        }
    }
}
