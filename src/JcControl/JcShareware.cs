/*
 * Runs a date-based trial. The first GetDaysLeft call stores today's date in Config under
 * FirstStart, and every later call counts days from it against TrialDays. ShowForDate warns during
 * the last WarningDays days, IsExpired reports an ended trial, and ShowTrial opens a modal window
 * for buying or entering a key. A copy that RegistrationService reports as registered is never
 * warned or expired.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using iTunesAssistant;

namespace JcControl
{
    /// <summary>
    /// The trial: the first start's date is kept with Config's values, and the trial ends
    /// TrialDays after it unless the registration service knows the copy as paid.
    /// </summary>
    public class JcShareware : Component
    {
        /// <summary>
        /// Both writing and parsing use the invariant culture, so the stored date reads back the
        /// same under any regional settings.
        /// </summary>
        const string DateFormat = "yyyy-MM-dd";

        #region construction
        public JcShareware()
        {
        }
        public JcShareware(IContainer container)
        {
            // Adding the component to the container makes its lifetime follow that container's
            // disposal.
            container.Add(this);
        }
        #endregion

        #region properties
        public int CodeType { get; set; }
        public Config Config { get; set; }
        public string ProductId { get; set; }
        public string RegNowItem { get; set; }
        public int Seed { get; set; }
        public int TrialDays { get; set; }
        public string UpdateUrl { get; set; }
        public int WarningDays { get; set; }
        #endregion

        /// <summary>
        /// TrialDays less the days since the first start, which is kept at the first call.
        /// </summary>
        public int GetDaysLeft()
        {
            // Null means no start has been recorded yet. Today is then saved at once as the first
            // start, so this call returns TrialDays.
            string first = (string)Config.GetValue("FirstStart", null);
            if (first == null)
            {
                first = DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture);
                Config.SetValue("FirstStart", first);
            }
            // ParseExact throws if the stored text is not in yyyy-MM-dd form.
            DateTime start = DateTime.ParseExact(first, DateFormat, CultureInfo.InvariantCulture);
            // With TrialDays 15, a start 14 days ago gives 1, and 15 days ago gives 0. Later
            // starts give negative counts, which IsExpired treats as ended and DaysLeftText shows
            // as 0.
            return TrialDays - (DateTime.Today - start).Days;
        }
        public void ShowForDate()
        {
            // This runs before the registration check, so even a registered copy gets its first
            // start recorded.
            int daysLeft = GetDaysLeft();
            // Warns only when 1..WarningDays days remain. With WarningDays 5, 3 days left shows
            // the message and 0 left does not; that case belongs to IsExpired.
            if (!IsRegistered() && daysLeft > 0 && daysLeft <= WarningDays)
            {
                MessageBox.Show(DaysLeftText(daysLeft), JcLang.GetString("SharewareTitle"));
            }
        }
        /// <summary>
        /// Tells the user when the trial has ended.
        /// </summary>
        public bool IsExpired()
        {
            // Registration wins over the date; otherwise any count of 0 or less means expired.
            if (IsRegistered() || GetDaysLeft() > 0)
            {
                return false;
            }
            MessageBox.Show(string.Format(JcLang.GetString("SharewareExpired"), Config.Product), JcLang.GetString("SharewareTitle"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }
        public bool IsRegistered()
        {
            return RegistrationService.IsRegistered(ProductId);
        }
        /// <summary>
        /// The trial window: the days left, the order page and a field for a key.
        /// </summary>
        public void ShowTrial()
        {
            using (Form form = new Form())
            {
                form.Text = JcLang.GetString("SharewareTitle");
                form.ClientSize = new Size(360, 150);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MaximizeBox = form.MinimizeBox = false;
                Label lblInfo = new Label { Text = DaysLeftText(GetDaysLeft()), Location = new Point(12, 12), Size = new Size(336, 40) };
                Label lblKey = new Label { Text = JcLang.GetString("SharewareKey"), Location = new Point(12, 60), AutoSize = true };
                // The name lets the key box be found through Controls by name, as the tests do.
                TextBox txtKey = new TextBox { Name = "txtKey", Location = new Point(12, 80), Size = new Size(336, 20) };
                Button btnRegister = new Button { Text = JcLang.GetString("SharewareRegister"), Location = new Point(192, 112), Size = new Size(75, 25) };
                Button btnBuyNow = new Button { Text = JcLang.GetString("SharewareBuyNow"), Location = new Point(273, 112), Size = new Size(75, 25) };
                btnBuyNow.Click += delegate
                {
                    Process.Start("https://www.regnow.com/softsell/nph-softsell.cgi?item=" + RegNowItem);
                };
                btnRegister.Click += delegate
                {
                    // A refused key shows an error and leaves the window open for another try. An
                    // accepted key closes the window, which ends ShowDialog.
                    if (RegistrationService.Register(ProductId, txtKey.Text))
                    {
                        form.Close();
                    }
                    else
                    {
                        MessageBox.Show(JcLang.GetString("SharewareKeyRefused"), form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                };
                // Pressing Enter in the key box triggers Register.
                form.AcceptButton = btnRegister;
                form.Controls.AddRange(new Control[] { lblInfo, lblKey, txtKey, btnRegister, btnBuyNow });
                // Returns only after the window closes; the using block then disposes it along
                // with its controls.
                form.ShowDialog();
            }
        }
        string DaysLeftText(int daysLeft)
        {
            // Negative counts are shown as 0 days.
            return string.Format(JcLang.GetString("SharewareDaysLeft"), Config.Product, Math.Max(0, daysLeft));
        }
    }

    /// <summary>
    /// The second vendor's settings for the same trial.
    /// </summary>
    public class CucuShareware : JcShareware
    {
        public CucuShareware(IContainer container) : base(container)
        {
        }
        /// <summary>
        /// No trial method reads these three settings; days and registration work as in the base
        /// class.
        /// </summary>
        public string CucuProductId { get; set; }
        public int ProgrameType { get; set; }
        public string SwregId { get; set; }
    }
}
