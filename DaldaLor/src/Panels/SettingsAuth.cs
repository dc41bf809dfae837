/*
 * Builds a Telerik settings panel for how authentication results are displayed, and keeps it in
 * step with the shared SettingsManager.SETTINGS object. On Load, PopulateAuthPanel copies the
 * stored values into the switches and radio buttons, and only then are the change handlers
 * attached, so filling the controls writes nothing back. Each handler updates one field of
 * SETTINGS and saves the whole object through UVSettingMgr.Save. The attention switch and its
 * Pass/Fail radio group share one setting: None while the switch is off, and Pass or Fail while it
 * is on.
 */
using System;
using System.Windows.Forms;

using DaldaLor.Code;
using DaldaLor.Utils;
using Telerik.WinControls;
using System.ComponentModel;
using DaldaLor.Code.Enums;

namespace DaldaLor.Panels
{
    public class SettingsAuth : UserControl
    {
        IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // The components container owns toolTip1, so disposing it releases the tooltip. This
            // runs only on an explicit Dispose, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsAuth));
            tglShouldReportAttentionResults = new Telerik.WinControls.UI.RadToggleSwitch();
            radLabel1 = new Telerik.WinControls.UI.RadLabel();
            tglShowPassedInDetails = new Telerik.WinControls.UI.RadToggleSwitch();
            radLabel2 = new Telerik.WinControls.UI.RadLabel();
            radReportAsPass = new Telerik.WinControls.UI.RadRadioButton();
            radReportAsFail = new Telerik.WinControls.UI.RadRadioButton();
            grpReportAttentionAs = new Telerik.WinControls.UI.RadGroupBox();
            grpAuthSensitivity = new Telerik.WinControls.UI.RadGroupBox();
            radSensitivtyHigh = new Telerik.WinControls.UI.RadRadioButton();
            radSensitivtyMedium = new Telerik.WinControls.UI.RadRadioButton();
            radSensitivtyLow = new Telerik.WinControls.UI.RadRadioButton();
            radLabel3 = new Telerik.WinControls.UI.RadLabel();
            radLabel4 = new Telerik.WinControls.UI.RadLabel();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)tglShouldReportAttentionResults).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radLabel1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tglShowPassedInDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radLabel2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radReportAsPass).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radReportAsFail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpReportAttentionAs).BeginInit();
            grpReportAttentionAs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grpAuthSensitivity).BeginInit();
            grpAuthSensitivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radSensitivtyHigh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radSensitivtyMedium).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radSensitivtyLow).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radLabel3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radLabel4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tglShouldReportAttentionResults
            // 
            tglShouldReportAttentionResults.Location = new System.Drawing.Point(15, 90);
            tglShouldReportAttentionResults.Name = "tglShouldReportAttentionResults";
            tglShouldReportAttentionResults.OffText = "do not report";
            tglShouldReportAttentionResults.OnText = "report";
            tglShouldReportAttentionResults.Size = new System.Drawing.Size(60, 18);
            tglShouldReportAttentionResults.TabIndex = 0;
            toolTip1.SetToolTip(tglShouldReportAttentionResults, "If turned on, Attention results will be overridden as either Pass or Fail according to your selection below.");
            tglShouldReportAttentionResults.Value = false;
            // 
            // radLabel1
            // 
            radLabel1.Location = new System.Drawing.Point(81, 86);
            radLabel1.MaximumSize = new System.Drawing.Size(440, 0);
            radLabel1.Name = "radLabel1";
            radLabel1.RootElement.MaxSize = new System.Drawing.Size(440, 0);
            radLabel1.Size = new System.Drawing.Size(215, 15);
            radLabel1.TabIndex = 1;
            radLabel1.Text = "Display 'Attention' inspection results as:";
            toolTip1.SetToolTip(radLabel1, "If turned on, Attention results will be overridden as either Pass or Fail according to your selection below.");
            radLabel1.UseCompatibleTextRendering = false;
            // 
            // tglShowPassedInDetails
            // 
            tglShowPassedInDetails.Location = new System.Drawing.Point(15, 265);
            tglShowPassedInDetails.Name = "tglShowPassedInDetails";
            tglShowPassedInDetails.OffText = "do not show";
            tglShowPassedInDetails.OnText = "show";
            tglShowPassedInDetails.Size = new System.Drawing.Size(60, 18);
            tglShowPassedInDetails.TabIndex = 2;
            toolTip1.SetToolTip(tglShowPassedInDetails, "If selected. all authentication catagories will be shown on the Authentication results page. If not selected, only categories with Attention or Fail results will be shown");
            // 
            // radLabel2
            // 
            radLabel2.Location = new System.Drawing.Point(81, 260);
            radLabel2.Name = "radLabel2";
            radLabel2.Size = new System.Drawing.Size(357, 18);
            radLabel2.TabIndex = 3;
            radLabel2.Text = "Show 'Passed' authentication results in the authentication details page";
            toolTip1.SetToolTip(radLabel2, "If selected. all authentication catagories will be shown on the Authentication results page. If not selected, only categories with Attention or Fail results will be shown");
            // 
            // radReportAsPass
            // 
            radReportAsPass.Location = new System.Drawing.Point(20, 20);
            radReportAsPass.Name = "radReportAsPass";
            radReportAsPass.Size = new System.Drawing.Size(100, 18);
            radReportAsPass.TabIndex = 4;
            radReportAsPass.TabStop = false;
            radReportAsPass.Text = "Display as 'Pass'";
            toolTip1.SetToolTip(radReportAsPass, "Select this choice to convert Attention results to Pass results");
            // 
            // radReportAsFail
            // 
            radReportAsFail.Location = new System.Drawing.Point(20, 64);
            radReportAsFail.Name = "radReportAsFail";
            radReportAsFail.Size = new System.Drawing.Size(95, 18);
            radReportAsFail.TabIndex = 5;
            radReportAsFail.TabStop = false;
            radReportAsFail.Text = "Display as 'Fail'";
            toolTip1.SetToolTip(radReportAsFail, "Select this choice to convert Attention results to Fail results");
            // 
            // grpReportAttentionAs
            // 
            grpReportAttentionAs.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            grpReportAttentionAs.Controls.Add(radReportAsPass);
            grpReportAttentionAs.Controls.Add(radReportAsFail);
            grpReportAttentionAs.HeaderText = "";
            grpReportAttentionAs.Location = new System.Drawing.Point(81, 120);
            grpReportAttentionAs.Name = "grpReportAttentionAs";
            grpReportAttentionAs.Size = new System.Drawing.Size(250, 100);
            grpReportAttentionAs.TabIndex = 6;
            // 
            // radLabel4
            // 
            radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            radLabel4.Location = new System.Drawing.Point(15, 16);
            radLabel4.Name = "radLabel4";
            radLabel4.Size = new System.Drawing.Size(223, 29);
            radLabel4.TabIndex = 9;
            radLabel4.Text = "Authentication Settings";
            // 
            // toolTip1
            // 
            toolTip1.AutoPopDelay = 10000;
            toolTip1.InitialDelay = 500;
            toolTip1.IsBalloon = true;
            toolTip1.ReshowDelay = 100;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new System.Drawing.Point(796, 16);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(32, 32);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 10;
            pictureBox1.TabStop = false;
            toolTip1.SetToolTip(pictureBox1, "Hover over the controls on this page to get detailed information");
            // 
            // SettingsAuth
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            AutoScroll = true;
            AutoSize = true;
            Controls.Add(pictureBox1);
            Controls.Add(radLabel4);
            Controls.Add(radLabel3);
            Controls.Add(grpReportAttentionAs);
            Controls.Add(radLabel2);
            Controls.Add(tglShowPassedInDetails);
            Controls.Add(radLabel1);
            Controls.Add(tglShouldReportAttentionResults);
            Location = new System.Drawing.Point(1, 1);
            Margin = new Padding(0);
            Name = "_settingsAuth";
            Size = new System.Drawing.Size(844, 599);
            Load += SettingsAuth_Load;
            ((System.ComponentModel.ISupportInitialize)tglShouldReportAttentionResults).EndInit();
            ((System.ComponentModel.ISupportInitialize)radLabel1).EndInit();
            ((System.ComponentModel.ISupportInitialize)tglShowPassedInDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)radLabel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)radReportAsPass).EndInit();
            ((System.ComponentModel.ISupportInitialize)radReportAsFail).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpReportAttentionAs).EndInit();
            grpReportAttentionAs.ResumeLayout(false);
            grpReportAttentionAs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)grpAuthSensitivity).EndInit();
            grpAuthSensitivity.ResumeLayout(false);
            grpAuthSensitivity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)radSensitivtyHigh).EndInit();
            ((System.ComponentModel.ISupportInitialize)radSensitivtyMedium).EndInit();
            ((System.ComponentModel.ISupportInitialize)radSensitivtyLow).EndInit();
            ((System.ComponentModel.ISupportInitialize)radLabel3).EndInit();
            ((System.ComponentModel.ISupportInitialize)radLabel4).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        /// <summary>
        /// Only builds the controls; the handlers that persist changes are attached later, in
        /// SettingsAuth_Load.
        /// </summary>
        public SettingsAuth()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Designer-created child controls, assigned in InitializeComponent and read by the load
        /// and change handlers below.
        /// </summary>
        Telerik.WinControls.UI.RadToggleSwitch tglShouldReportAttentionResults;
        Telerik.WinControls.UI.RadLabel radLabel1;
        Telerik.WinControls.UI.RadToggleSwitch tglShowPassedInDetails;
        Telerik.WinControls.UI.RadLabel radLabel2;
        Telerik.WinControls.UI.RadRadioButton radReportAsPass;
        Telerik.WinControls.UI.RadRadioButton radReportAsFail;
        Telerik.WinControls.UI.RadGroupBox grpReportAttentionAs;
        Telerik.WinControls.UI.RadGroupBox grpAuthSensitivity;
        Telerik.WinControls.UI.RadRadioButton radSensitivtyHigh;
        Telerik.WinControls.UI.RadRadioButton radSensitivtyMedium;
        Telerik.WinControls.UI.RadRadioButton radSensitivtyLow;
        Telerik.WinControls.UI.RadLabel radLabel3;
        Telerik.WinControls.UI.RadLabel radLabel4;
        System.Windows.Forms.ToolTip toolTip1;
        PictureBox pictureBox1;

        /// <summary>
        /// Populating comes before subscribing on purpose. If the handlers were attached first,
        /// setting the initial switch and radio states would raise change events and re-save the
        /// values just read.
        /// </summary>
        private void SettingsAuth_Load(object sender, EventArgs e)
        {
            PopulateAuthPanel();
            tglShouldReportAttentionResults.ValueChanged += TglShouldReportAttentionResults_ValueChanged;
            tglShowPassedInDetails.ValueChanged += TglShowPassedInDetails_ValueChanged;
            radReportAsPass.ToggleStateChanged += RadReportAsPass_ToggleStateChanged;
            radReportAsFail.ToggleStateChanged += RadReportAsFail_ToggleStateChanged;
            radSensitivtyHigh.ToggleStateChanged += RadSensitivtyHigh_ToggleStateChanged;
            radSensitivtyLow.ToggleStateChanged += RadSensitivtyLow_ToggleStateChanged;
            radSensitivtyMedium.ToggleStateChanged += RadSensitivtyMedium_ToggleStateChanged;
        }

        private void PopulateAuthPanel()
        {
            // With no settings loaded, the controls keep their designer defaults, such as both
            // switches off.
            if (SettingsManager.SETTINGS == null)
            {
                return;
            }
            // For example, a stored Pass turns the switch on, checks Pass, unchecks Fail and
            // enables the group.
            tglShouldReportAttentionResults.Value = SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail != EnumStatusSetting.None;
            // When the stored value is None, neither radio is touched, so both stay as the
            // designer left them.
            if (SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail != EnumStatusSetting.None)
            {
                radReportAsFail.ToggleState = SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail == EnumStatusSetting.Fail ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;
                radReportAsPass.ToggleState = SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail == EnumStatusSetting.Pass ? Telerik.WinControls.Enumerations.ToggleState.On : Telerik.WinControls.Enumerations.ToggleState.Off;
            }

            if (tglShouldReportAttentionResults.Value == false)
            {
                grpReportAttentionAs.Enabled = false;
            }
            else
            {
                grpReportAttentionAs.Enabled = true;
            }

            tglShowPassedInDetails.Value = SettingsManager.SETTINGS.ShowPassAuthInDetails;


            // Medium is checked on every load; the stored AuthenticationSensitivity is not read
            // here.
            radSensitivtyLow.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
            radSensitivtyMedium.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            radSensitivtyHigh.ToggleState = Telerik.WinControls.Enumerations.ToggleState.Off;
        }

        /// <summary>
        /// Called only when the attention switch changes. It brings the radio group and the stored
        /// setting into line with the switch before the caller saves.
        /// </summary>
        private void ConfigureReportAsPanel()
        {
            if (tglShouldReportAttentionResults.Value)
            {
                grpReportAttentionAs.Enabled = true;
                if (SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail == EnumStatusSetting.Pass)
                {
                    radReportAsPass.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                }
                // Switching on from None falls back to Fail, so the setting is never None while
                // the switch is on.
                if (SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail == EnumStatusSetting.Fail || SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail == EnumStatusSetting.None)
                {
                    // The handlers are attached by now, so this raises
                    // RadReportAsFail_ToggleStateChanged, which also stores Fail and saves.
                    radReportAsFail.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                    SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail = EnumStatusSetting.Fail;
                }
            }
            else
            {
                // Turning off stores None but leaves the radio check marks as they were. Trace:
                // with Pass stored, switching off gives None, and switching back on selects Fail,
                // not Pass.
                grpReportAttentionAs.Enabled = false;
                SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail = EnumStatusSetting.None;
            }
        }

        private void TglShouldReportAttentionResults_ValueChanged(object sender, EventArgs e)
        {
            // Configure runs before Save so that the saved object already holds the None or Fail
            // adjustment.
            ConfigureReportAsPanel();
            UVSettingMgr.Save(DaldaLor.Utils.SettingsManager.SETTINGS, true);
        }

        private void RadReportAsPass_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The event fires for both the radio being checked and being unchecked. Acting only on
            // On keeps the button losing its check from overwriting the value set by the one
            // gaining it.
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail = Code.Enums.EnumStatusSetting.Pass;
                UVSettingMgr.Save(DaldaLor.Utils.SettingsManager.SETTINGS, true);
            }
        }

        private void RadReportAsFail_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                SettingsManager.SETTINGS.ReportAttentionResultsAsPassOrFail = Code.Enums.EnumStatusSetting.Fail;
                UVSettingMgr.Save(DaldaLor.Utils.SettingsManager.SETTINGS, true);
            }
        }

        private void TglShowPassedInDetails_ValueChanged(object sender, EventArgs e)
        {
            // The switch value is copied straight into the setting, with no mapping.
            SettingsManager.SETTINGS.ShowPassAuthInDetails = tglShowPassedInDetails.Value;
            UVSettingMgr.Save(DaldaLor.Utils.SettingsManager.SETTINGS, true);
        }

        /// <summary>
        /// The three sensitivity buttons store 0 for Low, 1 for Medium and 2 for High. Each acts
        /// only on On, for the same reason as the Pass/Fail buttons.
        /// </summary>
        private void RadSensitivtyLow_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                SettingsManager.SETTINGS.AuthenticationSensitivity = 0;
                UVSettingMgr.Save(DaldaLor.Utils.SettingsManager.SETTINGS, true);
            }

        }

        private void RadSensitivtyMedium_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                SettingsManager.SETTINGS.AuthenticationSensitivity = 1;
                UVSettingMgr.Save(DaldaLor.Utils.SettingsManager.SETTINGS, true);
            }

        }

        private void RadSensitivtyHigh_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            if (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
            {
                SettingsManager.SETTINGS.AuthenticationSensitivity = 2;
                UVSettingMgr.Save(DaldaLor.Utils.SettingsManager.SETTINGS, true);
            }

        }



    }
}
