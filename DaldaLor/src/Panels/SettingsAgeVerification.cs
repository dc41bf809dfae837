/*
 * Loads the age-limit settings from the shared SettingsManager.SETTINGS object into the panel's
 * controls and writes each later change back at once through UVSettingMgr.Save. On load, a missing
 * age limit is set to 21 and saved, then the controls are filled, and only after that are the
 * change handlers attached, so filling the controls saves nothing. The toggle enables or disables
 * the radio group, the spinner and the save button. The radio buttons choose the Attention or
 * Failed status, and the spinner and the save button both store the age limit.
 */
using DaldaLor.Code;
using DaldaLor.Code.Enums;
using DaldaLor.Properties;
using DaldaLor.Utils;
using System;
using System.Windows.Forms;

namespace DaldaLor.Panels
{
    public partial class SettingsAgeVerification : UserControl
    {
        /// <summary>
        /// Age limit used whenever no value has been stored yet.
        /// </summary>
        private const int DEFAULT_MIN_AGE = 21;

        public SettingsAgeVerification()
        {
            InitializeComponent();
        }

        private void SettingsAgeVerification_Load(object sender, EventArgs e)
        {
            if (!SettingsManager.SETTINGS.ReportAgeLimitValue.HasValue)
            {
                SettingsManager.SETTINGS.ReportAgeLimitValue = DEFAULT_MIN_AGE;
                UVSettingMgr.Save(SettingsManager.SETTINGS, true);
            }

            PopulateAgeVerificationPanel();
            radReportAsAttention.ToggleStateChanged += RadReportAsAttention_ToggleStateChanged;
            radReportAsFailed.ToggleStateChanged += RadReportAsFailed_ToggleStateChanged;
            tglReportLessThan.ValueChanged += TglReportLessThan_ValueChanged;
            spinYearsReport.ValueChanged += SpinYearsReport_ValueChanged;
            // A spinner change both saves the value and enables the save button. The two Click
            // handlers run in the order added: the current value is saved again, then the button
            // disables itself.
            spinYearsReport.ValueChanged += EnableSaveBtn;

            saveAgeBtn.Click += SpinYearsReport_ValueChanged;
            spinYearsReport.KeyPress += EnableSaveBtn;
            saveAgeBtn.Click += DisableSaveBtn;
        }

        private void PopulateAgeVerificationPanel()
        {
            if (SettingsManager.SETTINGS != null)
            {
                // The ?? fallback keeps the spinner at 21 while the stored limit is null.
                spinYearsReport.Value = SettingsManager.SETTINGS.ReportAgeLimitValue ?? DEFAULT_MIN_AGE;
                tglReportLessThan.Value = SettingsManager.SETTINGS.ReportOnAgeLimit;
                grpAgeVerification.Enabled = SettingsManager.SETTINGS.ReportOnAgeLimit;
                spinYearsReport.Enabled = SettingsManager.SETTINGS.ReportOnAgeLimit;
                // Any status other than AttentionResult, including 0, selects the Failed radio
                // button.
                if (SettingsManager.SETTINGS.ReportAgeAsStatus == EnumSettingsFilters.AttentionResult)
                    radReportAsAttention.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                else
                    radReportAsFailed.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                // A status of 0 means none was stored, so FailedResult is written to match the
                // Failed radio button that was just selected.
                if (SettingsManager.SETTINGS.ReportAgeAsStatus == 0)
                {
                    SettingsManager.SETTINGS.ReportAgeAsStatus = EnumSettingsFilters.FailedResult;
                    UVSettingMgr.Save(SettingsManager.SETTINGS, true);
                }
            }
        }

        private void TglReportLessThan_ValueChanged(object sender, EventArgs e)
        {
            var isEnable = tglReportLessThan.Value;
            grpAgeVerification.Enabled = isEnable;
            spinYearsReport.Enabled = isEnable;
            saveAgeBtn.Enabled = isEnable;
            SettingsManager.SETTINGS.ReportOnAgeLimit = isEnable;
            // When reporting is switched on and Failed is not selected, Attention is turned on.
            // Its handler is already attached, so AttentionResult is stored as well.
            if (isEnable && (radReportAsFailed.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off))
            {
                radReportAsAttention.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        private void RadReportAsAttention_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Only the button switched On writes the status, so an Off change on this button
            // leaves the setting as it is.
            if (radReportAsAttention.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                SettingsManager.SETTINGS.ReportAgeAsStatus = EnumSettingsFilters.AttentionResult;
                UVSettingMgr.Save(SettingsManager.SETTINGS, true);
            }
        }

        private void RadReportAsFailed_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (radReportAsFailed.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                SettingsManager.SETTINGS.ReportAgeAsStatus = EnumSettingsFilters.FailedResult;
                UVSettingMgr.Save(SettingsManager.SETTINGS, true);
            }
        }

        private void SpinYearsReport_ValueChanged(object sender, EventArgs e)
        {
            // The cast to int drops any fraction, so a value of 20.9 is stored as 20.
            SettingsManager.SETTINGS.ReportAgeLimitValue = (int)spinYearsReport.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        private void EnableSaveBtn(object sender, EventArgs e)
        {
            saveAgeBtn.Enabled = true;
        }

        private void DisableSaveBtn(object sender, EventArgs e)
        {
            saveAgeBtn.Enabled = false;
        }
    }
}
