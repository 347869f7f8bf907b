namespace iTunesAssistant
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.btnCancel = new JcControl.JcButton();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.pnlTop = new JcControl.JcPanel();
            this.pnlTip = new JcControl.JcPanel();
            this.btnClearTracksWithoutFile = new JcControl.JcButton();
            this.btnImportFolder = new JcControl.JcButton();
            this.btnImportFile = new JcControl.JcButton();
            this.pnlHint = new JcControl.JcPanel();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pb = new JcControl.JcProgressBar();
            this.ms = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileImportFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileImportFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.miFile1 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileClearTracksWithoutFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miFile2 = new System.Windows.Forms.ToolStripSeparator();
            this.miFileQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.miAdvanced = new System.Windows.Forms.ToolStripMenuItem();
            this.miAdvancedOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelpHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.miHelp1 = new System.Windows.Forms.ToolStripSeparator();
            this.miHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.miBuyNow = new System.Windows.Forms.ToolStripMenuItem();
            this.ed = new JcControl.JcExceptionDialog(this.components);
            this.ud = new JcControl.JcUpdateDetector(this.components);
            this.configMelmeno = new iTunesAssistant.Config(this.components);
            this.swMelmeno = new JcControl.JcShareware(this.components);
            this.configCucu = new iTunesAssistant.Config(this.components);
            this.swCucu = new JcControl.CucuShareware(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlHint.SuspendLayout();
            this.ms.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Checked = false;
            this.btnCancel.CheckedImage = null;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCancel.DisableImage = null;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.HoverImage = null;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(340, 153);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(37, 37);
            this.btnCancel.TabIndex = 15;
            this.tt.SetToolTip(this.btnCancel, "Cancel");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ofd
            // 
            this.ofd.Filter = "All files(*.cue;*.ape;*.wav;*.mp3)|*.cue;*.ape;*.wav;*.mp3|Cue sheet(*.cue)|*.cue|APE(*.ape)|*.ape|Wave(*.wav)|*.wav|MP3(*.mp3)|*.mp3";
            this.ofd.Title = "Please select files to import";
            // 
            // bw
            // 
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // fbd
            // 
            this.fbd.Description = "Please select a folder to import";
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(215)))), ((int)(((byte)(231)))));
            this.pnlTop.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(203)))), ((int)(((byte)(198)))));
            this.pnlTop.ColorStyle = JcControl.ColorStyle.Gradient;
            this.pnlTop.Controls.Add(this.pnlTip);
            this.pnlTop.Controls.Add(this.btnCancel);
            this.pnlTop.Controls.Add(this.btnClearTracksWithoutFile);
            this.pnlTop.Controls.Add(this.btnImportFolder);
            this.pnlTop.Controls.Add(this.btnImportFile);
            this.pnlTop.Controls.Add(this.pnlHint);
            this.pnlTop.Controls.Add(this.ms);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.pnlTop.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTop.Image = null;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(389, 269);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.Text = null;
            // 
            // pnlTip
            // 
            this.pnlTip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTip.BackColor = System.Drawing.Color.Transparent;
            this.pnlTip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTip.BackgroundImage")));
            this.pnlTip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTip.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(203)))), ((int)(((byte)(198)))));
            this.pnlTip.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.pnlTip.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pnlTip.Image = null;
            this.pnlTip.Location = new System.Drawing.Point(79, 41);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Padding = new System.Windows.Forms.Padding(10);
            this.pnlTip.Size = new System.Drawing.Size(241, 145);
            this.pnlTip.TabIndex = 16;
            this.pnlTip.Text = null;
            this.pnlTip.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // btnClearTracksWithoutFile
            // 
            this.btnClearTracksWithoutFile.BackColor = System.Drawing.Color.Transparent;
            this.btnClearTracksWithoutFile.Checked = false;
            this.btnClearTracksWithoutFile.CheckedImage = null;
            this.btnClearTracksWithoutFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClearTracksWithoutFile.DisableImage = null;
            this.btnClearTracksWithoutFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearTracksWithoutFile.HoverImage = null;
            this.btnClearTracksWithoutFile.Image = ((System.Drawing.Image)(resources.GetObject("btnClearTracksWithoutFile.Image")));
            this.btnClearTracksWithoutFile.Location = new System.Drawing.Point(12, 142);
            this.btnClearTracksWithoutFile.Name = "btnClearTracksWithoutFile";
            this.btnClearTracksWithoutFile.Size = new System.Drawing.Size(48, 48);
            this.btnClearTracksWithoutFile.TabIndex = 14;
            this.btnClearTracksWithoutFile.Click += new System.EventHandler(this.btnClearTracksWithoutFile_Click);
            this.btnClearTracksWithoutFile.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            // 
            // btnImportFolder
            // 
            this.btnImportFolder.BackColor = System.Drawing.Color.Transparent;
            this.btnImportFolder.Checked = false;
            this.btnImportFolder.CheckedImage = null;
            this.btnImportFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportFolder.DisableImage = null;
            this.btnImportFolder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportFolder.HoverImage = null;
            this.btnImportFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnImportFolder.Image")));
            this.btnImportFolder.Location = new System.Drawing.Point(12, 88);
            this.btnImportFolder.Name = "btnImportFolder";
            this.btnImportFolder.Size = new System.Drawing.Size(48, 48);
            this.btnImportFolder.TabIndex = 13;
            this.btnImportFolder.Click += new System.EventHandler(this.btnImportFolder_Click);
            this.btnImportFolder.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            // 
            // btnImportFile
            // 
            this.btnImportFile.BackColor = System.Drawing.Color.Transparent;
            this.btnImportFile.Checked = false;
            this.btnImportFile.CheckedImage = null;
            this.btnImportFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportFile.DisableImage = null;
            this.btnImportFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportFile.HoverImage = null;
            this.btnImportFile.Image = ((System.Drawing.Image)(resources.GetObject("btnImportFile.Image")));
            this.btnImportFile.Location = new System.Drawing.Point(12, 34);
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new System.Drawing.Size(48, 48);
            this.btnImportFile.TabIndex = 12;
            this.btnImportFile.Click += new System.EventHandler(this.btnImportFile_Click);
            this.btnImportFile.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            // 
            // pnlHint
            // 
            this.pnlHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHint.BackColor = System.Drawing.Color.Transparent;
            this.pnlHint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHint.BackgroundImage")));
            this.pnlHint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHint.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(251)))), ((int)(((byte)(231)))));
            this.pnlHint.ColorStyle = JcControl.ColorStyle.Gradient;
            this.pnlHint.Controls.Add(this.lblInfo);
            this.pnlHint.Controls.Add(this.pb);
            this.pnlHint.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(219)))), ((int)(((byte)(189)))));
            this.pnlHint.Image = null;
            this.pnlHint.Location = new System.Drawing.Point(12, 206);
            this.pnlHint.Name = "pnlHint";
            this.pnlHint.RoundedCorner = true;
            this.pnlHint.Size = new System.Drawing.Size(365, 47);
            this.pnlHint.TabIndex = 11;
            this.pnlHint.Text = null;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.Location = new System.Drawing.Point(29, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 13);
            this.lblInfo.TabIndex = 3;
            // 
            // pb
            // 
            this.pb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb.BackColor = System.Drawing.Color.Transparent;
            this.pb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb.GradientColor1 = System.Drawing.Color.DodgerBlue;
            this.pb.GradientColor2 = System.Drawing.Color.DimGray;
            this.pb.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pb.Location = new System.Drawing.Point(31, 28);
            this.pb.Maximum = 1000;
            this.pb.Minimum = 0;
            this.pb.Name = "pb";
            this.pb.ShowPercent = false;
            this.pb.Size = new System.Drawing.Size(306, 10);
            this.pb.TabIndex = 2;
            this.pb.Value = 0;
            this.pb.Visible = false;
            // 
            // ms
            // 
            this.ms.BackColor = System.Drawing.Color.Transparent;
            this.ms.Dock = System.Windows.Forms.DockStyle.None;
            this.ms.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miAdvanced,
            this.miHelp,
            this.miBuyNow});
            this.ms.Location = new System.Drawing.Point(0, 0);
            this.ms.Name = "ms";
            this.ms.Size = new System.Drawing.Size(228, 24);
            this.ms.TabIndex = 10;
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFileImportFile,
            this.miFileImportFolder,
            this.miFile1,
            this.miFileClearTracksWithoutFile,
            this.miFile2,
            this.miFileQuit});
            this.miFile.Name = "miFile";
            this.miFile.Size = new System.Drawing.Size(36, 20);
            this.miFile.Text = "&File";
            // 
            // miFileImportFile
            // 
            this.miFileImportFile.Name = "miFileImportFile";
            this.miFileImportFile.Size = new System.Drawing.Size(207, 22);
            this.miFileImportFile.Text = "&Import File";
            this.miFileImportFile.Click += new System.EventHandler(this.miFileImportFile_Click);
            // 
            // miFileImportFolder
            // 
            this.miFileImportFolder.Name = "miFileImportFolder";
            this.miFileImportFolder.Size = new System.Drawing.Size(207, 22);
            this.miFileImportFolder.Text = "Import &Folder";
            this.miFileImportFolder.Click += new System.EventHandler(this.miFileImportFolder_Click);
            // 
            // miFile1
            // 
            this.miFile1.Name = "miFile1";
            this.miFile1.Size = new System.Drawing.Size(204, 6);
            // 
            // miFileClearTracksWithoutFile
            // 
            this.miFileClearTracksWithoutFile.Name = "miFileClearTracksWithoutFile";
            this.miFileClearTracksWithoutFile.Size = new System.Drawing.Size(207, 22);
            this.miFileClearTracksWithoutFile.Text = "&Clear Tracks without File";
            this.miFileClearTracksWithoutFile.Click += new System.EventHandler(this.miFileClearTracksWithoutFile_Click);
            // 
            // miFile2
            // 
            this.miFile2.Name = "miFile2";
            this.miFile2.Size = new System.Drawing.Size(204, 6);
            // 
            // miFileQuit
            // 
            this.miFileQuit.Name = "miFileQuit";
            this.miFileQuit.Size = new System.Drawing.Size(207, 22);
            this.miFileQuit.Text = "&Quit";
            this.miFileQuit.Click += new System.EventHandler(this.miFileQuit_Click);
            // 
            // miAdvanced
            // 
            this.miAdvanced.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAdvancedOptions});
            this.miAdvanced.Name = "miAdvanced";
            this.miAdvanced.Size = new System.Drawing.Size(73, 20);
            this.miAdvanced.Text = "&Advanced";
            // 
            // miAdvancedOptions
            // 
            this.miAdvancedOptions.Name = "miAdvancedOptions";
            this.miAdvancedOptions.Size = new System.Drawing.Size(128, 22);
            this.miAdvancedOptions.Text = "&Options...";
            this.miAdvancedOptions.Click += new System.EventHandler(this.miAdvancedOptions_Click);
            // 
            // miHelp
            // 
            this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHelpHelp,
            this.miHelp1,
            this.miHelpAbout});
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(43, 20);
            this.miHelp.Text = "&Help";
            // 
            // miHelpHelp
            // 
            this.miHelpHelp.Name = "miHelpHelp";
            this.miHelpHelp.Size = new System.Drawing.Size(120, 22);
            this.miHelpHelp.Text = "&Help";
            this.miHelpHelp.Click += new System.EventHandler(this.miHelpHelp_Click);
            // 
            // miHelp1
            // 
            this.miHelp1.Name = "miHelp1";
            this.miHelp1.Size = new System.Drawing.Size(117, 6);
            // 
            // miHelpAbout
            // 
            this.miHelpAbout.Name = "miHelpAbout";
            this.miHelpAbout.Size = new System.Drawing.Size(120, 22);
            this.miHelpAbout.Text = "About...";
            this.miHelpAbout.Click += new System.EventHandler(this.miHelpAbout_Click);
            // 
            // miBuyNow
            // 
            this.miBuyNow.Name = "miBuyNow";
            this.miBuyNow.Size = new System.Drawing.Size(68, 20);
            this.miBuyNow.Text = "&Buy Now";
            this.miBuyNow.Click += new System.EventHandler(this.miBuyNow_Click);
            // 
            // ed
            // 
            this.ed.Config = this.configMelmeno;
            this.ed.DeviceInfo = null;
            this.ed.Shareware = null;
            // 
            // ud
            // 
            this.ud.Config = this.configMelmeno;
            this.ud.Url = "http://www.dalsafen.example/JcCheckVersion.php";
            // 
            // configMelmeno
            // 
            this.configMelmeno.BriefCompany = "Dalsafen";
            this.configMelmeno.BriefProduct = "iTunesAssistant";
            this.configMelmeno.Company = "dalsafen.inc";
            this.configMelmeno.Email = "support@dalsafen.example";
            this.configMelmeno.Product = "Dalsafen iTunes Assistant";
            // 
            // swMelmeno
            // 
            this.swMelmeno.CodeType = 0;
            this.swMelmeno.Config = this.configMelmeno;
            this.swMelmeno.ProductId = "YOUR-PRODUCT-ID";
            this.swMelmeno.RegNowItem = "YOUR-REGNOW-ITEM";
            this.swMelmeno.Seed = 967;
            this.swMelmeno.TrialDays = 15;
            this.swMelmeno.UpdateUrl = "";
            this.swMelmeno.WarningDays = 15;
            // 
            // configCucu
            // 
            this.configCucu.BriefCompany = "Welvarel";
            this.configCucu.BriefProduct = "iTunesAssistant";
            this.configCucu.Company = "Welvarel, Inc.";
            this.configCucu.Email = "support@welvarel.example";
            this.configCucu.Product = "Welvarel iTunes Assistant";
            // 
            // swCucu
            // 
            this.swCucu.Config = this.configCucu;
            this.swCucu.CucuProductId = "YOUR-PRODUCT-CODE";
            this.swCucu.ProductId = "YOUR-PRODUCT-ID";
            this.swCucu.ProgrameType = 6;
            this.swCucu.RegNowItem = "YOUR-REGNOW-ITEM";
            this.swCucu.SwregId = "YOUR-SWREG-ID";
            this.swCucu.TrialDays = 7;
            this.swCucu.UpdateUrl = null;
            this.swCucu.WarningDays = 7;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 269);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dalsafen iTunes Manager";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlHint.ResumeLayout(false);
            this.pnlHint.PerformLayout();
            this.ms.ResumeLayout(false);
            this.ms.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private JcControl.JcPanel pnlTop;
        private iTunesAssistant.Config configMelmeno;
        private System.Windows.Forms.MenuStrip ms;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripSeparator miFile1;
        private System.Windows.Forms.ToolStripSeparator miFile2;
        private System.Windows.Forms.ToolStripMenuItem miFileQuit;
        private System.Windows.Forms.ToolStripMenuItem miAdvanced;
        private System.Windows.Forms.ToolStripMenuItem miAdvancedOptions;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem miHelpHelp;
        private System.Windows.Forms.ToolStripSeparator miHelp1;
        private System.Windows.Forms.ToolStripMenuItem miHelpAbout;
        private JcControl.JcPanel pnlHint;
        private JcControl.JcButton btnImportFile;
        private JcControl.JcProgressBar pb;
        private System.Windows.Forms.Label lblInfo;
        private JcControl.JcExceptionDialog ed;
        private JcControl.JcShareware swMelmeno;
        private System.Windows.Forms.ToolStripMenuItem miBuyNow;
        private System.Windows.Forms.ToolTip tt;
        private JcControl.JcUpdateDetector ud;
        private System.Windows.Forms.ToolStripMenuItem miFileImportFile;
        private System.Windows.Forms.ToolStripMenuItem miFileImportFolder;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.ToolStripMenuItem miFileClearTracksWithoutFile;
        private JcControl.JcButton btnClearTracksWithoutFile;
        private JcControl.JcButton btnImportFolder;
        private System.ComponentModel.BackgroundWorker bw;
        private JcControl.JcButton btnCancel;
        private System.Windows.Forms.FolderBrowserDialog fbd;
        private JcControl.JcPanel pnlTip;
        private iTunesAssistant.Config configCucu;
        private JcControl.CucuShareware swCucu;
    }
}
