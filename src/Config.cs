/*
 * Holds the product's names as plain properties and keeps three user settings in the current
 * user's registry hive. Every setting goes through GetValue and SetValue, which open the key anew
 * on each call and close it at once. BriefCompany and BriefProduct must be set before any setting
 * is read or written, because they form the key path.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;

namespace iTunesAssistant
{
    /// <summary>
    /// The product's names and the user's settings. Settings live in the registry under
    /// Software\BriefCompany\BriefProduct and are read on every get, so a saved value is used at once.
    /// </summary>
    public class Config : Component
    {
        #region construction
        public Config()
        {
        }
        /// <summary>
        /// Adding itself to the container lets the container dispose this component along with its
        /// other parts.
        /// </summary>
        public Config(IContainer container)
        {
            container.Add(this);
        }
        #endregion

        #region product
        public string BriefCompany { get; set; }
        public string BriefProduct { get; set; }
        public string Company { get; set; }
        public string Email { get; set; }
        public string Product { get; set; }
        #endregion

        #region settings
        public string Language
        {
            get { return (string)GetValue("Language", "English"); }
            set { SetValue("Language", value); }
        }
        public int BitRate
        {
            get { return (int)GetValue("BitRate", 128); }
            set { SetValue("BitRate", value); }
        }
        public bool ShowOperationFinishedMessageBox
        {
            // The registry has no boolean type, so the flag is stored as 1 or 0 and any nonzero
            // value reads as true. The default of 1 shows the message box until the user turns it
            // off.
            get { return (int)GetValue("ShowOperationFinishedMessageBox", 1) != 0; }
            set { SetValue("ShowOperationFinishedMessageBox", value ? 1 : 0); }
        }

        public object GetValue(string name, object defaultValue)
        {
            // OpenSubKey returns null for a missing key, so reading never creates it and falls
            // back to the default.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key == null ? defaultValue : key.GetValue(name, defaultValue);
            }
        }
        public void SetValue(string name, object value)
        {
            // CreateSubKey opens the key for writing, creating any missing part of the path first.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value);
            }
        }
        string KeyPath
        {
            // With BriefCompany "A" and BriefProduct "B" this gives Software\A\B.
            get { return @"Software\" + BriefCompany + @"\" + BriefProduct; }
        }
        #endregion
    }
}
