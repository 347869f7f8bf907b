/*
 * Drives the main window, whose menu items and matching buttons start one of three jobs: import
 * one file, import every file under a folder, or delete library tracks whose file no longer
 * exists. Each job runs on the UI thread between RefreshUI(true, ...) and RefreshUI(false, ...)
 * inside try/finally, so the controls come back even when an import throws. Conversions (.cue
 * split, .ape decode, .wav to MP3) report through static progress events into ShowProgress, which
 * updates the label and bar, pumps messages so Cancel can be clicked, and stops further work once
 * _cancel is set. Finished MP3s are added to an iTunes playlist named after their folder.
 */
using System.IO;
using System;
using System.Windows.Forms;
using JcAudio;
using JcControl;
using iTunesCom;
using System.Collections.Generic;

namespace iTunesAssistant
{
    public partial class FormMain : Form
    {
        #region data
        /// <summary>
        /// Set by the Cancel button and by closing the form; read by ShowProgress and
        /// ClearTracksWithoutFile; cleared again by both branches of RefreshUI.
        /// </summary>
        bool _cancel;
        /// <summary>
        /// Created lazily by the iTunes property; each job handler sets it to null so its first
        /// access builds a fresh instance.
        /// </summary>
        iTunes _iTunes = null;
        /// <summary>
        /// Assigned from configMelmeno in FormMain_Load; members that read it, such as LoadString
        /// and the import methods, depend on Load having run first.
        /// </summary>
        Config _config;

        /// <summary>
        /// The first read after a reset creates a new iTunes object and sets Minimized before
        /// returning it; later reads reuse the same object.
        /// </summary>
        public iTunes iTunes
        {
            get
            {
                if (_iTunes == null)
                {
                    _iTunes = new iTunes();
                    _iTunes.Minimized = true;
                }
                return _iTunes;
            }
        }
        #endregion

        #region construction
        public FormMain()
        {
            InitializeComponent();
        }
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The config must be set before the language is chosen and LoadString runs, since
            // LoadString reads _config.Product.
            _config = configMelmeno;
            ed.Config = _config;
            ud.Config = _config;
            JcLang.Current = _config.Language;
            LoadString();

            // Single-instance guard: if another process already created the mutex named
            // "iTunesAssistant", CreateMutex leaves ERROR_ALREADY_EXISTS as the last error, and
            // this copy shows a message and exits.
            Win32.CreateMutex(null, false, "iTunesAssistant");
            if (Win32.GetLastError() == Win32.ERROR_ALREADY_EXISTS)
            {
                MessageBox.Show(string.Format(JcLang.GetString("ProgrameLaunched"), _config.Product));
                Environment.Exit(0);
            }

            // Exits before any trial check or update start when iTunes.Detect reports false.
            if (!iTunes.Detect())
            {
                MessageBox.Show(string.Format(JcLang.GetString("iTunesNotFound"), _config.Product),
                    JcLang.GetString("iTunesNotFoundCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Environment.Exit(0);
            }

            // An expired trial ends the process here; a registered copy hides the Buy Now menu
            // item.
            swMelmeno.ShowForDate();
            if (swMelmeno.IsExpired())
            {
                Environment.Exit(0);
            }
            if (swMelmeno.IsRegistered())
            {
                miBuyNow.Visible = false;
            }

            // Update detection starts only after every exit check above has passed.
            ud.Start();
        }
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Setting the flag makes any progress callback still firing stop its work at the next
            // call.
            _cancel = true;
            // The progress events are static, so the handlers are taken off here.
            JcCueSheet.DecompressProgress -= JcCueSheet_DecompressProgress;
            JcCueSheet.SplitProgress -= JcCueSheet_SplitProgress;
            JcApe.DecompressProgress -= JcApe_DecompressProgress;
            JcMp3.CompressProgress -= JcMp3_CompressProgress;
        }
        #endregion

