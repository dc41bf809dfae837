using DaldaLor.Code;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;
using System;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace DaldaLor.Panels
{
    /// <summary>
    /// Settings ▸ Popup: whether PALIDIN comes to the front on a scan event, on which event, and
    /// after how many seconds of a shown result it is minimised again (0 never).
    /// </summary>
    public partial class SettingsPopup : UserControl
    {
        public SettingsPopup()
        {
            InitializeComponent();
        }

        private void SettingsPopup_Load(object sender, EventArgs e)
        {
            if (Program.InDesignMode)
            {
                return;
            }

            // Values are loaded before the handlers are attached, so filling the controls does not
            // save.
            PopulatePopupPanel();
            tglEnablePopup.ValueChanged += TglEnablePopup_ValueChanged;
            radInserted.ToggleStateChanged += RadTrigger_ToggleStateChanged;
            radClassified.ToggleStateChanged += RadTrigger_ToggleStateChanged;
            radCompleted.ToggleStateChanged += RadTrigger_ToggleStateChanged;
            spinAutoHide.ValueChanged += EnableSaveBtn;
            spinAutoHide.KeyPress += EnableSaveBtn;
            saveHideBtn.Click += SaveHideBtn_Click;
        }

        private void PopulatePopupPanel()
        {
            tglEnablePopup.Value = SettingsManager.SETTINGS.EnablePopup;
            grpPopupTrigger.Enabled = SettingsManager.SETTINGS.EnablePopup;
            spinAutoHide.Enabled = SettingsManager.SETTINGS.EnablePopup;
            spinAutoHide.Value = SettingsManager.SETTINGS.PopupAutoHideDuration ?? 0;
            switch (SettingsManager.SETTINGS.PopupEventTrigger)
            {
                case EnumEventSetting.Classified:
                    radClassified.ToggleState = ToggleState.On;
                    break;
                case EnumEventSetting.Completed:
                    radCompleted.ToggleState = ToggleState.On;
                    break;
                default:
                    radInserted.ToggleState = ToggleState.On;
                    break;
            }
        }

        private void TglEnablePopup_ValueChanged(object sender, EventArgs e)
        {
            var isEnable = tglEnablePopup.Value;
            grpPopupTrigger.Enabled = isEnable;
            spinAutoHide.Enabled = isEnable;
            SettingsManager.SETTINGS.EnablePopup = isEnable;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        private void RadTrigger_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Only the button turning On writes, so the Off event of the one it replaces does not
            // overwrite the choice.
            if (((Telerik.WinControls.UI.RadRadioButton)sender).ToggleState != ToggleState.On)
            {
                return;
            }

            if (sender == radClassified)
                SettingsManager.SETTINGS.PopupEventTrigger = EnumEventSetting.Classified;
            else if (sender == radCompleted)
                SettingsManager.SETTINGS.PopupEventTrigger = EnumEventSetting.Completed;
            else
                SettingsManager.SETTINGS.PopupEventTrigger = EnumEventSetting.Inserted;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        private void SaveHideBtn_Click(object sender, EventArgs e)
        {
            // 0 stores no duration, which MainForm2 reads as "never minimise".
            int seconds = (int)spinAutoHide.Value;
            SettingsManager.SETTINGS.PopupAutoHideDuration = seconds > 0 ? seconds : (int?)null;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
            saveHideBtn.Enabled = false;
        }

        private void EnableSaveBtn(object sender, EventArgs e)
        {
            saveHideBtn.Enabled = true;
        }
    }
}
