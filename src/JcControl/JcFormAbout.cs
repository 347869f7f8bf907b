/*
 * About dialog built in code rather than by the designer. Its text is filled in OnLoad from
 * Shareware and its Config, so Shareware must be set before the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JcControl
{
    /// <summary>
    /// The About box: product, version, company, support address and registration state.
    /// </summary>
    public class JcFormAbout : Form
    {
        Label _lblInfo = new Label();

        public JcFormAbout()
        {
            ClientSize = new Size(320, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            _lblInfo.Location = new Point(12, 12);
            _lblInfo.Size = new Size(296, 90);
            // A button with a DialogResult closes the modal form when clicked.
            Button btnOK = new Button { Text = JcLang.GetString("ButtonOK"), DialogResult = DialogResult.OK, Location = new Point(233, 113), Size = new Size(75, 25) };
            AcceptButton = btnOK;
            Controls.AddRange(new Control[] { _lblInfo, btnOK });
        }

        public JcShareware Shareware { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            // Shareware must not be null here.
            iTunesAssistant.Config config = Shareware.Config;
            Text = JcLang.GetString("AboutTitle") + " " + config.Product;
            // GetType() takes the runtime type, so the version shown is that of the assembly
            // defining the actual form class. A negative day count is shown as 0, so -3 displays
            // 0.
            _lblInfo.Text = config.Product + Environment.NewLine
                + string.Format(JcLang.GetString("AboutVersion"), GetType().Assembly.GetName().Version) + Environment.NewLine
                + config.Company + Environment.NewLine
                + config.Email + Environment.NewLine + Environment.NewLine
                + (Shareware.IsRegistered() ? JcLang.GetString("AboutRegistered")
                    : string.Format(JcLang.GetString("AboutUnregistered"), Math.Max(0, Shareware.GetDaysLeft())));
            base.OnLoad(e);
        }
    }
}
