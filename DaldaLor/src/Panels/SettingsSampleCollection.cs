/*
 * Binds the sample-collection settings panel to the shared SettingsManager.SETTINGS object and
 * writes every change straight back through UVSettingMgr.Save. On Load the controls are first
 * filled from the stored settings and only then are the change handlers attached, so restoring
 * values does not trigger saves. Each handler then updates one setting and saves at once. The five
 * filter checkboxes each map to one bit of SampleFilters, where zero means all transactions. The
 * file-name-pattern button is enabled whenever either sample collection or auto-collect is on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Telerik.WinControls.UI;
using DaldaLor.Code.Enums;
using DaldaLor.Code;
using DaldaLor.Forms;
using DaldaLor.Utils;
using System.Windows.Forms;

namespace DaldaLor.Panels
{
    public partial class SettingsSampleCollection : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Releases the container created in InitializeComponent, which owns toolTip1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialization
        public SettingsSampleCollection()
        {
            this.InitializeComponent();

            // Applies radLabel5's small italic font and size again after the designer code, so
            // these are the values that stay in effect.
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 7, System.Drawing.FontStyle.Italic);
            this.radLabel5.Size = new System.Drawing.Size(86, 16);

        }

        private void SettingsSampleCollection_Load(object sender, System.EventArgs e)
        {
            // A folder dialog makes the stored value a directory path, which BtnShow_Click later
            // checks with Directory.Exists.
            this.radSaveToLocation.DialogType = BrowseEditorDialogType.FolderBrowserDialog;
            PopulateSampleCollectionPanel();
            // Same enable rule as in both toggle handlers: the button is off only when collection
            // and auto-collect are both false.
            if (SettingsManager.SETTINGS.EnableSampleCollection == true || SettingsManager.SETTINGS.SampleAutoCollect == true)
            {
                this.btnSaveNaming.Enabled = true;
            }
            else
            {
                this.btnSaveNaming.Enabled = false;
            }

            // Attached after PopulateSampleCollectionPanel so that setting checked states from the
            // stored flags does not write them back and save.
            this.chkIDUnclassified.ToggleStateChanged += new StateChangedEventHandler(this.ChkIDUnclassified_ToggleStateChanged);
            this.chkGenericUntrained.ToggleStateChanged += new StateChangedEventHandler(this.ChkGenericUntrained_ToggleStateChanged);
            this.radAll.ToggleStateChanged += new StateChangedEventHandler(this.RadAll_ToggleStateChanged);
            this.chkFailed.ToggleStateChanged += new StateChangedEventHandler(this.ChkFailed_ToggleStateChanged);
            this.chkAttention.ToggleStateChanged += new StateChangedEventHandler(this.ChkAttention_ToggleStateChanged);
            this.chkPassed.ToggleStateChanged += new StateChangedEventHandler(this.ChkPassed_ToggleStateChanged);

            this.tglEnableSampleCollection.ValueChanged += new System.EventHandler(this.TglEnableSampleCollection_ValueChanged);
            this.tglSampleAutoCollect.ValueChanged += new System.EventHandler(this.TglSampleAutoCollect_ValueChanged);
            this.radSaveToLocation.ValueChanged += new System.EventHandler(this.RadSaveToLocation_ValueChanged);

            this.tglPurgeSample.ValueChanged += new System.EventHandler(this.TglPurgeSample_ValueChanged);
            // The purge unit and count are restored after PopulateSampleCollectionPanel has bound
            // the list's DataSource, and before SelectPurgeTime is attached.
            this.listSamplePurge.Text = SettingsManager.SETTINGS.PurgeDocsSampleTimeLapse;
            this.spinSampleNumberUntil.Value = SettingsManager.SETTINGS.PurgeDocsSampleTimeNum;
            this.listSamplePurge.SelectedValueChanged += new System.EventHandler(this.SelectPurgeTime);
            this.spinSampleNumberUntil.ValueChanged += new System.EventHandler(this.SelectPurgeTime);
            // An empty or "Days" unit selects the item whose Id is 0. SelectPurgeTime is already
            // attached at this point, so this can save the settings.
            if(listSamplePurge.Text == "" || listSamplePurge.Text == "Days")
            {
                this.listSamplePurge.Text = "Days";
                this.listSamplePurge.SelectedValue = 0;
            }
        }


        private void PopulateSampleCollectionPanel()
        {
            // Initialization
            if (SettingsManager.SETTINGS is null)
            {
                return;
            }

            // Save To
            this.radSaveToLocation.Value = SettingsManager.SETTINGS.SampleSaveToPath;

            // Enable
            this.tglEnableSampleCollection.Value = SettingsManager.SETTINGS.EnableSampleCollection;
            this.tglSampleAutoCollect.Value = SettingsManager.SETTINGS.SampleAutoCollect;

            // Sample Filters
            {
                // Any nonzero flag set selects filtered mode, and each checkbox shows one bit. For
                // example, Generic|FailedResult turns on radFilterIDs and checks only
                // chkGenericUntrained and chkFailed. Zero always reloads as "All", even if
                // radFilterIDs was chosen with nothing checked.
                if (SettingsManager.SETTINGS.SampleFilters != 0)
                {
                    // If any are checked, then ALL doesn't apply
                    this.radFilterIDs.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;

                    this.chkGenericUntrained.Checked = SettingsManager.SETTINGS.SampleFilters.HasFlag(EnumSettingsFilters.Generic);
                    this.chkIDUnclassified.Checked = SettingsManager.SETTINGS.SampleFilters.HasFlag(EnumSettingsFilters.UnClassified);
                    this.chkFailed.Checked = SettingsManager.SETTINGS.SampleFilters.HasFlag(EnumSettingsFilters.FailedResult);
                    this.chkAttention.Checked = SettingsManager.SETTINGS.SampleFilters.HasFlag(EnumSettingsFilters.AttentionResult);
                    this.chkPassed.Checked = SettingsManager.SETTINGS.SampleFilters.HasFlag(EnumSettingsFilters.PassResult);
                }
                else
                {
                    // All
                    this.radAll.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }

            }

            // Filter controls follow the auto-collect toggle, which was just set from the
            // settings.
            this.SetFiltersEnabled();

            this.tglPurgeSample.Value = SettingsManager.SETTINGS.SamplePurgeToggle;
            this.spinSampleNumberUntil.Enabled = tglPurgeSample.Value;
            this.listSamplePurge.Enabled = tglPurgeSample.Value;
            // The names are taken with nameof, and the type arguments do not affect them. The
            // items are IdValuePair<int, string>, so Id is the enum's integer value and Value is
            // its name.
            listSamplePurge.DisplayMember = nameof(IdValuePair<EnumRangeType, string>.Value);
            listSamplePurge.ValueMember = nameof(IdValuePair<EnumRangeType, string>.Id);
            listSamplePurge.DataSource = Enum.GetValues(typeof(EnumRangeType))
                .Cast<EnumRangeType>()
                .Select(v => new IdValuePair<int, string>((int)v, v.ToString()))
                .ToList();


            return;

        }

        #endregion

        #region Events



        /// <summary>
        /// Each filter checkbox handler maps its box to exactly one EnumSettingsFilters bit through
        /// SetSampleFilterFlag.
        /// </summary>
        private void ChkIDUnclassified_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            SetSampleFilterFlag((RadCheckBox)sender, EnumSettingsFilters.UnClassified);
        }

        private void ChkGenericUntrained_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            SetSampleFilterFlag((RadCheckBox)sender, EnumSettingsFilters.Generic);
        }

        private void ChkPassed_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            SetSampleFilterFlag((RadCheckBox)sender, EnumSettingsFilters.PassResult);
        }

        private void ChkAttention_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            SetSampleFilterFlag((RadCheckBox)sender, EnumSettingsFilters.AttentionResult);
        }

        private void ChkFailed_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            SetSampleFilterFlag((RadCheckBox)sender, EnumSettingsFilters.FailedResult);
        }

        private void RadAll_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Unchecking each box fires that box's own handler, which clears its bit and saves.
            // Nothing here writes the setting when radAll turns off.
            if (this.radAll.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                // Clear filters
                this.chkAttention.Checked = false;
                this.chkFailed.Checked = false;
                this.chkGenericUntrained.Checked = false;
                this.chkIDUnclassified.Checked = false;
                this.chkPassed.Checked = false;
            }

            this.SetFiltersEnabled();
        }

        private void TglSampleAutoCollect_ValueChanged(object sender, EventArgs e)
        {
            // The toggle's new value is saved before SetFiltersEnabled reads the same toggle.
            bool enabled = this.tglSampleAutoCollect.Value;

            SettingsManager.SETTINGS.SampleAutoCollect = enabled;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);

            this.SetFiltersEnabled();

            if (SettingsManager.SETTINGS.EnableSampleCollection == true || SettingsManager.SETTINGS.SampleAutoCollect == true)
            {
                this.btnSaveNaming.Enabled = true;
            }
            else
            {
                this.btnSaveNaming.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the toggle control rather than the stored setting, so it reflects the control's
        /// state even before a save.
        /// </summary>
        private void SetFiltersEnabled()
        {
            bool enabled = this.tglSampleAutoCollect.Value;
            this.radAll.Enabled = enabled;
            this.radFilterIDs.Enabled = enabled;
            this.chkIDUnclassified.Enabled = enabled;
            this.chkGenericUntrained.Enabled = enabled;
            this.chkFailed.Enabled = enabled;
            this.chkAttention.Enabled = enabled;
            this.chkPassed.Enabled = enabled;
        }

        /// <summary>
        /// Setting ORs the bit in and clearing ANDs with its complement, so other bits are kept.
        /// For example, Generic|FailedResult with Failed unchecked becomes Generic. Repeating
        /// either operation on a bit already in that state changes nothing.
        /// </summary>
        private void SetSampleFilterFlag(RadCheckBox sender, EnumSettingsFilters setFlag)
        {
            if (sender.Checked)
            {
                SettingsManager.SETTINGS.SampleFilters |= setFlag;
            }
            else
            {
                SettingsManager.SETTINGS.SampleFilters &= ~setFlag;
            }
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        /// <summary>
        /// Shared by the count spinner and the unit list. Each change saves both values together,
        /// so they stay consistent.
        /// </summary>
        private void SelectPurgeTime(object sender, System.EventArgs e)
        {
            string timeLapse = "";
            decimal time = new decimal();

            time = spinSampleNumberUntil.Value;
            // Stores the displayed text, which is the enum member's name from the DataSource.
            timeLapse = listSamplePurge.Text;
            
            SettingsManager.SETTINGS.PurgeDocsSampleTimeLapse = timeLapse;
            // The decimal is truncated toward zero when cast to int. The designer caps the
            // spinner's Maximum at 365.
            SettingsManager.SETTINGS.PurgeDocsSampleTimeNum = (int)time;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        private void TglPurgeSample_ValueChanged(object sender, System.EventArgs e)
        {
            // The count and unit inputs are usable only while purging is on, matching the state
            // set at load.
            bool purgeTool = this.tglPurgeSample.Value;
            this.spinSampleNumberUntil.Enabled = purgeTool;
            this.listSamplePurge.Enabled = purgeTool;
            SettingsManager.SETTINGS.SamplePurgeToggle = purgeTool;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }



        private void TglEnableSampleCollection_ValueChanged(object sender, System.EventArgs e)
        {
            // Saved before the button rule runs, because that rule reads the stored setting.
            SettingsManager.SETTINGS.EnableSampleCollection = this.tglEnableSampleCollection.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
            if (SettingsManager.SETTINGS.EnableSampleCollection == true || SettingsManager.SETTINGS.SampleAutoCollect == true)
            {
                this.btnSaveNaming.Enabled = true;
            }
            else
            {
                this.btnSaveNaming.Enabled = false;
            }
        }

        private void RadSaveToLocation_ValueChanged(object sender, System.EventArgs e)
        {
            // Saves on every value change, so the path is stored as soon as the browse editor
            // reports it.
            SettingsManager.SETTINGS.SampleSaveToPath = this.radSaveToLocation.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS, true);
        }

        private void BtnShow_Click(object sender, System.EventArgs e)
        {

            // Explorer is started only for an existing directory, with the path passed as its
            // argument. Otherwise the path is shown in a message.
            if (Directory.Exists(SettingsManager.SETTINGS.SampleSaveToPath))
            {
                ProcessStartInfo startInfo = new ProcessStartInfo
                {
                    Arguments = SettingsManager.SETTINGS.SampleSaveToPath,
                    FileName = "explorer.exe"
                };

                Process.Start(startInfo);
            }
            else
            {

                MessageBox.Show(String.Format("{0} Directory does not exist!", SettingsManager.SETTINGS.SampleSaveToPath));
            }
        }

        private void BtnSaveNaming_Click(object sender, System.EventArgs e)
        {
            // Modal dialog. Nothing is read back from it here.
            var dlg = new FrmNamePattern();
            dlg.ShowDialog();
        }

        #endregion



    }
}
