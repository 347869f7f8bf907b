using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using iTunesAssistant;

namespace JcControl
{
    /// <summary>
    /// Once created, shows each exception that reaches the UI thread's message loop in a dialog
    /// naming the product and its support address; the program goes on.
    /// </summary>
    public class JcExceptionDialog : Component
    {
        public JcExceptionDialog(IContainer container)
        {
            container.Add(this);
            Application.ThreadException += Application_ThreadException;
        }

        public Config Config { get; set; }
        public object DeviceInfo { get; set; }
        public JcShareware Shareware { get; set; }

        void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            string text = string.Format(JcLang.GetString("ExceptionMessage"), Config.Product, e.Exception.Message, Config.Email);
            MessageBox.Show(text.Replace("\\r\\n", Environment.NewLine), Config.Product, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        protected override void Dispose(bool disposing)
        {
            Application.ThreadException -= Application_ThreadException;
            base.Dispose(disposing);
        }
    }
}
