/*
 * Copies the stored report settings from SettingsManager.SETTINGS into the panel's controls on
 * load, then subscribes change handlers that write each edit back and persist it at once through
 * UVSettingMgr.Save. Handlers are subscribed only after the stored values are applied, so loading
 * does not write them back. Several enabled states are derived from toggles: the filter radios and
 * checkboxes follow the auto-save toggle, the name-pattern button is on while either report toggle
 * is on, and the purge number and unit follow the purge toggle. If SETTINGS is null on load, the
 * controls keep their designer values and no handler is subscribed, so edits are not saved.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaldaLor.Code;
using DaldaLor.Code.Enums;
using DaldaLor.Forms;
using DaldaLor.Utils;

namespace DaldaLor.Panels
{
    public partial class SettingsTransactionReport : UserControl
    {
        public SettingsTransactionReport()
        {
            InitializeComponent();
        }

        private void SettingsTransactionReport_Load(object sender, EventArgs e)
        {
            if (SettingsManager.SETTINGS == null) return;

            radSaveToLocation.DialogType = Telerik.WinControls.UI.BrowseEditorDialogType.FolderBrowseDialog;
            radSaveToLocation.Value = SettingsManager.SETTINGS.ReportSaveToPath;

            tglEnableXactReports.Value = SettingsManager.SETTINGS.EnableReportCollection;
            tglXactReportAutoCollect.Value = SettingsManager.SETTINGS.ReportAutoCollect;

            // A non-zero flag set selects "Only Transactions Where" and ticks one box per flag;
            // for example Generic|FailedResult ticks the generic and failed boxes only. Zero
            // selects the All radio and leaves every box unticked.
            if (SettingsManager.SETTINGS.ReportFilters != 0)
            {
                radFilterIDs.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                chkGenericUntrained.Checked = SettingsManager.SETTINGS.ReportFilters.HasFlag(EnumSettingsFilters.Generic);
                chkIDUnclassified.Checked = SettingsManager.SETTINGS.ReportFilters.HasFlag(EnumSettingsFilters.UnClassified);
                chkFailed.Checked = SettingsManager.SETTINGS.ReportFilters.HasFlag(EnumSettingsFilters.FailedResult);
                chkAttention.Checked = SettingsManager.SETTINGS.ReportFilters.HasFlag(EnumSettingsFilters.AttentionResult);
                chkPassed.Checked = SettingsManager.SETTINGS.ReportFilters.HasFlag(EnumSettingsFilters.PassResult);
            } else {
                radAll.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
            tglEnableXactReports.Value = SettingsManager.SETTINGS.EnableReportCollection;
            tglXactReportAutoCollect.Value = SettingsManager.SETTINGS.ReportAutoCollect;
            // Reads the auto-save toggle value just assigned, so the filter controls start enabled
            // only when auto-save is on.
            SetFiltersEnabled();

            tglEncrypt.Value = SettingsManager.SETTINGS.UseEncryptedPDF;
            txtPassword.Value = SettingsManager.SETTINGS.PdfPassword;
            // The same rule is applied again in both report toggle handlers so the button stays in
            // step after each change.
            if( SettingsManager.SETTINGS.EnableReportCollection || SettingsManager.SETTINGS.ReportAutoCollect )
            {
                btnSaveNaming.Enabled = true;
            }
            else
            {
                btnSaveNaming.Enabled = false;
            }

            radSaveToLocation.ValueChanged += RadSaveToLocation_ValueChanged;
            tglEnableXactReports.ValueChanged += TglEnableXactReports_ValueChanged;
            tglXactReportAutoCollect.ValueChanged += TglReportAutoCollect_ValueChanged;
            radAll.ToggleStateChanged += RadAll_ToggleStateChanged;
            chkIDUnclassified.ToggleStateChanged += ChkIDUnclassified_ToggleStateChanged;
            chkGenericUntrained.ToggleStateChanged += ChkGenericUntrained_ToggleStateChanged;
            chkFailed.ToggleStateChanged += ChkFailed_ToggleStateChanged;
            chkAttention.ToggleStateChanged += ChkAttention_ToggleStateChanged;
            chkPassed.ToggleStateChanged += ChkPassed_ToggleStateChanged;

            tglEncrypt.ValueChanged += TglEncrypt_ValueChanged;
            // Both events call the same handler, so the password is stored whenever either fires.
            txtPassword.Leave += TxtPassword_Leave;
            txtPassword.LostFocus += TxtPassword_Leave;

            listTransactionsPurge.DisplayMember = "Value";
            listTransactionsPurge.ValueMember = "Id";

            // One item per EnumRangeType value: Id is its integer and Value its name, which is the
            // text shown. The setting stores that text, not the Id.
            listTransactionsPurge.DataSource = Enum.GetValues(typeof(EnumRangeType))
                                        .Cast<EnumRangeType>()
                                        .Select(v => new { Id = (int)v, Value = v.ToString() })
                                        .ToList();

            // The stored lapse is restored by its display text; if that leaves the text empty, the
            // check below selects the item whose Id is 0.
            listTransactionsPurge.Text = SettingsManager.SETTINGS.PurgeDocsTransactionTimeLapse;
            spinTransactionNumberUntil.Value = SettingsManager.SETTINGS.PurgeDocsTransactionTimeNum;
            tglPurgeTransactions.Value = SettingsManager.SETTINGS.TransactionPurgeToggle;

            // These purge handlers are attached after the stored purge values are applied above,
            // so those assignments do not write the values back and save.
            tglPurgeTransactions.ValueChanged += TglPurgeTransaction_ValueChanged;
            listTransactionsPurge.SelectedValueChanged += SelectTransactionPurgeTime;
            spinTransactionNumberUntil.ValueChanged += SelectTransactionPurgeTime;

            // Sets the starting state; TglPurgeTransaction_ValueChanged keeps it in step
            // afterwards.
            spinTransactionNumberUntil.Enabled = tglPurgeTransactions.Value;
            listTransactionsPurge.Enabled = tglPurgeTransactions.Value;

            // The purge handlers are already subscribed here, so selecting the default item can
            // raise SelectTransactionPurgeTime and save that unit with the current number.
            if(listTransactionsPurge.Text == "")
            {
                listTransactionsPurge.SelectedValue = 0;
            }

        }

        /// <summary>
        /// Shows the pattern editor modally; nothing is read back from it here.
        /// </summary>
        private void BtnSaveNaming_Click(object sender, EventArgs e)
        {
            FrmNamePattern frmNamePattern = new FrmNamePattern();
            frmNamePattern.ShowDialog();
        }
        /// <summary>
        /// Shared by the unit list and the number editor, so both current values are read and saved
        /// together whichever one changed. The number is cast to int; with the designer maximum of
        /// 365, a value of 30 with "Days" is stored as 30 and "Days".
        /// </summary>
        private void SelectTransactionPurgeTime(object sender, EventArgs e)
        {
            string lapseVal = "";
            decimal numberVal = 0;
            numberVal = spinTransactionNumberUntil.Value;
            lapseVal = listTransactionsPurge.Text;

            SettingsManager.SETTINGS.PurgeDocsTransactionTimeLapse = lapseVal;
            SettingsManager.SETTINGS.PurgeDocsTransactionTimeNum = (int)numberVal;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }
        /// <summary>
        /// Turning the toggle off only disables the two editors; the stored number and unit are
        /// kept.
        /// </summary>
        private void TglPurgeTransaction_ValueChanged(object sender, EventArgs e)
        {
            bool val = tglPurgeTransactions.Value;

            spinTransactionNumberUntil.Enabled = val;
            listTransactionsPurge.Enabled = val;
            SettingsManager.SETTINGS.TransactionPurgeToggle = val;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        /// <summary>
        /// Each change of the editor value stores and saves the path at once, and resets the dialog
        /// type to a folder browser and the editor to editable.
        /// </summary>
        private void RadSaveToLocation_ValueChanged(object sender, EventArgs e)
        {
            SettingsManager.SETTINGS.ReportSaveToPath = this.radSaveToLocation.Value;
            radSaveToLocation.DialogType = Telerik.WinControls.UI.BrowseEditorDialogType.FolderBrowseDialog;
            radSaveToLocation.ReadOnly = false;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }
        /// <summary>
        /// Wired to the "Save Path" button; it stores the same editor value that
        /// RadSaveToLocation_ValueChanged already saves on change.
        /// </summary>
        public void RadSaveTransRepLocBtnd(object sender, EventArgs e)
        {
            SettingsManager.SETTINGS.ReportSaveToPath = this.radSaveToLocation.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        /// <summary>
        /// Saves before re-checking the button rule, which reads both flags back from SETTINGS.
        /// </summary>
        private void TglEnableXactReports_ValueChanged(object sender, EventArgs e)
        {
            SettingsManager.SETTINGS.EnableReportCollection = this.tglEnableXactReports.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);

            if(SettingsManager.SETTINGS.EnableReportCollection || SettingsManager.SETTINGS.ReportAutoCollect)
            {
                btnSaveNaming.Enabled = true;
            }
            else
            {
                btnSaveNaming.Enabled = false;
            }
        }

        /// <summary>
        /// Only this handler sets the password box's enabled state from the toggle.
        /// </summary>
        private void TglEncrypt_ValueChanged(object sender, EventArgs e)
        {
            SettingsManager.SETTINGS.UseEncryptedPDF = this.tglEncrypt.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);

            this.txtPassword.Enabled = this.tglEncrypt.Value;
        }

        /// <summary>
        /// Each checkbox handler passes its own flag to SetReportFilterFlag, which uses the box's
        /// current Checked state.
        /// </summary>
        private void ChkIDUnclassified_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            SetReportFilterFlag((Telerik.WinControls.UI.RadCheckBox) sender, EnumSettingsFilters.UnClassified);
        }

        private void ChkGenericUntrained_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            SetReportFilterFlag((Telerik.WinControls.UI.RadCheckBox) sender, EnumSettingsFilters.Generic);
        }

        private void ChkPassed_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            SetReportFilterFlag((Telerik.WinControls.UI.RadCheckBox) sender, EnumSettingsFilters.PassResult);
        }

        private void ChkAttention_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
                SetReportFilterFlag((Telerik.WinControls.UI.RadCheckBox)sender, EnumSettingsFilters.AttentionResult);
        }

        private void ChkFailed_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            SetReportFilterFlag((Telerik.WinControls.UI.RadCheckBox) sender, EnumSettingsFilters.FailedResult);
        }

        /// <summary>
        /// Selecting All unticks all five boxes; each untick raises that box's handler, which
        /// clears its flag and saves, so none of the five flags remain set. Selecting the other
        /// radio turns All off and only refreshes the enabled states.
        /// </summary>
        private void RadAll_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (radAll.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                chkAttention.Checked = false;
                chkFailed.Checked = false;
                chkGenericUntrained.Checked = false;
                chkIDUnclassified.Checked = false;
                chkPassed.Checked = false;
            }
            SetFiltersEnabled();
        }

        /// <summary>
        /// Auto-save drives both the filter controls' enabled state and, together with the view
        /// toggle, the name-pattern button.
        /// </summary>
        private void TglReportAutoCollect_ValueChanged(object sender, EventArgs e)
        {
            bool val = tglXactReportAutoCollect.Value;
            SettingsManager.SETTINGS.ReportAutoCollect = val;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);

            SetFiltersEnabled();

            if(SettingsManager.SETTINGS.EnableReportCollection || SettingsManager.SETTINGS.ReportAutoCollect)
            {
                btnSaveNaming.Enabled = true;
            }
            else
            {
                btnSaveNaming.Enabled = false;
            }
        }
        /// <summary>
        /// The filter radios and checkboxes follow the auto-save toggle, not which radio button is
        /// chosen.
        /// </summary>
        private void SetFiltersEnabled()
        {
            bool val = tglXactReportAutoCollect.Value;
            radAll.Enabled = val;
            radFilterIDs.Enabled = val;
            chkIDUnclassified.Enabled = val;
            chkGenericUntrained.Enabled = val;
            chkFailed.Enabled = val;
            chkAttention.Enabled = val;
            chkPassed.Enabled = val;
        }

        /// <summary>
        /// Sets or clears one bit, leaving the rest; for example with Generic|FailedResult stored,
        /// unticking the failed box applies &amp;= ~FailedResult and leaves Generic. Every call
        /// saves the settings.
        /// </summary>
        private void SetReportFilterFlag(Telerik.WinControls.UI.RadCheckBox sender, EnumSettingsFilters setFlag)
        {
            if (sender.Checked)
            {
                SettingsManager.SETTINGS.ReportFilters |= setFlag;
            }
            else
            {
                SettingsManager.SETTINGS.ReportFilters &= ~setFlag;
            }
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        /// <summary>
        /// Stores the box's Text, while load fills it through Value.
        /// </summary>
        private void TxtPassword_Leave(object sender, EventArgs e)
        {
            SettingsManager.SETTINGS.PdfPassword = this.txtPassword.Text;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        /// <summary>
        /// Opens Explorer on the stored path, quoted so paths with spaces pass as one argument; if
        /// the folder does not exist only a message is shown.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            if ( Directory.Exists(SettingsManager.SETTINGS.ReportSaveToPath) )
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.Arguments = $"\"{SettingsManager.SETTINGS.ReportSaveToPath}\"";
                startInfo.FileName = "explorer.exe";

                Process.Start(startInfo);
            }
            else
            {
                MessageBox.Show($"{SettingsManager.SETTINGS.ReportSaveToPath} Directory does not exist!");
            }

        }
    }
}
