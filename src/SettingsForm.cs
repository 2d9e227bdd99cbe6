/*
 * Lets the user view and edit the administrator username and password held in Data.Settings:
 * loading the form fills the two text boxes from the settings, OK writes them back and saves, and
 * Cancel closes without saving.
 */
using System;
using System.Windows.Forms;

namespace SmartGolfScorecard
{
    public partial class SettingsForm : Form
    {
        public SettingsForm()
        {
            InitializeComponent();
        }

        #region Events

        #region SettingsForm Events

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            // Load settings from Settings Database
            Data.Settings.Load();

            // Set up form controls
            _AdminUsername.Text = Data.Settings.AdminUsername;
            _AdminPassword.Text = Data.Settings.AdminPassword;
        }

        #endregion SettingsForm Events

        #region MenuItem Events

        private void _OK_Click(object sender, EventArgs e)
        {
            // Has the password changed?
            bool bPasswordChanged = false;
            // The box starts out holding the stored value, so an untouched password compares equal
            // and is not passed through EncodePassword again.
            if (_AdminPassword.Text != Data.Settings.AdminPassword)
            {
                bPasswordChanged = true;
                Data.Settings.AdminPassword = Data.HelperClass.EncodePassword(_AdminPassword.Text);
            }

            // Update username
            Data.Settings.AdminUsername = _AdminUsername.Text;

            // Update Settings Database
            if (Data.Settings.Save(bPasswordChanged))
            {
                // The form closes only when Save reports success; otherwise it stays open so the
                // user can retry or cancel.
                this.Close();
            }
            else
            {
                MessageBox.Show("Error occurred - Username/Password may not have been updated.");
            }
        }

        private void _Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion MenuItem Events

        #endregion Events
    }
}
