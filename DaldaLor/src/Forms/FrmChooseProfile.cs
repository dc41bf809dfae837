using System;
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Utils;

namespace DaldaLor.Forms
{
    /// <summary>
    /// Asks which scan profile applies to the document just scanned, when more than one exists.
    /// The choice becomes SettingsManager.CURRENT_PROFILE, so the results, report and history of
    /// this scan use that profile's settings, and it stays chosen for the next scans. Closing the
    /// form without OK keeps the current profile.
    /// </summary>
    public partial class FrmChooseProfile : ShapedForm
    {
        public FrmChooseProfile()
        {
            InitializeComponent();
            ThemeResolutionService.ApplyThemeToControlTree(this, Program.ThemeName);
        }

        private void FrmChooseProfile_Load(object sender, EventArgs e)
        {
            var profiles = UVDBMgr.GetProfileList();
            ddlProfiles.DataSource = profiles;
            ddlProfiles.DisplayMember = "ProfileName";
            ddlProfiles.ValueMember = "ProfileName";
            // The current profile is offered first; an unknown name leaves the first one.
            int current = profiles.FindIndex(p => p.ProfileName == SettingsManager.CURRENT_PROFILE);
            ddlProfiles.SelectedIndex = current < 0 ? 0 : current;
            ShowDescription();
            ddlProfiles.SelectedIndexChanged += DdlProfiles_SelectedIndexChanged;
        }

        private void DdlProfiles_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            ShowDescription();
        }

        private void ShowDescription()
        {
            lblDescription.Text = (ddlProfiles.SelectedItem?.DataBoundItem as ScanProfile)?.ProfileDescription ?? string.Empty;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (ddlProfiles.SelectedItem?.DataBoundItem is ScanProfile chosen)
            {
                SettingsManager.CURRENT_PROFILE = chosen.ProfileName;
            }
        }
    }
}
