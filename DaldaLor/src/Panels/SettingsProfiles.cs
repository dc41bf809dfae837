using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Presenters;
using DaldaLor.Utils;

namespace DaldaLor.Panels
{
    /// <summary>
    /// Settings ▸ Scan profiles: lists the profiles of the settings file, adds one as a copy of
    /// another (without its custom fields), edits a description and deletes any profile but the
    /// base one. Every change is saved to the group settings file and the profile drop-down of
    /// the main form is rebuilt.
    /// </summary>
    public partial class SettingsProfiles : UserControl
    {
        private readonly SettingsPresenter presenter = new SettingsPresenter();

        public SettingsProfiles()
        {
            InitializeComponent();
        }

        private void SettingsProfiles_Load(object sender, EventArgs e)
        {
            if (Program.InDesignMode)
            {
                return;
            }

            PopulateProfiles(SettingsManager.CURRENT_PROFILE);
            txtDescription.TextChanged += TxtDescription_TextChanged;
            btnSaveDescription.Click += BtnSaveDescription_Click;
            btnDeleteProfile.Click += BtnDeleteProfile_Click;
            btnAddProfile.Click += BtnAddProfile_Click;
        }

        private ScanProfile SelectedProfile
        {
            get { return ddlProfiles.SelectedItem?.DataBoundItem as ScanProfile; }
        }

        private void PopulateProfiles(string selectName)
        {
            ddlProfiles.SelectedIndexChanged -= DdlProfiles_SelectedIndexChanged;

            List<ScanProfile> profiles = UVDBMgr.GetProfileList();
            ddlProfiles.DataSource = profiles;
            ddlProfiles.DisplayMember = "ProfileName";
            ddlProfiles.ValueMember = "ProfileName";
            // A list of its own, so choosing the source of a copy does not move the edited profile.
            ddlCopyFrom.DataSource = UVDBMgr.GetProfileList();
            ddlCopyFrom.DisplayMember = "ProfileName";
            ddlCopyFrom.ValueMember = "ProfileName";

            int index = profiles.FindIndex(p => p.ProfileName == selectName);
            ddlProfiles.SelectedIndex = index < 0 ? 0 : index;
            ddlCopyFrom.SelectedIndex = index < 0 ? 0 : index;
            ShowSelectedProfile();

            ddlProfiles.SelectedIndexChanged += DdlProfiles_SelectedIndexChanged;
        }

        private void ShowSelectedProfile()
        {
            var profile = SelectedProfile;
            txtDescription.Text = profile?.ProfileDescription ?? string.Empty;
            // CanEdit is false only for the base profile, which stays.
            btnDeleteProfile.Enabled = profile != null && profile.CanEdit;
            btnSaveDescription.Enabled = false;
        }

        private void DdlProfiles_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            ShowSelectedProfile();
        }

        private void TxtDescription_TextChanged(object sender, EventArgs e)
        {
            btnSaveDescription.Enabled = SelectedProfile != null;
        }

        /// <summary>
        /// Adds profileName as a copy of the copyFrom profile and saves the settings file. Returns
        /// an empty string, or the message that says why nothing was added.
        /// </summary>
        internal string AddProfile(string profileName, string description, string copyFrom)
        {
            string message = presenter.ValidateProfileName(profileName);
            if (message != string.Empty)
            {
                return message;
            }

            if (SettingsManager.TOPSETTINGS.Get(copyFrom) == null)
            {
                return $"Profile {copyFrom} to copy from does not exist.";
            }

            SettingsManager.TOPSETTINGS.Add(profileName, SettingsManager.TOPSETTINGS.CopyBaseGroupSettings(description, copyFrom));
            UVSettingMgr.Save(SettingsManager.TOPSETTINGS, true);
            return string.Empty;
        }

        /// <summary>
        /// Deletes the profile and saves the settings file; a deleted current profile gives way to
        /// the base profile. Returns an empty string, or the message that says why nothing was
        /// deleted.
        /// </summary>
        internal string DeleteProfile(ScanProfile profile)
        {
            try
            {
                UVDBMgr.RemoveProfile(profile);
            }
            catch (ArgumentOutOfRangeException ex)
            {
                return ex.Message;
            }

            if (SettingsManager.CURRENT_PROFILE == profile.ProfileName)
            {
                SettingsManager.CURRENT_PROFILE = SettingsManager.DefaultProfileName;
            }
            return string.Empty;
        }

        private void BtnAddProfile_Click(object sender, EventArgs e)
        {
            string name = txtNewName.Text.Trim();
            string copyFrom = (ddlCopyFrom.SelectedItem?.DataBoundItem as ScanProfile)?.ProfileName ?? SettingsManager.DefaultProfileName;
            string message = AddProfile(name, txtNewDescription.Text, copyFrom);
            if (message != string.Empty)
            {
                MessageBox.Show(message, "Scan Profiles", MessageBoxButtons.OK);
                return;
            }

            txtNewName.Text = string.Empty;
            txtNewDescription.Text = string.Empty;
            PopulateProfiles(name);
            RefreshProfileSelector();
        }

        private void BtnSaveDescription_Click(object sender, EventArgs e)
        {
            var profile = SelectedProfile;
            if (profile == null)
            {
                return;
            }

            profile.ProfileDescription = txtDescription.Text;
            UVDBMgr.UpdateProfile(profile);
            PopulateProfiles(profile.ProfileName);
            MessageBox.Show($"Description of {profile.ProfileName} saved.", "Scan Profiles", MessageBoxButtons.OK);
        }

        private void BtnDeleteProfile_Click(object sender, EventArgs e)
        {
            var profile = SelectedProfile;
            if (profile == null)
            {
                return;
            }

            if (MessageBox.Show($"Are you sure you want to delete profile {profile.ProfileName}?", "Delete Profile",
                    MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            string message = DeleteProfile(profile);
            if (message != string.Empty)
            {
                MessageBox.Show(message, "Delete Profile", MessageBoxButtons.OK);
                return;
            }

            PopulateProfiles(SettingsManager.CURRENT_PROFILE);
            RefreshProfileSelector();
        }

        /// <summary>
        /// The main form's profile drop-down is rebuilt after this click has been handled, since
        /// rebuilding it may replace this panel.
        /// </summary>
        private void RefreshProfileSelector()
        {
            if (FindForm() is MainForm2 main)
            {
                main.BeginInvoke((MethodInvoker)main.SetupProfileSelector);
            }
        }
    }
}
