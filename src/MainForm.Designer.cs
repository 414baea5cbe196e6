namespace UniversalLauncher
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.RUButton = new System.Windows.Forms.Button();
            this.ENButton = new System.Windows.Forms.Button();
            this.ARButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.roundedPanel3 = new UniversalLauncher.CustomToolBox.RoundedPanel();
            this.labelDownloadingFile = new System.Windows.Forms.Label();
            this.labelDownload = new System.Windows.Forms.Label();
            this.gradientProgressBar1 = new UniversalLauncher.CustomToolBox.GradientProgressBar();
            this.playButton = new UniversalLauncher.CustomToolBox.GradientButton();
            this.roundedPanel2 = new UniversalLauncher.CustomToolBox.RoundedPanel();
            this.roundedPanel1 = new UniversalLauncher.CustomToolBox.RoundedPanel();
            this.onlinePlayersCount = new System.Windows.Forms.Label();
            this.labelPlayersOnline = new System.Windows.Forms.Label();
            this.OnlineLabel = new System.Windows.Forms.Label();
            this.labelServerStatus = new System.Windows.Forms.Label();
            this.gradientLabel1 = new UniversalLauncher.CustomToolBox.GradientLabel();
            this.HeaderPanel.SuspendLayout();
            this.roundedPanel3.SuspendLayout();
            this.roundedPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(10, 15, 26);
            this.HeaderPanel.Controls.Add(this.RUButton);
            this.HeaderPanel.Controls.Add(this.ENButton);
            this.HeaderPanel.Controls.Add(this.ARButton);
            this.HeaderPanel.Controls.Add(this.label2);
            this.HeaderPanel.Controls.Add(this.button1);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Name = "HeaderPanel";
            this.HeaderPanel.Size = new System.Drawing.Size(867, 37);
            this.HeaderPanel.TabIndex = 0;
            this.HeaderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HeaderPanel_MouseDown);
            // 
            // RUButton
            // 
            this.RUButton.FlatAppearance.BorderSize = 0;
            this.RUButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RUButton.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.RUButton.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.RUButton.Location = new System.Drawing.Point(406, 0);
            this.RUButton.Name = "RUButton";
            this.RUButton.Size = new System.Drawing.Size(34, 37);
            this.RUButton.TabIndex = 5;
            this.RUButton.Text = "RU";
            this.RUButton.UseVisualStyleBackColor = true;
            this.RUButton.Click += new System.EventHandler(this.RUButton_Click);
            // 
            // ENButton
            // 
            this.ENButton.FlatAppearance.BorderSize = 0;
            this.ENButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ENButton.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.ENButton.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.ENButton.Location = new System.Drawing.Point(440, 0);
            this.ENButton.Name = "ENButton";
            this.ENButton.Size = new System.Drawing.Size(34, 37);
            this.ENButton.TabIndex = 4;
            this.ENButton.Text = "EN";
            this.ENButton.UseVisualStyleBackColor = true;
            this.ENButton.Click += new System.EventHandler(this.ENButton_Click);
            // 
            // ARButton
            // 
            this.ARButton.FlatAppearance.BorderSize = 0;
            this.ARButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ARButton.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.ARButton.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.ARButton.Location = new System.Drawing.Point(474, 0);
            this.ARButton.Name = "ARButton";
            this.ARButton.Size = new System.Drawing.Size(34, 37);
            this.ARButton.TabIndex = 3;
            this.ARButton.Text = "AR";
            this.ARButton.UseVisualStyleBackColor = true;
            this.ARButton.Click += new System.EventHandler(this.ARButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(96, 165, 250);
            this.label2.Location = new System.Drawing.Point(12, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Universal Launcher";
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.button1.Location = new System.Drawing.Point(833, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(34, 37);
            this.button1.TabIndex = 1;
            this.button1.Text = "×";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // roundedPanel3
            // 
            this.roundedPanel3.BackColor = System.Drawing.Color.FromArgb(10, 15, 26);
            this.roundedPanel3.BorderColor = System.Drawing.Color.FromArgb(15, 23, 41);
            this.roundedPanel3.BorderRadius = 15;
            this.roundedPanel3.BorderSize = 5F;
            this.roundedPanel3.Controls.Add(this.labelDownloadingFile);
            this.roundedPanel3.Controls.Add(this.labelDownload);
            this.roundedPanel3.Controls.Add(this.gradientProgressBar1);
            this.roundedPanel3.Controls.Add(this.playButton);
            this.roundedPanel3.Location = new System.Drawing.Point(584, 168);
            this.roundedPanel3.Name = "roundedPanel3";
            this.roundedPanel3.Size = new System.Drawing.Size(271, 286);
            this.roundedPanel3.TabIndex = 6;
            // 
            // labelDownloadingFile
            // 
            this.labelDownloadingFile.AutoSize = true;
            this.labelDownloadingFile.BackColor = System.Drawing.Color.Transparent;
            this.labelDownloadingFile.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelDownloadingFile.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.labelDownloadingFile.Location = new System.Drawing.Point(19, 19);
            this.labelDownloadingFile.Name = "labelDownloadingFile";
            this.labelDownloadingFile.Size = new System.Drawing.Size(102, 15);
            this.labelDownloadingFile.TabIndex = 5;
            this.labelDownloadingFile.Text = "Downloading File";
            this.labelDownloadingFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDownload
            // 
            this.labelDownload.AutoSize = true;
            this.labelDownload.BackColor = System.Drawing.Color.Transparent;
            this.labelDownload.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelDownload.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.labelDownload.Location = new System.Drawing.Point(19, 50);
            this.labelDownload.Name = "labelDownload";
            this.labelDownload.Size = new System.Drawing.Size(118, 15);
            this.labelDownload.TabIndex = 4;
            this.labelDownload.Text = "Downloading Status";
            this.labelDownload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gradientProgressBar1
            // 
            this.gradientProgressBar1.BackColor = System.Drawing.Color.Transparent;
            this.gradientProgressBar1.BorderRadius = 6;
            this.gradientProgressBar1.Location = new System.Drawing.Point(22, 37);
            this.gradientProgressBar1.Maximum = 100;
            this.gradientProgressBar1.Minimum = 0;
            this.gradientProgressBar1.Name = "gradientProgressBar1";
            this.gradientProgressBar1.Size = new System.Drawing.Size(232, 10);
            this.gradientProgressBar1.TabIndex = 1;
            this.gradientProgressBar1.Text = "gradientProgressBar1";
            this.gradientProgressBar1.Value = 0;
            // 
            // playButton
            // 
            this.playButton.BackColor = System.Drawing.Color.Transparent;
            this.playButton.BorderRadius = 15;
            this.playButton.ColorEnd = System.Drawing.Color.FromArgb(147, 51, 234);
            this.playButton.ColorStart = System.Drawing.Color.FromArgb(37, 99, 235);
            this.playButton.Enabled = false;
            this.playButton.FlatAppearance.BorderSize = 0;
            this.playButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.playButton.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.playButton.ForeColor = System.Drawing.Color.White;
            this.playButton.Location = new System.Drawing.Point(22, 78);
            this.playButton.Name = "playButton";
            this.playButton.Padding = new System.Windows.Forms.Padding(24, 12, 24, 12);
            this.playButton.Size = new System.Drawing.Size(232, 33);
            this.playButton.TabIndex = 0;
            this.playButton.Text = "PLAY";
            this.playButton.UseVisualStyleBackColor = false;
            this.playButton.FillRadius = 15;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // roundedPanel2
            // 
            this.roundedPanel2.BackColor = System.Drawing.Color.FromArgb(10, 15, 26);
            this.roundedPanel2.BorderColor = System.Drawing.Color.FromArgb(15, 23, 41);
            this.roundedPanel2.BorderRadius = 15;
            this.roundedPanel2.BorderSize = 5F;
            this.roundedPanel2.Location = new System.Drawing.Point(12, 168);
            this.roundedPanel2.Name = "roundedPanel2";
            this.roundedPanel2.Size = new System.Drawing.Size(560, 286);
            this.roundedPanel2.TabIndex = 5;
            // 
            // roundedPanel1
            // 
            this.roundedPanel1.BackColor = System.Drawing.Color.FromArgb(10, 15, 26);
            this.roundedPanel1.BorderColor = System.Drawing.Color.FromArgb(15, 23, 41);
            this.roundedPanel1.BorderRadius = 15;
            this.roundedPanel1.BorderSize = 5F;
            this.roundedPanel1.Controls.Add(this.onlinePlayersCount);
            this.roundedPanel1.Controls.Add(this.labelPlayersOnline);
            this.roundedPanel1.Controls.Add(this.OnlineLabel);
            this.roundedPanel1.Controls.Add(this.labelServerStatus);
            this.roundedPanel1.Location = new System.Drawing.Point(12, 482);
            this.roundedPanel1.Name = "roundedPanel1";
            this.roundedPanel1.Size = new System.Drawing.Size(843, 37);
            this.roundedPanel1.TabIndex = 4;
            // 
            // onlinePlayersCount
            // 
            this.onlinePlayersCount.AutoSize = true;
            this.onlinePlayersCount.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.onlinePlayersCount.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.onlinePlayersCount.Location = new System.Drawing.Point(798, 11);
            this.onlinePlayersCount.Name = "onlinePlayersCount";
            this.onlinePlayersCount.Size = new System.Drawing.Size(28, 15);
            this.onlinePlayersCount.TabIndex = 3;
            this.onlinePlayersCount.Text = "100";
            // 
            // labelPlayersOnline
            // 
            this.labelPlayersOnline.AutoSize = true;
            this.labelPlayersOnline.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelPlayersOnline.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.labelPlayersOnline.Location = new System.Drawing.Point(688, 11);
            this.labelPlayersOnline.Name = "labelPlayersOnline";
            this.labelPlayersOnline.Size = new System.Drawing.Size(104, 15);
            this.labelPlayersOnline.TabIndex = 2;
            this.labelPlayersOnline.Text = "PLAYERS ONLINE:";
            // 
            // OnlineLabel
            // 
            this.OnlineLabel.AutoSize = true;
            this.OnlineLabel.BackColor = System.Drawing.Color.Transparent;
            this.OnlineLabel.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.OnlineLabel.ForeColor = System.Drawing.Color.Red;
            this.OnlineLabel.Location = new System.Drawing.Point(7, 0);
            this.OnlineLabel.Name = "OnlineLabel";
            this.OnlineLabel.Size = new System.Drawing.Size(24, 32);
            this.OnlineLabel.TabIndex = 1;
            this.OnlineLabel.Text = "•";
            // 
            // labelServerStatus
            // 
            this.labelServerStatus.AutoSize = true;
            this.labelServerStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.labelServerStatus.ForeColor = System.Drawing.Color.FromArgb(148, 163, 184);
            this.labelServerStatus.Location = new System.Drawing.Point(30, 11);
            this.labelServerStatus.Name = "labelServerStatus";
            this.labelServerStatus.Size = new System.Drawing.Size(96, 15);
            this.labelServerStatus.TabIndex = 0;
            this.labelServerStatus.Text = "SERVER STATUS";
            // 
            // gradientLabel1
            // 
            this.gradientLabel1.ColorEnd = System.Drawing.Color.FromArgb(96, 165, 250);
            this.gradientLabel1.ColorStart = System.Drawing.Color.FromArgb(192, 132, 252);
            this.gradientLabel1.Font = new System.Drawing.Font("Segoe UI", 48F, System.Drawing.FontStyle.Bold);
            this.gradientLabel1.Location = new System.Drawing.Point(129, 52);
            this.gradientLabel1.Name = "gradientLabel1";
            this.gradientLabel1.Size = new System.Drawing.Size(626, 101);
            this.gradientLabel1.TabIndex = 3;
            this.gradientLabel1.Text = "Northwind Realm";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(15, 23, 41);
            this.ClientSize = new System.Drawing.Size(867, 531);
            this.ControlBox = false;
            this.Controls.Add(this.roundedPanel3);
            this.Controls.Add(this.roundedPanel2);
            this.Controls.Add(this.roundedPanel1);
            this.Controls.Add(this.gradientLabel1);
            this.Controls.Add(this.HeaderPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.HeaderPanel.ResumeLayout(false);
            this.HeaderPanel.PerformLayout();
            this.roundedPanel3.ResumeLayout(false);
            this.roundedPanel3.PerformLayout();
            this.roundedPanel1.ResumeLayout(false);
            this.roundedPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.Button button1;
        private UniversalLauncher.CustomToolBox.GradientLabel gradientLabel1;
        private System.Windows.Forms.Label labelServerStatus;
        private System.Windows.Forms.Label label2;
        private UniversalLauncher.CustomToolBox.RoundedPanel roundedPanel1;
        private System.Windows.Forms.Label OnlineLabel;
        private System.Windows.Forms.Label onlinePlayersCount;
        private System.Windows.Forms.Label labelPlayersOnline;
        private System.Windows.Forms.Button RUButton;
        private System.Windows.Forms.Button ENButton;
        private System.Windows.Forms.Button ARButton;
        private UniversalLauncher.CustomToolBox.RoundedPanel roundedPanel2;
        private UniversalLauncher.CustomToolBox.RoundedPanel roundedPanel3;
        private UniversalLauncher.CustomToolBox.GradientButton playButton;
        private UniversalLauncher.CustomToolBox.GradientProgressBar gradientProgressBar1;
        private System.Windows.Forms.Label labelDownload;
        private System.Windows.Forms.Label labelDownloadingFile;
    }
}
