/*
 * Options dialog that loads the three Config settings into its controls on Load, after replacing
 * the designer texts with those of the current language. It writes the settings back to Config
 * only when OK is pressed. Cancel closes through the designer's DialogResult and leaves Config
 * untouched.
 */
using System;
using System.Windows.Forms;
using JcControl;

namespace iTunesAssistant
{
    public partial class FormOptions : Form
    {
        #region data
        /// <summary>
        /// The MPEG-1 Layer III bit rates that lame takes, in kbit/s.
        /// </summary>
        static readonly int[] BitRates = { 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
        /// <summary>
        /// Shared with the caller; each setter used here writes straight to the registry.
        /// </summary>
        Config _config;
        #endregion

        #region construction
        public FormOptions(Config config)
        {
            InitializeComponent();
            _config = config;
        }
        private void FormOptions_Load(object sender, EventArgs e)
        {
            Text = JcLang.GetString("FormOptionsTitle");
            lblLanguage.Text = JcLang.GetString("FormOptionsLanguage");
            lblBitRate.Text = JcLang.GetString("FormOptionsBitRate");
            chkShowMessageBox.Text = JcLang.GetString("FormOptionsShowMessageBox");
            btnOK.Text = JcLang.GetString("ButtonOK");
            btnCancel.Text = JcLang.GetString("ButtonCancel");

            foreach (string language in JcLang.GetLanguages())
            {
                cbLanguage.Items.Add(language);
            }
            // A stored language with no matching .lang file selects nothing, and the null check in
            // btnOK_Click then keeps the stored value.
            cbLanguage.SelectedItem = _config.Language;
            foreach (int bitRate in BitRates)
            {
                cbBitRate.Items.Add(bitRate);
            }
            // Items are boxed ints matched by value, so a stored 128 selects the 128 entry. A rate
            // outside BitRates selects nothing.
            cbBitRate.SelectedItem = _config.BitRate;
            chkShowMessageBox.Checked = _config.ShowOperationFinishedMessageBox;
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The values reach Config, and so the registry, only when the dialog is confirmed.
            if (cbLanguage.SelectedItem != null)
            {
                _config.Language = (string)cbLanguage.SelectedItem;
            }
            if (cbBitRate.SelectedItem != null)
            {
                // Unboxing is safe to rely on because every item was added as an int from
                // BitRates.
                _config.BitRate = (int)cbBitRate.SelectedItem;
            }
            _config.ShowOperationFinishedMessageBox = chkShowMessageBox.Checked;
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
