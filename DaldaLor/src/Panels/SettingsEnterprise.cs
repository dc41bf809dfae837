/*
 * Shows this unit's registration details and, after a portal sign-in, runs the portal actions:
 * uploading or downloading the settings file, registering the unit and repairing the licence. Load
 * fills the labels and wires the five button handlers. Each handler calls the portal through
 * FFDataAPIService or a manager class and stores the result in static state
 * (SettingsManager.TOPSETTINGS, TenantDetailsManager.TenantDetails, the user held by
 * QUATAVOUtility). It then redraws the labels from that state with ShowUnitDetails. Login has to
 * run first, because EnablePortalActions enables the two portal groups from the current user's
 * admin role.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using DormeVo;
using RestSharp;
using DaldaLor.Code;
using DaldaLor.Code.Enterprise;
using DaldaLor.Code.Entities;
using DaldaLor.Utils;

namespace DaldaLor.Panels
{
    /// <summary>
    /// Settings ▸ Enterprise: the unit's registration, and, after a portal administrator signs
    /// in, the settings file exchange with the portal (upload of this unit's settings, download
    /// of the file assigned to it), the unit registration and the licence repair. The sign-in
    /// lasts while this page is shown: MainForm2 clears the current user on every page change.
    /// </summary>
    public partial class SettingsEnterprise : UserControl
    {
        /// <summary>
        /// Only a failed sign-in is written to this log; the other handlers just show the exception
        /// message in a message box.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger("file");

        public SettingsEnterprise()
        {
            InitializeComponent();
        }

        private void SettingsEnterprise_Load(object sender, EventArgs e)
        {
            // When Program.InDesignMode is set, loading stops before any settings are read or
            // handlers are wired, so the designer shows only the layout.
            if (Program.InDesignMode)
            {
                return;
            }

            ShowUnitDetails();
            EnablePortalActions();
            btnLogin.Click += BtnLogin_Click;
            btnUpload.Click += BtnUpload_Click;
            btnDownload.Click += BtnDownload_Click;
            btnRegister.Click += BtnRegister_Click;
            btnRepair.Click += BtnRepair_Click;
        }

        private void ShowUnitDetails()
        {
            // Tenant is null before registration. Every read below goes through ?., so the labels
            // then show "Tenant: not registered" and an empty edition instead of throwing.
            var tenant = TenantDetailsManager.TenantDetails;
            lblUnitId.Text = $"Unit ID: {LicenseSettings.GlobalUnitId}";
            lblTenant.Text = tenant?.TenantId == null ? "Tenant: not registered" : $"Tenant: {tenant.TenantId}";
            lblEdition.Text = $"Edition: {tenant?.Edition}";
            // When TOPSETTINGS is null, the date is null as well, so the label shows an empty id
            // followed by "not applied". The MMM dd,yyyy format gives a short month name, a
            // two-digit day and a four-digit year, with no space after the comma.
            DateTime? applied = SettingsManager.TOPSETTINGS?.SettingsFileAssignedDate;
            lblSettingsFile.Text = $"Settings File ID: {SettingsManager.TOPSETTINGS?.SettingsFileId}" +
                                   (applied.HasValue ? $"   applied on {applied.Value:MMM dd,yyyy}" : "   not applied");
        }

        private void EnablePortalActions()
        {
            // The admin flag is read again on every call, so the two groups follow whichever user
            // Login last set.
            bool admin = QUATAVOUtility.IsCurrentUserPortalAdmin;
            grpSettingsFile.Enabled = admin;
            grpRegistration.Enabled = admin;
        }

        /// <summary>
        /// Signs in to the portal. The user becomes the current user (their id is sent with an
        /// uploaded settings file); null when the portal refuses the e-mail and password.
        /// </summary>
        internal static LoginResponse Login(string email, string password)
        {
            var request = new RestRequest("api/users/login", Method.Post);
            request.AddJsonBody(new LoginRequest { Email = email, Password = password });
            var response = FFDataAPIService.SendFFAPIRequest<LoginResponse>(request);
            // No status code means the portal did not answer at all; any other answer than OK
            // refuses the sign-in.
            if (response.StatusCode == 0)
            {
                throw new EnterpriseValidationException("Cannot access the PALIDIN portal: " + response.ErrorMessage, response.ErrorException);
            }

            if (response.StatusCode != HttpStatusCode.OK || response.Data == null)
            {
                // A refused sign-in replaces any earlier user with an empty role list and an empty
                // id, so a previously signed-in user does not stay current.
                QUATAVOUtility.SetCurrentUser(new List<string>(), string.Empty);
                return null;
            }

            // Roles may be missing from the response. An empty list is stored instead, so the
            // stored role list is never null.
            QUATAVOUtility.SetCurrentUser(response.Data.Roles ?? new List<string>(), response.Data.ID);
            return response.Data;
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                var user = Login(txtEmail.Text.Trim(), txtPassword.Text);
                // The password box is cleared before the result is checked. If Login throws, this
                // line is skipped and the password stays in the box.
                txtPassword.Text = string.Empty;
                if (user == null)
                {
                    lblLoginStatus.Text = "The e-mail or password is not correct.";
                }
                else if (!QUATAVOUtility.IsCurrentUserPortalAdmin)
                {
                    // This user did sign in and is now the current user, but without the admin
                    // role the portal groups stay disabled.
                    lblLoginStatus.Text = $"Signed in as {txtEmail.Text.Trim()}, who is not a portal administrator.";
                }
                else
                {
                    lblLoginStatus.Text = $"Signed in as {txtEmail.Text.Trim()}.";
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Portal sign-in failed");
                lblLoginStatus.Text = ex.Message;
            }
            // This runs after success, refusal and the exception path alike, so the groups always
            // match the user Login left in place.
            EnablePortalActions();
        }

        private void BtnUpload_Click(object sender, EventArgs e)
        {
            // A blank or all-space name is refused before any portal call. The description is sent
            // untrimmed and may be empty.
            if (string.IsNullOrEmpty(txtSettingsName.Text.Trim()))
            {
                MessageBox.Show("A name for the settings file is required.", "Upload Settings", MessageBoxButtons.OK);
                return;
            }

            try
            {
                if (UVSettingMgr.UploadSettingsFile(txtSettingsName.Text.Trim(), txtSettingsDescription.Text))
                {
                    // The upload rewrites the file with its new id, so the settings in use are
                    // read again from it.
                    SettingsManager.TOPSETTINGS = UVSettingMgr.LoadGroup();
                    ShowUnitDetails();
                    MessageBox.Show("The settings of this unit were uploaded to the portal.", "Upload Settings", MessageBoxButtons.OK);
                }
                else
                {
                    MessageBox.Show("The portal did not accept the settings file.", "Upload Settings", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Upload Settings", MessageBoxButtons.OK);
            }
        }

        private void BtnDownload_Click(object sender, EventArgs e)
        {
            string message;
            try
            {
                // The return code selects the outcome. 1 applies the new file, -1 and -2 report a
                // file that was not applied, and any other value, 0 for example, means nothing
                // newer is assigned.
                switch (UVSettingMgr.GetNewSettingsFile(LicenseSettings.GlobalUnitId))
                {
                    case 1:
                        SettingsManager.TOPSETTINGS = UVSettingMgr.LoadGroup();
                        // The new file may not hold the profile in use.
                        if (SettingsManager.TOPSETTINGS.Get(SettingsManager.CURRENT_PROFILE) == null)
                        {
                            SettingsManager.CURRENT_PROFILE = SettingsManager.DefaultProfileName;
                        }
                        ShowUnitDetails();
                        // The profile selector on the hosting form is rebuilt, because the new
                        // file may add or drop profiles and the current profile may have just been
                        // reset.
                        RefreshProfileSelector();
                        message = "The settings file assigned to this unit was applied.";
                        break;
                    case -1:
                        message = "The settings file assigned to this unit has no profiles; it was not applied.";
                        break;
                    case -2:
                        message = "The settings file assigned to this unit cannot be read; it was not applied.";
                        break;
                    default:
                        message = "No newer settings file is assigned to this unit.";
                        break;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            // Every path, including an exception, ends in this one message box; an exception's
            // message takes the place of the result text.
            MessageBox.Show(message, "Get Settings", MessageBoxButtons.OK);
        }

        private void BtnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                QUATAVOUtility.RegisterUnit();
                // The tenant details are read again after registering, so the labels and the
                // message show the portal's current answer instead of the earlier cached copy.
                TenantDetailsManager.TenantDetails = TenantDetailsManager.GetPALIDINTenantDetails();
                ShowUnitDetails();
                MessageBox.Show($"Unit registration checked: {TenantDetailsManager.TenantDetails.Edition} edition.", "Register Unit", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Register Unit", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Asks the portal for the unit's tenant and rewrites the licence file as an enterprise
        /// unit of that tenant; the portal's refusal leaves the file as it is.
        /// </summary>
        private void BtnRepair_Click(object sender, EventArgs e)
        {
            try
            {
                var request = new RestRequest($"api/units/license/repair/{LicenseSettings.GlobalUnitId}", Method.Get);
                var response = FFDataAPIService.SendFFAPIRequest<LicenseRepairResponse>(request);
                // All three checks must pass. An OK answer whose tenant id is Guid.Empty counts as
                // a refusal and leaves the licence file as it is.
                if (response.StatusCode == HttpStatusCode.OK && response.Data != null && response.Data.TenantId != Guid.Empty)
                {
                    TenantDetailsManager.RepairEEZENVILIXTenantDetails(response.Data.TenantId);
                    TenantDetailsManager.TenantDetails = TenantDetailsManager.GetPALIDINTenantDetails();
                    ShowUnitDetails();
                    MessageBox.Show("The licence file was repaired. Restart PALIDIN to use it.", "Repair License", MessageBoxButtons.OK);
                }
                else
                {
                    // A zero status code means no answer came back, so RestSharp's error message
                    // is shown. Otherwise the response body carries the portal's own reason.
                    string reason = response.StatusCode == 0 ? response.ErrorMessage : response.Content;
                    MessageBox.Show("The license could not be repaired: " + reason, "Repair License", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Repair License", MessageBoxButtons.OK);
            }
        }

        private void RefreshProfileSelector()
        {
            // FindForm returns the form hosting this page. If that is not a MainForm2, or there is
            // none, the profile selector is simply not refreshed.
            if (FindForm() is MainForm2 main)
            {
                // BeginInvoke posts SetupProfileSelector to the form's message queue instead of
                // running it inside this click handler, so it runs once that queue is next
                // processed.
                main.BeginInvoke((MethodInvoker)main.SetupProfileSelector);
            }
        }
    }
}
