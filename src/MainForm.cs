/*
 * The launcher's borderless main window. The constructor restores the saved language and adds a
 * Load handler that fetches a JSON server status and colours the status dot. MainForm_Load builds
 * an UpdateService with a Progress<ProgressInfo> and subscribes handlers that write download
 * progress, status text, file counters and completion back onto the controls, posting to the UI
 * thread with BeginInvoke where needed. After completion sets playButton.IsReady, clicking Play
 * starts a game executable with language-dependent arguments and exits the launcher. The chosen
 * language lives in application settings, and both UpdateUITexts and playButton_Click read it from
 * there rather than taking it as a parameter.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net.Http;
using System.IO;
using System.Diagnostics;
using System.Text.Json;
using System.IO.Compression;
using UniversalLauncher.Services;
using System.Threading;
using System.Threading.Tasks;

namespace UniversalLauncher
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// These two imports let HeaderPanel_MouseDown hand a header drag to Windows, because the
        /// form has no system title bar.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();

        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat the press as a press on a
        /// title bar, so it runs its normal window-move loop.
        /// </summary>
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;
        /// <summary>
        /// Radius in pixels used by OnPaint for the two bottom corners of the window Region.
        /// </summary>
        private int borderRadius = 10;

        /// <summary>
        /// This is created in MainForm_Load on the UI thread, so its callbacks are posted to that
        /// thread's synchronization context.
        /// </summary>
        private Progress<ProgressInfo> _progress;

        public MainForm()
        {
            InitializeComponent();

            // This runs after InitializeComponent because ChangeLang writes button colours and
            // playButton.Text, and those controls must already exist.
            LoadSavedLanguage();

            // The designer subscribes MainForm_Load inside InitializeComponent, so on Load that
            // handler runs first up to its first await, and this status check starts after it.
            Load += async (sender, e) =>
            {
                try
                {
                    using (HttpClient client = new HttpClient())
                    {
                        // Awaited once the form loads, so the window shows without waiting for the
                        // answer; a failed request, bad JSON or a null result lands in the catch and
                        // leaves the dot red.
                        HttpResponseMessage response = await client.GetAsync(Properties.Settings.Default.StatusUrl);

                        string json = await response.Content.ReadAsStringAsync();
                        ServerStatus status = JsonSerializer.Deserialize<ServerStatus>(json);
                        // A response without an isOnline key deserializes to false and takes the
                        // red branch.
                        if (status.isOnline == true)
                        {
                            OnlineLabel.ForeColor = Color.Green;
                            // Both labels change only when the server is online; otherwise they
                            // keep the designer texts "100" and "SERVER STATUS".
                            onlinePlayersCount.Text = status.onlinePlayers.ToString();
                            labelServerStatus.Text = status.serverStatus.ToString();

                        }
                        else
                        {
                            OnlineLabel.ForeColor = Color.Red;

                        }
                    }
                }
                catch (Exception)
                {
                    OnlineLabel.ForeColor = Color.Red;
                }
            };
        }
        /// <summary>
        /// System.Text.Json matches property names case-sensitively by default, so these lowercase
        /// names must equal the JSON keys exactly. A missing key keeps its default value: null, 0
        /// or false.
        /// </summary>
        public class ServerStatus
        {
            public string status { get; set; }
            public string serverStatus { get; set; }
            public int onlinePlayers { get; set; }
            public MaintenanceInfo maintenance { get; set; }
            public DateTime serverTime { get; set; }
            public bool isOnline { get; set; }
        }

        public class MaintenanceInfo
        {
            public bool isUnderMaintenance { get; set; }
            public DateTime maintenanceEndTime { get; set; }
        }
        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the form and all child controls bottom-to-top in
        /// one double-buffered pass, which reduces flicker from the custom-drawn panels.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED 
                return cp;
            }
        }

        public delegate void ProgressChangedHandler(int percentage, long bytesReceived, long totalBytes, double speed);


        /// <summary>
        /// Payload passed through _progress. OnProgressChanged treats Speed as KB/s and the byte
        /// counts as raw bytes.
        /// </summary>
        public class ProgressInfo
        {
            public int Percentage { get; set; }
            public long BytesReceived { get; set; }
            public long TotalBytes { get; set; }
            public double Speed { get; set; }
            public string FileName { get; set; }
        }

        /// <summary>
        /// These are written by the UpdateService events and read only when the progress label is
        /// built. The index is zero-based, hence the +1 in the label.
        /// </summary>
        private int _totalFiles;
        private int _currentFileIndex;

        private UpdateService _updateService;


        private void OnProgressChanged(ProgressInfo info)
        {
            // A report can arrive after the form has closed, and BeginInvoke needs a live window
            // handle, so such reports are dropped here.
            if (this.IsDisposed || !this.IsHandleCreated) return;

            try
            {
                // BeginInvoke queues the update without waiting, so the reporting thread is never
                // blocked by the UI. Errors in either block are swallowed, so a late report cannot
                // raise an exception.
                this.BeginInvoke(new Action(() => {
                    try
                    {
                        if (!gradientProgressBar1.IsDisposed)
                        {
                            // Example: Speed 2560 gives "2.5MB/s" and Speed 512 gives "512.0KB/s".
                            // With TotalBytes 5242880 and BytesReceived 2097152 the label shows
                            // "2.0MB/5.0MB". A total of exactly 1048576 stays in the KB branch and
                            // shows "1024.0KB".
                            string speedUnit = info.Speed > 1024 ? $"{info.Speed / 1024:F1}MB/s" : $"{info.Speed:F1}KB/s";
                            string sizeUnit = info.TotalBytes > 1048576
                                ? $"{info.BytesReceived / 1048576.0:F1}MB/{info.TotalBytes / 1048576.0:F1}MB"
                                : $"{info.BytesReceived / 1024.0:F1}KB/{info.TotalBytes / 1024.0:F1}KB";

                            // The designer sets Minimum 0 and Maximum 100, so Percentage is
                            // expected in that range.
                            gradientProgressBar1.Value = info.Percentage;
                            // Example: _currentFileIndex 2 and _totalFiles 5 give "File 3/5: ...".
                            labelDownload.Text = $"File {_currentFileIndex + 1}/{_totalFiles}: {sizeUnit} ({speedUnit})";
                        }
                    }
                    catch (Exception)
                    {
                       
                    }
                }));
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// This can be raised from a worker thread. Both branches wait 100 ms on the calling thread
        /// before writing "Complete" and setting playButton.IsReady; the designer starts playButton
        /// with Enabled false.
        /// </summary>
        private void UpdateService_OnUpdateCompleted()
        {
            if (this.InvokeRequired)
            {
                Thread.Sleep(100);  
                this.BeginInvoke(new Action(() => {
                    labelDownload.Text = "Complete";                    
                    playButton.IsReady = true;
                }));
            }
            else
            {
                Thread.Sleep(100);  
                labelDownload.Text = "Complete";

                playButton.IsReady = true;
            }
        }

        private void UpdateService_OnError(Exception exception)
        {
        }

        /// <summary>
        /// Status text can come from any thread. InvokeRequired chooses between posting the write
        /// and doing it directly.
        /// </summary>
        private void UpdateService_OnStatusChanged(string status)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() =>
                {
                    labelDownload.Text = status;
                }));
            }
            else
            {
                labelDownload.Text = status;
            }
        }

        /// <summary>
        /// OnPaint rebuilds the window Region from Width and Height on every paint. The path runs
        /// along a square top edge, then adds a bottom-right arc (0° to 90°) and a bottom-left arc
        /// (90° to 180°), then closes. At 867x531 with radius 10, the bottom-right arc's box is
        /// (847, 511, 20, 20).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            Rectangle rect = new Rectangle(0, 0, Width, Height);

            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLine(rect.X, rect.Y, rect.Right, rect.Y);
                path.AddArc(rect.Right - borderRadius * 2, rect.Bottom - borderRadius * 2, borderRadius * 2, borderRadius * 2, 0, 90);
                path.AddArc(rect.X, rect.Bottom - borderRadius * 2, borderRadius * 2, borderRadius * 2, 90, 90);
                path.CloseAllFigures();

                this.Region = new Region(path);

                // The outline is drawn in the form's own BackColor along the edge of the region.
                using (Pen pen = new Pen(BackColor, 1))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Only the left button starts a drag. ReleaseCapture drops the mouse capture the panel
        /// took on the press, so the sent message can start the system move.
        /// </summary>
        private void HeaderPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// All handlers are subscribed before StartUpdateService is awaited, so no event raised
        /// during the update is missed.
        /// </summary>
        private async void MainForm_Load(object sender, EventArgs e)
        {
            // Создаем Progress объект для обновления UI из фонового потока
            _progress = new Progress<ProgressInfo>(OnProgressChanged);

            // Передаем Progress в UpdateService
            _updateService = new UpdateService(_progress, Properties.Settings.Default.ServerIp, 1337);
            
            // Подписываемся на события
            _updateService.OnStatusChanged += UpdateService_OnStatusChanged;
            _updateService.OnError += UpdateService_OnError;
            _updateService.OnUpdateCompleted += UpdateService_OnUpdateCompleted;
            _updateService.OnTotalFilesChanged += SetTotalFiles;
            _updateService.OnCurrentFileIndexChanged += SetCurrentFileIndex;

            // Запускаем процесс обновления
            await _updateService.StartUpdateService();
        }
        /// <summary>
        /// Returns the file's MD5 as 32 lowercase hex characters, for example bytes 0A-1B become
        /// "0a1b". The hash is computed on the thread pool, and the stream and hasher are disposed
        /// after that finishes. File.OpenRead throws if the file cannot be opened.
        /// </summary>
        internal static async Task<string> GetFileHashAsync(string filePath)
        {
            // Используем MD5 для быстрого сравнения
            using (var md5 = System.Security.Cryptography.MD5.Create())
            using (var stream = File.OpenRead(filePath))
            {
                var hash = await Task.Run(() => md5.ComputeHash(stream));
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }
        /// <summary>
        /// These setters only store the value and are subscribed to UpdateService events, so they
        /// may run off the UI thread.
        /// </summary>
        public void SetTotalFiles(int total)
        {
            _totalFiles = total;
        }

        public void SetCurrentFileIndex(int index)
        {
            _currentFileIndex = index;
        }

        private void RUButton_Click(object sender, EventArgs e)
        {
            ChangeLang("ru");
        }

        private void ENButton_Click(object sender, EventArgs e)
        {
            ChangeLang("en");
        }

        private void ARButton_Click(object sender, EventArgs e)
        {
            ChangeLang("ar");
        }

        /// <summary>
        /// The language is saved first because UpdateUITexts reads it back from settings. If Save
        /// throws, the button colours and texts are left unchanged and a message box is shown.
        /// </summary>
        private void ChangeLang(string lang)
        {
            try
            {
                // Сохраняем язык
                Properties.Settings.Default.Language = lang;
                Properties.Settings.Default.Save();

                // Цвета для кнопок
                Color normalColor = Color.FromArgb(10, 15, 26);
                Color selectedColor = Color.FromArgb(20, 25, 36);

                // Устанавливаем цвета кнопок
                RUButton.BackColor = (lang == "ru") ? selectedColor : normalColor;
                ENButton.BackColor = (lang == "en") ? selectedColor : normalColor;
                ARButton.BackColor = (lang == "ar") ? selectedColor : normalColor;

                // Обновляем текст элементов UI
                UpdateUITexts();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error saving language settings: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A null or empty setting falls back to "en". An unrecognised value is saved again as is,
        /// leaves all three buttons in the normal colour, and leaves the Play text unchanged.
        /// </summary>
        private void LoadSavedLanguage()
        {
            string savedLang = Properties.Settings.Default.Language;
            if (!string.IsNullOrEmpty(savedLang))
            {
                ChangeLang(savedLang);
            }
            else
            {
                // По умолчанию - английский
                ChangeLang("en");
            }
        }

        private void UpdateUILanguage(string lang)
        {
           
        }

        /// <summary>
        /// Only playButton.Text depends on the language here. Any value outside the three cases
        /// leaves the current text.
        /// </summary>
        private void UpdateUITexts()
        {
            // Обновляем текст основных элементов
            string currentLang = Properties.Settings.Default.Language;

            // Тексты для разных языков
            switch (currentLang)
            {
                case "en":
                    playButton.Text = "PLAY";
                    break;
                case "ru":
                    playButton.Text = "ИГРАТЬ";
                    break;
                case "ar":
                    playButton.Text = "العب";
                    break;
            }
        }

        /// <summary>
        /// The three argument strings differ only in /locale and /country, and "ar" also uses its
        /// own executable. The ServerIp setting is the same one passed to UpdateService.
        /// </summary>
        private void playButton_Click(object sender, EventArgs e)
        {
            string arguments = "";
            string ipAddress = Properties.Settings.Default.ServerIp;
            string exePath = "";
            string language = Properties.Settings.Default.Language;

            // Определение параметров и EXE в зависимости от выбранного языка
            switch (language)
            {
                case "en":
                    arguments = "/auth_ip:" + ipAddress + " /auth_port:4500 /help_url_w:611 /help_url_h:625 /locale:windows-1252 /country:US /cash /commercial_shop /layout_dir:6 /layout_auto:0 /cash_url_w:800 /cash_url_h:631 /winfps /skip_intro";
                    exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SFrame.exe");
                    break;

                case "ru":
                    arguments = "/auth_ip:" + ipAddress + " /auth_port:4500 /help_url_w:611 /help_url_h:625 /locale:windows-1251 /country:CN /cash /commercial_shop /layout_dir:6 /layout_auto:0 /cash_url_w:800 /cash_url_h:631 /winfps /skip_intro";
                    exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SFrame.exe");
                    break;

                case "ar":
                    arguments = "/auth_ip:" + ipAddress + " /auth_port:4500 /help_url_w:611 /help_url_h:625 /locale:windows-1256 /country:ME /cash /commercial_shop /layout_dir:6 /layout_auto:0 /cash_url_w:800 /cash_url_h:631 /winfps /skip_intro";
                    // Используем другой EXE файл для арабского языка
                    exePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SFrame_AR.exe");
                    // For any other language exePath stays empty, so Process.Start throws and the
                    // error is shown in a message box.
                    break;
            }

            // Запуск игры с параметрами
            ProcessStartInfo psi = new ProcessStartInfo
            {
                FileName = exePath,
                Arguments = arguments,
                Verb = "runas" 
            };

            // Process.Start and Environment.Exit share this try block, so the launcher exits only
            // when the start call returns without throwing. Otherwise the error is shown and the
            // launcher stays open.
            try
            {
                Process.Start(psi);
                Environment.Exit(0); 
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hashes the file with SHA-256 into uppercase hex without dashes and compares ignoring
        /// case, so expectedHash may use either case. A null expectedHash compares unequal and
        /// returns false. This differs from GetFileHashAsync, which uses MD5 and lowercase output.
        /// </summary>
        internal static async Task<bool> VerifyFileIntegrityAsync(string filePath, string expectedHash)
        {
            using (var sha256 = System.Security.Cryptography.SHA256.Create())
            using (var stream = File.OpenRead(filePath))
            {
                var computedHash = await Task.Run(() => sha256.ComputeHash(stream));
                var computedHashString = BitConverter.ToString(computedHash).Replace("-", "");

                return string.Equals(computedHashString, expectedHash, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
