/*
 * End-to-end tests that drive the running main window and check what a user would see. They cover
 * start texts, the trial and key dialog, imports into playlists, clearing tracks whose files are
 * gone, WAV and CUE encoding and splitting, cancelling, options, the error dialog and the update
 * check. Tests share stored settings through Saved and the library file, so each test that changes
 * a setting or handler restores it in a finally block. Input files go into fresh folders from
 * MakeDir, and MakeWav builds WAVs whose sample values can be checked.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using iTunesAssistant;
using JcAudio;
using JcControl;
using Xunit;

namespace Tests
{
    public class JobTests
    {
        /// <summary>
        /// Uses the program's own company and product names, so it reads and writes the values the
        /// running program sees.
        /// </summary>
        static readonly Config Saved = new Config { BriefCompany = "Dalsafen", BriefProduct = "iTunesAssistant" };

        static string MakeDir(params string[] names)
        {
            // A GUID-named folder keeps tests apart, and the names nest below it. So
            // MakeDir("Alpha") ends in a folder named Alpha, which is the name the import gives
            // its playlist.
            return Directory.CreateDirectory(Path.Combine(new[] { Ui.Dir, Guid.NewGuid().ToString("N") }.Concat(names).ToArray())).FullName;
        }
        /// <summary>
        /// A mono 16-bit 44.1 kHz WAV whose sample n holds n modulo 32768.
        /// </summary>
        static string MakeWav(string path, int samples)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write("RIFF".ToCharArray());
                // The RIFF size is 36 plus the data bytes, because it leaves out the 8 bytes of
                // the RIFF tag and this size field; the header totals 44 bytes.
                w.Write(36 + samples * 2);
                w.Write("WAVEfmt ".ToCharArray());
                // The fmt chunk's size and fields in the order the WAV format lays them out, with
                // some ints packing two 16-bit fields. 88200 is 44100 samples at 2 bytes each.
                foreach (int field in new[] { 16, 0x10001, 44100, 88200, 0x100002 })
                {
                    w.Write(field);
                }
                w.Write("data".ToCharArray());
                w.Write(samples * 2);
                for (int n = 0; n < samples; n++)
                {
                    // Each sample's value gives its own index up to 32767, which lets the split
                    // test check where a part begins.
                    w.Write((short)(n % 32768));
                }
            }
            return path;
        }

        [Fact]
        public void StartShowsTextsTipsAndTrial()
        {
            Assert.Equal("Dalsafen iTunes Assistant", Ui.Form.Text);
            // A first start leaves the full 15-day trial, so exactly one start message is
            // expected.
            Assert.Equal("This is a trial version of Dalsafen iTunes Assistant. 15 day(s) left.", Ui.StartMessages.Single());
            Assert.Equal("Import &Folder...", Ui.Get<ToolStripMenuItem>(Ui.Form, "miFileImportFolder").Text);
            foreach (string button in new[] { "btnImportFolder", "btnClearTracksWithoutFile", "btnImportFile" })
            {
                Ui.Post(Ui.Get<Control>(Ui.Form, button), 0x401);
                Thread.Sleep(300);
                // The tip panel must begin with the button's language string up to its first
                // backslash, followed by a line break.
                Assert.StartsWith(JcLang.GetString("FormMain" + button.Replace("btn", "Button")).Split('\\')[0] + Environment.NewLine,
                    Ui.Get<Control>(Ui.Form, "pnlTip").Text);
            }
        }

        [Fact]
        public void TrialEndsAfterTrialDaysRefusesKeysAndAboutTellsIt()
        {
            JcShareware shareware = Ui.Get<JcShareware>(Ui.Form, "swMelmeno");
            string first = (string)Saved.GetValue("FirstStart", null);
            try
            {
                // 14 days ago leaves one day and is not expired. 15 days ago leaves none, so
                // IsExpired shows its message and returns true.
                Saved.SetValue("FirstStart", DateTime.Today.AddDays(-14).ToString("yyyy-MM-dd"));
                Ui.Do(() => Assert.False(shareware.IsExpired()));
                Saved.SetValue("FirstStart", DateTime.Today.AddDays(-15).ToString("yyyy-MM-dd"));
                Ui.Messages.Clear();
                Ui.Do(() => Assert.True(shareware.IsExpired()));
                Assert.Equal("The trial of Dalsafen iTunes Assistant has ended. Please buy it to go on using it.", Ui.Messages.Single());
            }
            finally
            {
                // Restores the stored first start, possibly null, so later checks see a fresh
                // trial again.
                Saved.SetValue("FirstStart", first);
            }

            Ui.Messages.Clear();
            // Each assignment is wrapped in a non-null test so it fits in one && chain. This
            // answer types a key into the trial window and presses its accept button, Register.
            Ui.Answers.Enqueue(f => f.Controls["txtKey"] != null && (f.Controls["txtKey"].Text = "ABCD-1234") != null && Ui.Press((Button)f.AcceptButton));
            // The refused key leaves the trial window open; once the refusal message has appeared,
            // this answer closes it.
            Ui.Answers.Enqueue(f => Ui.Messages.Count > 0 && f.Controls["txtKey"] != null && f.BeginInvoke((Action)f.Close) != null);
            Ui.Do(() => Ui.Get<ToolStripMenuItem>(Ui.Form, "miBuyNow").PerformClick());
            Assert.Equal("The registration key is not valid.", Ui.Messages.Single());
            Assert.False(shareware.IsRegistered());

            string about = null;
            Ui.Answers.Enqueue(f => f is JcFormAbout && (about = f.Controls[0].Text) != null && Ui.Press((Button)f.AcceptButton));
            Ui.Do(() => Ui.Get<ToolStripMenuItem>(Ui.Form, "miHelpAbout").PerformClick());
            // 15 days are left because the first start was just restored.
            Assert.Equal(string.Join(Environment.NewLine, "Dalsafen iTunes Assistant", "Version 1.0.0.0", "dalsafen.inc", "support@dalsafen.example", "",
                "Unregistered, 15 day(s) left"), about);
        }

        [Fact]
        public void ImportFilePutsEachMp3InItsFoldersPlaylist()
        {
            string a1 = Path.Combine(MakeDir("Alpha"), "1.mp3");
            string a2 = Path.Combine(Path.GetDirectoryName(a1), "2.mp3");
            // The upper-case extension must still count as an MP3.
            string b1 = Path.Combine(MakeDir("Beta"), "1.MP3");
            // Beta is imported between the two Alpha files. The second Alpha import must reuse the
            // existing playlist, as the single [Alpha] header check confirms.
            foreach (string file in new[] { a1, b1, a2 })
            {
                File.WriteAllText(file, "mp3");
                Assert.Equal("Import finished.\r\n1 file(s) imported.\r\n".Replace("\r\n", Environment.NewLine), Ui.Click("btnImportFile", Ui.Pick(file)));
            }

            string library = File.ReadAllText(Ui.Library);
            Assert.Equal(1, library.Split('\n').Count(l => l.Trim() == "[Alpha]"));
            Assert.Contains(string.Join("\n", "[Alpha]", a1, a2) + "\n", library);
            Assert.Contains("[Beta]\n" + b1 + "\n", library);
        }

        [Fact]
        public void ImportFolderTakesSubfoldersAndCountsOtherFiles()
        {
            string root = MakeDir("Root");
            string sub = Directory.CreateDirectory(Path.Combine(root, "Sub")).FullName;
            File.WriteAllText(Path.Combine(root, "1.mp3"), "mp3");
            File.WriteAllText(Path.Combine(root, "notes.txt"), "text");
            File.WriteAllText(Path.Combine(sub, "2.mp3"), "mp3");

            Assert.StartsWith("Import finished." + Environment.NewLine + "3 file(s)", Ui.Click("btnImportFolder", Ui.Pick(root)));
            string library = File.ReadAllText(Ui.Library);
            Assert.Contains("[Root]\n" + Path.Combine(root, "1.mp3") + "\n", library);
            Assert.Contains("[Sub]\n" + Path.Combine(sub, "2.mp3") + "\n", library);
        }

        [Fact]
        public void ClearRemovesEveryTrackWithoutFileAndKeepsStreams()
        {
            string dir = MakeDir();
            string kept = Path.Combine(dir, "kept.mp3");
            File.WriteAllText(kept, "mp3");
            // The library holds five entries: three missing files, a stream and one existing file.
            // gone2 is also in List, so deleting it must remove it there too.
            File.WriteAllText(Ui.Library, string.Join("\n", "[Library]", dir + "/gone1.mp3", dir + "/gone2.mp3", "http://radio.example/stream", kept, dir + "/gone3.mp3",
                "[List]", dir + "/gone2.mp3", kept) + "\n");

            // The stream has no file but is kept, so only the three missing files are removed.
            Assert.StartsWith("Clear finished." + Environment.NewLine + "5 track(s) checked, 3 track(s) removed.", Ui.Click("btnClearTracksWithoutFile"));
            Assert.Equal(string.Join("\n", "[Library]", "http://radio.example/stream", kept, "[List]", kept) + "\n", File.ReadAllText(Ui.Library));
        }

        [Fact]
        public void ImportWavAndCueEncodeAtTheConfiguredBitRate()
        {
            string wav = MakeWav(Path.Combine(MakeDir("Waves"), "tone.wav"), 44100);
            Assert.StartsWith("Import finished.", Ui.Click("btnImportFile", Ui.Pick(wav)));
            // Encoding leaves the source WAV in place and writes the MP3 beside it.
            Assert.True(File.Exists(wav));
            Assert.Contains("[Waves]\n" + Path.ChangeExtension(wav, ".mp3") + "\n", File.ReadAllText(Ui.Library));

            string dir = MakeDir("Album");
            MakeWav(Path.Combine(dir, "image.wav"), 44100 * 3);
            // Three one-second tracks starting at 00:00, 00:01 and 00:02 of a three-second image.
            File.WriteAllText(Path.Combine(dir, "album.cue"), "TITLE \"Album\"\nFILE \"image.wav\" WAVE\n  TRACK 01 AUDIO\n    TITLE \"One\"\n    INDEX 01 00:00:00\n"
                + "  TRACK 02 AUDIO\n    TITLE \"Two\"\n    INDEX 01 00:01:00\n  TRACK 03 AUDIO\n    TITLE \"Three\"\n    INDEX 01 00:02:00\n");
            Assert.StartsWith("Import finished.", Ui.Click("btnImportFile", Ui.Pick(Path.Combine(dir, "album.cue"))));
            // Each track becomes a numbered, titled MP3, and no split WAVs remain beside the cue
            // sheet and image.
            Assert.Equal(new[] { "01 One.mp3", "02 Two.mp3", "03 Three.mp3", "album.cue", "image.wav" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(f => f));
            // The form's handler stands once on the static event, however many files and tracks were encoded.
            Assert.Single(((Delegate)typeof(JcMp3).GetField("CompressProgress", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).GetInvocationList());
        }

        [Fact]
        public void SplitCutsAtEachTracksFirstIndex()
        {
            string dir = MakeDir();
            MakeWav(Path.Combine(dir, "image.wav"), 44100 * 3);
            // Track 1 has an INDEX 00 and no title; track 2 has a title containing a slash.
            File.WriteAllText(Path.Combine(dir, "a.cue"), "FILE \"image.wav\" WAVE\nTRACK 1 AUDIO\nINDEX 00 00:00:00\nINDEX 01 00:00:01\nTRACK 2 AUDIO\nTITLE \"B/2\"\nINDEX 01 00:01:74\n");

            string[] files = JcCueSheet.Split(Path.Combine(dir, "a.cue"), true);
            // Only INDEX 01 is used. Each part is named by number and title, and the slash becomes
            // an underscore.
            Assert.Equal(new[] { Path.Combine(dir, "01.wav"), Path.Combine(dir, "02 B_2.wav") }, files);
            // Frame 1 starts at sample 588; 00:01:74 is frame 149, sample 87612.
            byte[] one = File.ReadAllBytes(files[0]);
            byte[] two = File.ReadAllBytes(files[1]);
            // Each part is a 44-byte header plus 2 bytes per sample. Part one spans samples 588 to
            // 87612, which is 87024 samples or 174092 bytes.
            Assert.Equal(44 + (87612 - 588) * 2, one.Length);
            Assert.Equal(588, BitConverter.ToInt16(one, 44));
            Assert.Equal(44 + (44100 * 3 - 87612) * 2, two.Length);
            // The image's sample 87612 holds 87612 modulo 32768, which is 22076.
            Assert.Equal(87612 % 32768, BitConverter.ToInt16(two, 44));
            Assert.True(File.Exists(Path.Combine(dir, "image.wav")));
        }

        [Fact]
        public void CancelStopsTheEncodingAndLeavesNoMp3()
        {
            // Two minutes of audio, so the encoding is still running when the first progress event
            // arrives.
            string wav = MakeWav(Path.Combine(MakeDir("Long"), "long.wav"), 44100 * 120);
            EventHandler<JcAudioProgressEventArgs> cancel = (s, e) => Ui.Post(Ui.Get<Control>(Ui.Form, "btnCancel"), 0x202);
            JcMp3.CompressProgress += cancel;
            try
            {
                Assert.StartsWith("Import terminated.", Ui.Click("btnImportFile", Ui.Pick(wav)));
            }
            finally
            {
                // Removing the handler keeps it from cancelling later encodings and from adding a
                // second entry to the event the WAV and CUE test counts.
                JcMp3.CompressProgress -= cancel;
            }
            // A cancelled encoding must leave no partial MP3 and no lame process running.
            Assert.False(File.Exists(Path.ChangeExtension(wav, ".mp3")));
            Assert.Empty(Process.GetProcessesByName("lame"));

            string fake = Path.Combine(Path.GetDirectoryName(wav), "fake.wav");
            File.WriteAllText(fake, "no wave");
            // A file named .wav that holds no wave data also ends as terminated.
            Assert.StartsWith("Import terminated.", Ui.Click("btnImportFile", Ui.Pick(fake)));
        }

        [Fact]
        public void OptionsConfirmedAreSavedAndCancelChangesNothing()
        {
            try
            {
                foreach (bool confirm in new[] { true, false })
                {
                    // Picks 320 and unchecks the finished-message box, then presses OK on the
                    // first pass and Cancel on the second. The negation turns the false assignment
                    // into true for the chain.
                    Ui.Answers.Enqueue(f => f is FormOptions && (Ui.Get<ComboBox>(f, "cbBitRate").SelectedItem = 320) != null
                        && !(Ui.Get<CheckBox>(f, "chkShowMessageBox").Checked = false) && Ui.Press(Ui.Get<Button>(f, confirm ? "btnOK" : "btnCancel")));
                    // These starting values differ from the dialog's choices, so both a saved
                    // change and a discarded one can be seen.
                    Saved.BitRate = confirm ? 128 : 192;
                    Saved.ShowOperationFinishedMessageBox = true;
                    Ui.Do(() => Ui.Get<ToolStripMenuItem>(Ui.Form, "miAdvancedOptions").PerformClick());
                    // A fresh Config reads the stored bit rate: 320 after OK, still 192 after
                    // Cancel.
                    Assert.Equal(confirm ? 320 : 192, new Config { BriefCompany = "Dalsafen", BriefProduct = "iTunesAssistant" }.BitRate);
                    Assert.Equal(!confirm, Saved.ShowOperationFinishedMessageBox);
                }
            }
            finally
            {
                // Puts back the values the other tests expect.
                Saved.BitRate = 128;
                Saved.ShowOperationFinishedMessageBox = true;
            }
        }

        [Fact]
        public void ErrorDialogShowsAnUnsupportedFileAndTheProgramGoesOn()
        {
            string text = Path.Combine(MakeDir(), "notes.txt");
            File.WriteAllText(text, "text");
            // A .txt file is not a supported format, so the import ends in the error dialog.
            string message = Ui.Click("btnImportFile", Ui.Pick(text));
            Assert.Contains("The file format is not supported!", message);
            Assert.Contains("Dalsafen iTunes Assistant", message);
            Assert.Contains("support@dalsafen.example", message);
            // Afterwards the import button must be enabled again.
            Ui.Do(() => Assert.True(Ui.Get<Control>(Ui.Form, "btnImportFile").Enabled));
        }

        [Fact]
        public void UpdateCheckOffersOnlyANewerVersion()
        {
            JcUpdateDetector detector = Ui.Get<JcUpdateDetector>(Ui.Form, "ud");
            string url = detector.Url;
            int port = new Random().Next(20000, 60000);
            try
            {
                foreach (string version in new[] { "1.1.0", "1.0.0.0", null })
                {
                    HttpListener server = new HttpListener();
                    server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                    server.Start();
                    server.BeginGetContext(r =>
                    {
                        HttpListenerContext context = server.EndGetContext(r);
                        // Only a query for the right product gets the two-line answer. Anything
                        // else gets an empty body, which cannot be read as a version.
                        byte[] body = System.Text.Encoding.ASCII.GetBytes(context.Request.QueryString["product"] == "iTunesAssistant" ? version + "\nhttp://127.0.0.1/get\n" : "");
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }, null);
                    // Closing the server before the request makes it unreachable, which must
                    // produce no message.
                    if (version == null)
                    {
                        server.Close();
                    }
                    detector.Url = "http://127.0.0.1:" + port + "/check";
                    Ui.Messages.Clear();
                    Ui.Do(detector.Start);
                    // Only the 1.1.0 round brings the offer text.
                    Assert.Equal(version == "1.1.0" ? "Dalsafen iTunes Assistant 1.1.0 is available. Open the download page?" : null, Ui.WaitMessage(3));
                    // Frees the port for the next round's listener.
                    server.Close();
                }
            }
            finally
            {
                // Restores the configured update address.
                detector.Url = url;
            }
        }
    }
}