        #region UI handling
        #region menu
        private void miFileImportFile_Click(object sender, EventArgs e)
        {
            // Dropping the cached instance makes this job's first iTunes access create a new one.
            _iTunes = null;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                bool isFinished = false;
                int count = 0;
                // Disables the job controls, enables Cancel and clears _cancel; the finally call
                // restores them even if ImportFile throws, as it does for an unsupported extension
                // when ignoreUnsupportFile is false.
                RefreshUI(true, isFinished, "Import");
                try
                {
                    isFinished = ImportFile(ofd.FileName, false);
                    if (isFinished) count++;
                }
                finally
                {
                    RefreshUI(false, isFinished, "Import");
                }

                // Reached only when no exception escaped; the summary then reports finished or
                // terminated with a count of 0 or 1.
                ShowImportMessage(isFinished, count);
            }
        }
        private void miFileImportFolder_Click(object sender, EventArgs e)
        {
            _iTunes = null;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                bool isFinished = false;
                int count = 0;
                RefreshUI(true, isFinished, "Import");
                try
                {
                    // Folder-wide progress: before file i of n the bar shows i/n, so the third of
                    // ten files (i = 2) gives 0.2, or 200 on the 0–1000 bar, until that file's own
                    // conversion events replace it.
                    List<string> files = new List<string>();
                    GetFiles(fbd.SelectedPath, files);
                    for (int i = 0; i < files.Count; i++)
                    {
                        JcAudioProgressEventArgs e2 = new JcAudioProgressEventArgs(files[i], (double)i / (double)files.Count);
                        ShowProgress(e2, "ImportProgress");

                        // Files with other extensions are skipped (ignoreUnsupportFile is true)
                        // and return true, so they do not end the loop.
                        isFinished = ImportFile(files[i], true);
                        if (isFinished) count++;

                        // The first file that returns false ends the loop; the return leaves the
                        // handler after the finally block, so ShowImportMessage is not reached on
                        // that path.
                        if (!isFinished) return;
                    }
                }
                finally
                {
                    RefreshUI(false, isFinished, "Import");
                }

                ShowImportMessage(isFinished, count);
            }
        }
        private void miFileClearTracksWithoutFile_Click(object sender, EventArgs e)
        {
            _iTunes = null;
            bool isFinished = false;
            int total = 0;
            int clearCount = 0;
            RefreshUI(true, isFinished, "Clear");
            try
            {
                // The counters are passed by ref so the numbers reached before a cancel still
                // reach the summary.
                isFinished = ClearTracksWithoutFile(ref total, ref clearCount);
            }
            finally
            {
                RefreshUI(false, isFinished, "Clear");
            }

            ShowClearMessage(isFinished, total, clearCount);
        }
        private void miFileQuit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void miAdvancedOptions_Click(object sender, EventArgs e)
        {
            // FormOptions edits _config; only on OK are the language and the UI strings applied
            // again.
            using (FormOptions form = new FormOptions(_config))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    JcLang.Current = _config.Language;
                    LoadString();
                }
            }
        }
        private void miHelpHelp_Click(object sender, EventArgs e)
        {
            // The help file is looked up next to the program as BriefProduct plus ".chm" and
            // opened through Process.Start.
            System.Diagnostics.Process.Start(Path.Combine(JcUtility.GetAppDir(), _config.BriefProduct + ".chm"));
        }
        private void miHelpAbout_Click(object sender, EventArgs e)
        {
            using (JcFormAbout form = new JcFormAbout())
            {
                form.Shareware = swMelmeno;
                form.ShowDialog();
            }

            // Registration can change inside the About dialog, so Buy Now visibility is checked
            // again afterwards.
            if (swMelmeno.IsRegistered())
            {
                miBuyNow.Visible = false;
            }
        }
        private void miBuyNow_Click(object sender, EventArgs e)
        {
            // Registration can change inside the trial dialog, so visibility is checked again
            // after it closes.
            swMelmeno.ShowTrial();
            if (swMelmeno.IsRegistered())
            {
                miBuyNow.Visible = false;
            }
        }
        #endregion

        #region controls
        /// <summary>
        /// Shared MouseEnter handler for the three large buttons; it compares sender to pick the
        /// tip. The resource strings hold the literal characters backslash-r-backslash-n, which
        /// Replace turns into real line breaks.
        /// </summary>
        private void btn_MouseEnter(object sender, EventArgs e)
        {
            if (sender == btnImportFile)
            {
                pnlTip.Text = JcLang.GetString("FormMainButtonImportFile").Replace("\\r\\n", Environment.NewLine);
            }
            else if (sender == btnImportFolder)
            {
                pnlTip.Text = JcLang.GetString("FormMainButtonImportFolder").Replace("\\r\\n", Environment.NewLine);
            }
            else if (sender == btnClearTracksWithoutFile)
            {
                pnlTip.Text = JcLang.GetString("FormMainButtonClearTracksWithoutFile").Replace("\\r\\n", Environment.NewLine);
            }
        }
        private void btnImportFile_Click(object sender, EventArgs e)
        {
            // Each button forwards to its menu item, so every job has a single handler.
            miFileImportFile.PerformClick();
        }
        private void btnImportFolder_Click(object sender, EventArgs e)
        {
            miFileImportFolder.PerformClick();
        }
        private void btnClearTracksWithoutFile_Click(object sender, EventArgs e)
        {
            miFileClearTracksWithoutFile.PerformClick();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the running job stops at its next ShowProgress call or _cancel
            // check.
            _cancel = true;
        }
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
        }
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            
        }
        #endregion

        /// <summary>
        /// Applies the current JcLang language to the title, menus, Cancel tooltip, both dialogs
        /// and the tip panel; called from Load and after Options is confirmed.
        /// </summary>
        void LoadString()
        {
            Text = _config.Product;
            miFile.Text = JcLang.GetString("FormMainMenuItemFile");
            miFileImportFile.Text = JcLang.GetString("FormMainMenuItemFileImportFile");
            miFileImportFolder.Text = JcLang.GetString("FormMainMenuItemFileImportFolder");
            miFileClearTracksWithoutFile.Text = JcLang.GetString("FormMainMenuItemFileClearTracksWithoutFile");
            miFileQuit.Text = JcLang.GetString("FormMainMenuItemFileQuit");
            miAdvanced.Text = JcLang.GetString("FormMainMenuItemAdvanced");
            miAdvancedOptions.Text = JcLang.GetString("FormMainMenuItemAdvancedOptions");
            miHelp.Text = JcLang.GetString("FormMainMenuItemHelp");
            miHelpHelp.Text = JcLang.GetString("FormMainMenuItemHelpHelp");
            miHelpAbout.Text = JcLang.GetString("FormMainMenuItemHelpAbout");
            miBuyNow.Text = JcLang.GetString("FormMainMenuItemBuyNow");

            tt.SetToolTip(btnCancel, JcLang.GetString("FormMainButtonCancel"));
            ofd.Filter = JcLang.GetString("FormMainOpenFileDialogFilter");
            ofd.Title = JcLang.GetString("FormMainOpenFileDialogTitle");
            fbd.Description = JcLang.GetString("FormMainFolderBrowserDialogTitle");

            pnlTip.Text = JcLang.GetString("FormMainButtonImportFile").Replace("\\r\\n", Environment.NewLine);
        }
        /// <summary>
        /// The playlist name is the parent folder's name: "D:\Rips\Album\01.mp3" gives "Album". The
        /// lookup result is cast with as, so a missing playlist or one that is not a UserPlaylist
        /// yields null and a new playlist of that name is created. Any non-MP3 path throws.
        /// </summary>
        void ImportToItunes(string path)
        {
            if (path.EndsWith(".mp3", StringComparison.CurrentCultureIgnoreCase))
            {
                string playlistName = Path.GetFileName(Path.GetDirectoryName(path));
                UserPlaylist p = iTunes.Playlists.ItemByName(playlistName) as UserPlaylist;
                if (p == null)
                {
                    p = iTunes.CreatePlaylist(playlistName);
                }

                p.AddFile(path);
            }
            else
            {
                throw new Exception("The file format is not supported!");
            }
        }
        #region process
        /// <summary>
        /// The four progress handlers differ only in the resource key they pass to ShowProgress.
        /// </summary>
        private void JcCueSheet_DecompressProgress(object sender, JcAudioProgressEventArgs e)
        {
            ShowProgress(e, "DecompressProgress");
        }
        private void JcCueSheet_SplitProgress(object sender, JcAudioProgressEventArgs e)
        {
            ShowProgress(e, "SplitProgress");
        }
        private void JcApe_DecompressProgress(object sender, JcAudioProgressEventArgs e)
        {
            ShowProgress(e, "DecompressProgress");
        }
        private void JcMp3_CompressProgress(object sender, JcAudioProgressEventArgs e)
        {
            ShowProgress(e, "CompressProgress");
        }
        /// <summary>
        /// Runs on the UI thread from inside the conversion calls. When cancelled it sets
        /// e.Continue to false and touches no UI. Otherwise it formats the label with the file name
        /// and sets the bar to Percent times Maximum, so 0.25 gives 250 of 1000; Refresh and
        /// DoEvents repaint and handle queued input, which is how a Cancel click is seen mid-job.
        /// </summary>
        void ShowProgress(JcAudioProgressEventArgs e, string op)
        {
            if (_cancel)
            {
                e.Continue = false;
                return;
            }

            lblInfo.Text = string.Format(JcLang.GetString(op), Path.GetFileName(e.File));
            pb.Value = (int)(e.Percent * pb.Maximum);

            pb.Refresh();
            Application.DoEvents();
        }
        #endregion
        #region task
        /// <summary>
        /// Chooses the conversion by extension, ignoring case; MP3 files and skipped files return
        /// true.
        /// </summary>
        private bool ImportFile(string path, bool ignoreUnsupportFile)
        {
            bool result = true;
            if (path.EndsWith(".cue", StringComparison.CurrentCultureIgnoreCase))
            {
                result = ImportCue(path);
            }
            else if (path.EndsWith(".ape", StringComparison.CurrentCultureIgnoreCase))
            {
                result = ImportApe(path);
            }
            else if (path.EndsWith(".wav", StringComparison.CurrentCultureIgnoreCase))
            {
                result = ImportWav(path);
            }
            else if (path.EndsWith(".mp3", StringComparison.CurrentCultureIgnoreCase))
            {
                result = ImportMp3(path);
            }
            else if (!ignoreUnsupportFile)
            {
                throw new Exception("The file format is not supported!");
            }

            return result;
        }
        /// <summary>
        /// Decompresses the cue sheet, splits it into track files, compresses each to MP3 at the
        /// configured bit rate and imports it. The first failed compression returns false, with
        /// earlier tracks already added. Removing each handler before adding it keeps a single
        /// subscription across repeated imports.
        /// </summary>
        private bool ImportCue(string path)
        {
            JcCueSheet.DecompressProgress -= JcCueSheet_DecompressProgress;
            JcCueSheet.DecompressProgress += JcCueSheet_DecompressProgress;
            if (JcCueSheet.Decompress(path, true))
            {
                JcCueSheet.SplitProgress -= JcCueSheet_SplitProgress;
                JcCueSheet.SplitProgress += JcCueSheet_SplitProgress;
                string[] splitedFiles = JcCueSheet.Split(path, true);
                if (splitedFiles != null)
                {
                    foreach (string file in splitedFiles)
                    {
                        JcMp3.CompressProgress -= JcMp3_CompressProgress;
                        JcMp3.CompressProgress += JcMp3_CompressProgress;
                        string mp3File = JcMp3.Compress(file, _config.BitRate, false);
                        if (mp3File != null)
                        {
                            ImportToItunes(mp3File);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// APE to WAV to MP3 to iTunes; a null result at either conversion returns false.
        /// </summary>
        private bool ImportApe(string path)
        {
            JcApe.DecompressProgress -= JcApe_DecompressProgress;
            JcApe.DecompressProgress += JcApe_DecompressProgress;
            string wavFile = JcApe.Decompress(path, true);
            if (wavFile != null)
            {
                JcMp3.CompressProgress -= JcMp3_CompressProgress;
                JcMp3.CompressProgress += JcMp3_CompressProgress;
                string mp3File = JcMp3.Compress(wavFile, _config.BitRate, false);
                if (mp3File != null)
                {
                    ImportToItunes(mp3File);
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }
        private bool ImportWav(string path)
        {
            JcMp3.CompressProgress -= JcMp3_CompressProgress;
            JcMp3.CompressProgress += JcMp3_CompressProgress;
            string mp3File = JcMp3.Compress(path, _config.BitRate, true);
            if (mp3File != null)
            {
                ImportToItunes(mp3File);
                return true;
            }

            return false;
        }
        /// <summary>
        /// MP3 files need no conversion, so this returns true unless ImportToItunes throws.
        /// </summary>
        private bool ImportMp3(string path)
        {
            ImportToItunes(path);
            return true;
        }
        /// <summary>
        /// Depth-first walk that appends the files of path, then recurses into each subdirectory,
        /// all into one list. Exceptions from Directory.GetFiles or GetDirectories reach the
        /// caller, whose finally still restores the UI.
        /// </summary>
        private void GetFiles(string path, List<string> files)
        {
            string[] pathFiles = Directory.GetFiles(path);
            foreach (string pathFile in pathFiles)
            {
                files.Add(pathFile);
            }

            string[] subDirs = Directory.GetDirectories(path);
            foreach (string dir in subDirs)
            {
                GetFiles(dir, files);
            }
        }
        #endregion
        #region UI
        /// <summary>
        /// Both branches clear _cancel, so an old cancel cannot stop a new job. The label keys are
        /// built from op: "Import" gives PrepareImport, ImportFinished or ImportTerminated.
        /// </summary>
        private void RefreshUI(bool importing, bool isFinished, string op)
        {
            if (importing)
            {
                _cancel = false;
                pb.Visible = true;
                miFileImportFile.Enabled = false;
                miFileImportFolder.Enabled = false;
                miFileClearTracksWithoutFile.Enabled = false;
                btnImportFile.Enabled = false;
                btnImportFolder.Enabled = false;
                btnClearTracksWithoutFile.Enabled = false;
                btnCancel.Enabled = true;
                lblInfo.Text = JcLang.GetString("Prepare" + op);
            }
            else
            {
                _cancel = false;
                pb.Visible = false;
                miFileImportFile.Enabled = true;
                miFileImportFolder.Enabled = true;
                miFileClearTracksWithoutFile.Enabled = true;
                btnImportFile.Enabled = true;
                btnImportFolder.Enabled = true;
                btnClearTracksWithoutFile.Enabled = true;
                btnCancel.Enabled = false;
                lblInfo.Text = isFinished ? JcLang.GetString(op + "Finished") : JcLang.GetString(op + "Terminated");
            }

            // Pumps messages so the disabled controls and new label paint before the long
            // synchronous work begins.
            Application.DoEvents();
        }
        /// <summary>
        /// Walks the library by index, reading Tracks.Count again on each pass because deletions
        /// shrink it. Only tracks that cast to FileOrCdTrack get progress, a cancel check and a
        /// file check; total goes up on every pass. Returns false when cancelled.
        /// </summary>
        private bool ClearTracksWithoutFile(ref int total, ref int clearCount)
        {
            for (int i = 0; i < iTunes.Tracks.Count; i++)
            {
                total++;
                FileOrCdTrack track = iTunes.Tracks[i] as FileOrCdTrack;
                if (track != null)
                {
                    JcAudioProgressEventArgs e2 = new JcAudioProgressEventArgs(track.Location, (double)i / (double)iTunes.Tracks.Count);
                    ShowProgress(e2, "CheckProgress");

                    // ShowProgress returns early on cancel without ending the loop, so this check
                    // is what ends the walk.
                    if (_cancel)
                    {
                        return false;
                    }
                    if ( !File.Exists(track.Location) )
                    {
                        track.Delete();
                        clearCount++;
                        // The next entry has moved down into index i, so it is checked next.
                        i--;
                    }
                }
            }

            return true;
        }
        #endregion
        /// <summary>
        /// Shown only when the option is on; the title is the finished/terminated line, and the
        /// body adds the ImportResult format filled with count as {0}.
        /// </summary>
        private void ShowImportMessage(bool isFinished, int count)
        {
            if (_config.ShowOperationFinishedMessageBox)
            {
                string msg;
                msg = isFinished ? JcLang.GetString("ImportFinished") : JcLang.GetString("ImportTerminated");
                string title = msg;
                msg += Environment.NewLine;
                msg += string.Format(JcLang.GetString("ImportResult"), count) + Environment.NewLine;

                MessageBox.Show(msg, title);
            }
        }
        /// <summary>
        /// Same layout as ShowImportMessage, with total as {0} and clearCount as {1} in
        /// ClearResult.
        /// </summary>
        private void ShowClearMessage(bool isFinished, int total, int clearCount)
        {
            if (_config.ShowOperationFinishedMessageBox)
            {
                string msg;
                msg = isFinished ? JcLang.GetString("ClearFinished") : JcLang.GetString("ClearTerminated");
                string title = msg;
                msg += Environment.NewLine;
                msg += string.Format(JcLang.GetString("ClearResult"), total, clearCount) + Environment.NewLine;

                MessageBox.Show(msg, title);
            }
        }
        #endregion
    }
}
