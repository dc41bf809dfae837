using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace DaldaLor.Forms
{
    /// <summary>
    /// About box: the engine and PALIDIN versions, the unit id, the engine licence key and the
    /// settings file applied, as MainForm2 formats them.
    /// </summary>
    public partial class FrmAbout : ShapedForm
    {
        public FrmAbout(string engineVersion, string palidinVersion, string unit, string licenseKey, string settingsFileId, string nextSettingsVersion)
        {
            InitializeComponent();
            ThemeResolutionService.ApplyThemeToControlTree(this, Program.ThemeName);

            lblPalidinVersion.Text = palidinVersion;
            lblEngineVersion.Text = engineVersion;
            lblUnitId.Text = unit;
            lblLicenseKey.Text = string.IsNullOrEmpty(licenseKey) ? "License key: none" : $"License key: {licenseKey}";
            lblSettingsFileId.Text = settingsFileId;
            lblSettingsApplied.Text = nextSettingsVersion;
        }
    }
}
