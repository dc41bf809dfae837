/*
 * Edits general application settings: permission and capture toggles, launch at startup,
 * auto-update, auto-clear delay, scanner usage threshold and scan counter, plus a button that
 * opens the log folder. Values come from SettingsManager.SETTINGS and SettingsManager.TOPSETTINGS.
 * They are loaded on Load before the change handlers are attached, and each handler writes its
 * value back and calls UVSettingMgr.Save immediately. Some handlers also change the operating
 * system: auto-update enables or disables a Task Scheduler task, and the startup toggle goes
 * through MainPresenter.SetWindowsStartup. The log folder is worked out from the NLog "file"
 * target's file name.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using NLog.Targets;
using NLog;
using Telerik.WinControls.UI;
using Microsoft.Win32.TaskScheduler;
using DaldaLor.Code;
using DaldaLor.Presenters;
using DaldaLor.Utils;
using Task = System.Threading.Tasks.Task;

namespace DaldaLor.Panels
{
    public partial class SettingsGeneral : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The "file" NLog logger; records failures from the auto-update and log-folder handlers.
        /// </summary>
        private readonly NLog.Logger logger;
        private System.ComponentModel.IContainer components;

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadToggleSwitch tglAllowAnyUserToModify;
        private Telerik.WinControls.UI.RadToggleSwitch tglAutoClearTransactionResult;
        private Telerik.WinControls.UI.RadToggleSwitch tglEnableContactlessChipCapture;
        private Telerik.WinControls.UI.RadToggleSwitch tglEnableDuplexCapture;
        private Telerik.WinControls.UI.RadToggleSwitch tglPromptRetryOnScanFail;
        private Telerik.WinControls.UI.RadToggleSwitch tglLaunchAtWindowsStartup;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadSpinEditor intClearSeconds;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadSpinEditor spinThreshold;
        private Telerik.WinControls.UI.RadLabel lblXactCountStatus;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadButton btnReset;
        private Telerik.WinControls.UI.RadButton btnShow;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private RadToggleSwitch tglHideMilitaryImages;
        private RadLabel radLabel13;
        private RadToggleSwitch tglAutoUpdate;

        public SettingsGeneral()
        {
            InitializeComponent();
            // Set after InitializeComponent, so this 0–20000 range replaces any designer limits.
            spinThreshold.Maximum = 20000;
            spinThreshold.Minimum = 0;
            logger = LogManager.GetLogger("file");
        }

        private void PopulateGeneralPanel()
        {
            // In the designer, returns before SettingsManager is touched.
            if (Program.InDesignMode)
            {
                return;
            }

            this.tglAllowAnyUserToModify.Value = SettingsManager.SETTINGS.AllowAnyUserToModify;
            this.tglEnableContactlessChipCapture.Value = SettingsManager.SETTINGS.EnableContactlessChipCapture;
            // Nullable settings that are unset show as off.
            this.tglEnableDuplexCapture.Value = SettingsManager.SETTINGS.EnableDuplexCapture ?? false;
            this.tglPromptRetryOnScanFail.Value = SettingsManager.SETTINGS.PromptRetryOnScanFail;
            this.tglLaunchAtWindowsStartup.Value = SettingsManager.SETTINGS.LaunchAtWindowsStartup;
            this.tglAutoUpdate.Value = SettingsManager.SETTINGS.EnableAutoUpdate ?? false;
            this.tglAutoClearTransactionResult.Value = SettingsManager.SETTINGS.EnableAutoClearTransactionResult;
            // An unset delay shows as 120 seconds.
            this.intClearSeconds.Value = SettingsManager.SETTINGS.AutoClearTransactionResult ?? 120;
            this.spinThreshold.Value = SettingsManager.TOPSETTINGS.ScannerUsageThreshold;
            // An unset reset date shows the short date of DateTime.MinValue, because
            // GetValueOrDefault returns the default DateTime.
            this.lblXactCountStatus.Text = $"Scans : {SettingsManager.TOPSETTINGS.TransactionCount}.  Last reset date {SettingsManager.TOPSETTINGS.TransactionResetDate.GetValueOrDefault().ToShortDateString()}";
        }

        private void SettingsGeneral_Load(object sender, EventArgs e)
        {
            if (Program.InDesignMode)
            {
                return;
            }

            // Filled before the handlers are attached, so loading values does not trigger saves.
            PopulateGeneralPanel();
            this.tglAllowAnyUserToModify.ValueChanged += this.TglAllowAnyUserToModify_ValueChanged;
            this.tglAutoClearTransactionResult.ValueChanged += this.TglAutoClearTransactionResult_ValueChanged;
            this.tglEnableContactlessChipCapture.ValueChanged += this.TglEnableContactlessChipCapture_ValueChanged;
            this.tglEnableDuplexCapture.ValueChanged += this.TglEnableDuplexCapture_ValueChanged;
            this.tglPromptRetryOnScanFail.ValueChanged += this.TglPromptRetryOnScanFail_ValueChanged;
            this.tglLaunchAtWindowsStartup.ValueChanged += this.TglLaunchAtWindowsStartup_ValueChanged;
            this.intClearSeconds.ValueChanged += this.IntClearSeconds_ValueChanged;
            // ValueChanging runs before ValueChanged and can cancel the change; it enforces the
            // lower limit below.
            this.intClearSeconds.ValueChanging += this.IntClearSeconds_ValueChanging;
            this.spinThreshold.ValueChanged += this.SpinThreshold_ValueChanged;
            this.tglAutoUpdate.ValueChanged += this.TglAutoUpdate_ValueChanged;
        }

        private void TglAllowAnyUserToModify_ValueChanged(object sender, EventArgs e)
        {
            SettingsManager.SETTINGS.AllowAnyUserToModify = this.tglAllowAnyUserToModify.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void TglAutoClearTransactionResult_ValueChanged(object sender, EventArgs e)
        {
            if (this.tglAutoClearTransactionResult.Value == true)
            {
                this.intClearSeconds.Enabled = true;
                // Setting the spinner restores the stored delay, or 120 seconds. If that changes
                // the spinner, IntClearSeconds_ValueChanged stores the value and saves.
                this.intClearSeconds.Value = SettingsManager.SETTINGS.AutoClearTransactionResult ?? 120; // default to 2 minutes
                SettingsManager.SETTINGS.EnableAutoClearTransactionResult = true;
            }
            else
            {
                // The stored delay is kept when disabled, so turning auto-clear back on restores
                // it.
                this.intClearSeconds.Enabled = false;
                SettingsManager.SETTINGS.EnableAutoClearTransactionResult = false;
            }
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void TglAutoUpdate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                using (var ts = new TaskService())
                {
                    // The task is looked up by its fixed name. If it is missing, the setting is
                    // forced off, but the toggle itself keeps the user's choice.
                    var task = ts.GetTask(KeyStrings.UPDATER_TASK_NAME);
                    if (task == null)
                    {
                        SettingsManager.SETTINGS.EnableAutoUpdate = false;
                        MessageBox.Show("Auto-Update Scheduler Task not found. Please contact ZENVILIX Support.");
                    }
                    else
                    {
                        SettingsManager.SETTINGS.EnableAutoUpdate = this.tglAutoUpdate.Value;
                        // The scheduled task is enabled or disabled to match the toggle. Stop ends
                        // any instance already running.
                        task.Enabled = this.tglAutoUpdate.Value;
                        task.Stop(); // in case it is running
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Unable to modify auto-update setting.");
                MessageBox.Show("Unable to modify auto-update setting, please check the logs. You may need to start ZENVILIX in Administrator mode.");
            }
            finally
            {
                // Runs on every path, so whatever SETTINGS holds at this point is saved.
                UVSettingMgr.Save(SettingsManager.SETTINGS);
            }

        }
        private void TglEnableContactlessChipCapture_ValueChanged(object sender, EventArgs e)
        {
            SettingsManager.SETTINGS.EnableContactlessChipCapture = this.tglEnableContactlessChipCapture.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void TglEnableDuplexCapture_ValueChanged(object sender, EventArgs e)
        {
            SettingsManager.SETTINGS.EnableDuplexCapture = this.tglEnableDuplexCapture.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }
        private void TglPromptRetryOnScanFail_ValueChanged(object sender, EventArgs e)
        {
            SettingsManager.SETTINGS.PromptRetryOnScanFail = this.tglPromptRetryOnScanFail.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void TglLaunchAtWindowsStartup_ValueChanged(object sender, EventArgs e)
        {
            SettingsManager.SETTINGS.LaunchAtWindowsStartup = this.tglLaunchAtWindowsStartup.Value;
            // The setting is saved before the registry change is attempted. If that change fails,
            // the stored value still matches the toggle and only a message is shown.
            UVSettingMgr.Save(SettingsManager.SETTINGS);
            var pres = new MainPresenter();
            if (!pres.SetWindowsStartup(SettingsManager.SETTINGS.LaunchAtWindowsStartup))
            {
                // failed to set registry value
                MessageBox.Show("Unable to modify startup registry setting, please check the logs. You may need to start ZENVILIX in Administrator mode.");
            }
        }

        private void IntClearSeconds_ValueChanged(object sender, EventArgs e)
        {
            // The decimal spinner value is truncated to whole seconds.
            SettingsManager.SETTINGS.AutoClearTransactionResult = (int)this.intClearSeconds.Value;
            UVSettingMgr.Save(SettingsManager.SETTINGS);
        }

        private void IntClearSeconds_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Only decreases are checked. For example, 5→2 is cancelled and 5→3 is allowed. A rise
            // from 1 to 2 is not a decrease, so it passes.
            if ((decimal)e.NewValue < (decimal)e.OldValue)
            {
                if ((decimal)e.NewValue < 3)
                {
                    e.Cancel = true; // Prevent value from decreasing below 3
                }
            }
        }

        private void SpinThreshold_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The threshold lives in TOPSETTINGS. Any exception while storing or saving is
                // swallowed without a message.
                SettingsManager.TOPSETTINGS.ScannerUsageThreshold = (int)this.spinThreshold.Value;             
                UVSettingMgr.Save(SettingsManager.SETTINGS);
            }
            catch (Exception)
            {
                return;
            }
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Zeroes the scan counter and stamps the reset time with the local current time.
                SettingsManager.TOPSETTINGS.TransactionCount = 0;
                SettingsManager.TOPSETTINGS.TransactionResetDate = DateTime.Now;
                // Passes isManualEdit: false, unlike the other saves in these panels.
                UVSettingMgr.Save(SettingsManager.SETTINGS, isManualEdit: false);
                // Refreshes the label in the same format as PopulateGeneralPanel.
                this.lblXactCountStatus.Text = $"Scans : {SettingsManager.TOPSETTINGS.TransactionCount}.  Last reset date {SettingsManager.TOPSETTINGS.TransactionResetDate.GetValueOrDefault().ToShortDateString()}";
            }
            catch (Exception)
            {
                return;
            }
        }

        private void BtnShow_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing target gives null and is reported below. A target of another type
                // makes the cast throw, which the catch handles.
                FileTarget fileTarget = (FileTarget)LogManager.Configuration.FindTargetByName("file");
                if (fileTarget is null)
                {
                    throw new ApplicationException("Cannot identify log file location: NLOG target not found.");
                }
                var logEvent = new LogEventInfo
                {
                    TimeStamp = DateTime.Now,
                    Level = LogLevel.Debug
                };
                // Only a SimpleLayout yields raw text. Any other layout kind gives null and
                // triggers the exception below.
                var filePath = (fileTarget.FileName as global::NLog.Layouts.SimpleLayout)?.Text;
                if (string.IsNullOrEmpty(filePath))
                {
                    throw new ApplicationException($"Cannot identify log file location: cannot parse file name.");
                }
                // Replaces the NLog special-folder token with the real CommonApplicationData path.
                filePath = filePath.Replace("${specialfolder:folder=CommonApplicationData}", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                // Cuts at the last '$' and also drops the character before it. For example,
                // "C:\ProgramData\logs\${shortdate}.log" becomes "C:\ProgramData\logs". With no
                // '$', the length becomes -2 and Substring throws, which the catch reports.
                filePath = filePath.Substring(0, (filePath.LastIndexOf("$") - 1));
                // Check if the directory exists
                if (Directory.Exists(filePath))
                {
                    // The path is quoted so Explorer receives folders containing spaces as one
                    // argument.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo()
                    {
                        Arguments = "\"" + filePath + "\"",
                        FileName = "explorer.exe"
                    });
                }
                else
                {
                    MessageBox.Show($"{filePath} Directory does not exist!");
                }
            }
            catch (Exception ex)
            {
                // Every failure above, including the ApplicationExceptions thrown on purpose, is
                // logged and shown with its message.
                logger.Error(ex, "Unable to open log file location.");
                MessageBox.Show("Unable to open log file location: Error " + ex.Message);
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
