using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using iTunesAssistant;

namespace JcControl
{
    /// <summary>
    /// Asks the server at Url?product=BriefProduct for the newest version. The answer is two
    /// lines: the version, then the download page.
    /// </summary>
    public class JcUpdateDetector : Component
    {
        public JcUpdateDetector(IContainer container)
        {
            container.Add(this);
        }

        public Config Config { get; set; }
        public string Url { get; set; }

        /// <summary>
        /// Asks in the background; a newer version is offered on the calling (UI) thread. A server
        /// that can't be reached, or an answer that can't be read, gives no message.
        /// </summary>
        public void Start()
        {
            SynchronizationContext context = SynchronizationContext.Current;
            string url = Url + "?product=" + Uri.EscapeDataString(Config.BriefProduct);
            ThreadPool.QueueUserWorkItem(delegate
            {
                string[] answer;
                Version version;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        answer = client.DownloadString(url).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    version = new Version(answer[0].Trim());
                }
                catch (Exception)
                {
                    return;
                }
                if (answer.Length > 1 && version > GetType().Assembly.GetName().Version)
                {
                    context.Post(delegate { Offer(version, answer[1].Trim()); }, null);
                }
            });
        }
        void Offer(Version version, string page)
        {
            if (MessageBox.Show(string.Format(JcLang.GetString("UpdateAvailable"), Config.Product, version), Config.Product,
                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                Process.Start(page);
            }
        }
    }
}
