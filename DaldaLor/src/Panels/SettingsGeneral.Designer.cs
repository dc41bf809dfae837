namespace DaldaLor.Panels
{
    partial class SettingsGeneral
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.tglAllowAnyUserToModify = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.tglAutoClearTransactionResult = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.intClearSeconds = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.tglEnableContactlessChipCapture = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.tglEnableDuplexCapture = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.tglPromptRetryOnScanFail = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.tglLaunchAtWindowsStartup = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.tglAutoUpdate = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.tglHideMilitaryImages = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.btnShow = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.spinThreshold = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.lblXactCountStatus = new Telerik.WinControls.UI.RadLabel();
            this.btnReset = new Telerik.WinControls.UI.RadButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglAllowAnyUserToModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglAutoClearTransactionResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intClearSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnableContactlessChipCapture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnableDuplexCapture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglPromptRetryOnScanFail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglLaunchAtWindowsStartup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglAutoUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglHideMilitaryImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXactCountStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(15, 16);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(164, 29);
            this.radLabel4.TabIndex = 10;
            this.radLabel4.Text = "General Settings";
            // 
            // tglAllowAnyUserToModify
            // 
            this.tglAllowAnyUserToModify.Location = new System.Drawing.Point(15, 70);
            this.tglAllowAnyUserToModify.Name = "tglAllowAnyUserToModify";
            this.tglAllowAnyUserToModify.OffText = "off";
            this.tglAllowAnyUserToModify.OnText = "on";
            this.tglAllowAnyUserToModify.Size = new System.Drawing.Size(60, 18);
            this.tglAllowAnyUserToModify.TabIndex = 11;
            this.toolTip1.SetToolTip(this.tglAllowAnyUserToModify, "When off, only administrators of this computer can open the Settings pages.");
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(80, 70);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(187, 18);
            this.radLabel1.TabIndex = 12;
            this.radLabel1.Text = "Allow any user to modify settings";
            this.toolTip1.SetToolTip(this.radLabel1, "When off, only administrators of this computer can open the Settings pages.");
            // 
            // tglAutoClearTransactionResult
            // 
            this.tglAutoClearTransactionResult.Location = new System.Drawing.Point(15, 105);
            this.tglAutoClearTransactionResult.Name = "tglAutoClearTransactionResult";
            this.tglAutoClearTransactionResult.OffText = "off";
            this.tglAutoClearTransactionResult.OnText = "on";
            this.tglAutoClearTransactionResult.Size = new System.Drawing.Size(60, 18);
            this.tglAutoClearTransactionResult.TabIndex = 13;
            this.toolTip1.SetToolTip(this.tglAutoClearTransactionResult, "Clear the results of the last scan from the screen after the number of seconds set here (3 seconds at least).");
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(80, 105);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(259, 18);
            this.radLabel2.TabIndex = 14;
            this.radLabel2.Text = "Automatically clear the transaction result after";
            this.toolTip1.SetToolTip(this.radLabel2, "Clear the results of the last scan from the screen after the number of seconds set here (3 seconds at least).");
            // 
            // intClearSeconds
            // 
            this.intClearSeconds.Location = new System.Drawing.Point(345, 102);
            this.intClearSeconds.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.intClearSeconds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.intClearSeconds.Name = "intClearSeconds";
            this.intClearSeconds.Size = new System.Drawing.Size(55, 24);
            this.intClearSeconds.TabIndex = 15;
            this.intClearSeconds.TabStop = false;
            this.intClearSeconds.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.toolTip1.SetToolTip(this.intClearSeconds, "Clear the results of the last scan from the screen after the number of seconds set here (3 seconds at least).");
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(405, 105);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(46, 18);
            this.radLabel3.TabIndex = 16;
            this.radLabel3.Text = "seconds";
            // 
            // tglEnableContactlessChipCapture
            // 
            this.tglEnableContactlessChipCapture.Location = new System.Drawing.Point(15, 140);
            this.tglEnableContactlessChipCapture.Name = "tglEnableContactlessChipCapture";
            this.tglEnableContactlessChipCapture.OffText = "off";
            this.tglEnableContactlessChipCapture.OnText = "on";
            this.tglEnableContactlessChipCapture.Size = new System.Drawing.Size(60, 18);
            this.tglEnableContactlessChipCapture.TabIndex = 17;
            this.toolTip1.SetToolTip(this.tglEnableContactlessChipCapture, "Read the data of the contactless (RFID) chip of passports and IDs that carry one.");
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(80, 140);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(256, 18);
            this.radLabel5.TabIndex = 18;
            this.radLabel5.Text = "Read the contactless chip of IDs that have one";
            this.toolTip1.SetToolTip(this.radLabel5, "Read the data of the contactless (RFID) chip of passports and IDs that carry one.");
            // 
            // tglEnableDuplexCapture
            // 
            this.tglEnableDuplexCapture.Location = new System.Drawing.Point(15, 175);
            this.tglEnableDuplexCapture.Name = "tglEnableDuplexCapture";
            this.tglEnableDuplexCapture.OffText = "off";
            this.tglEnableDuplexCapture.OnText = "on";
            this.tglEnableDuplexCapture.Size = new System.Drawing.Size(60, 18);
            this.tglEnableDuplexCapture.TabIndex = 19;
            this.toolTip1.SetToolTip(this.tglEnableDuplexCapture, "Capture the front and the back of the ID in one scan.");
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(80, 175);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(205, 18);
            this.radLabel6.TabIndex = 20;
            this.radLabel6.Text = "Capture both sides of the ID (duplex)";
            this.toolTip1.SetToolTip(this.radLabel6, "Capture the front and the back of the ID in one scan.");
            // 
            // tglPromptRetryOnScanFail
            // 
            this.tglPromptRetryOnScanFail.Location = new System.Drawing.Point(15, 210);
            this.tglPromptRetryOnScanFail.Name = "tglPromptRetryOnScanFail";
            this.tglPromptRetryOnScanFail.OffText = "off";
            this.tglPromptRetryOnScanFail.OnText = "on";
            this.tglPromptRetryOnScanFail.Size = new System.Drawing.Size(60, 18);
            this.tglPromptRetryOnScanFail.TabIndex = 21;
            this.toolTip1.SetToolTip(this.tglPromptRetryOnScanFail, "Ask the user to scan the ID again when a scan fails.");
            // 
            // radLabel7
            // 
            this.radLabel7.Location = new System.Drawing.Point(80, 210);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(189, 18);
            this.radLabel7.TabIndex = 22;
            this.radLabel7.Text = "Prompt to retry when a scan fails";
            this.toolTip1.SetToolTip(this.radLabel7, "Ask the user to scan the ID again when a scan fails.");
            // 
            // tglLaunchAtWindowsStartup
            // 
            this.tglLaunchAtWindowsStartup.Location = new System.Drawing.Point(15, 245);
            this.tglLaunchAtWindowsStartup.Name = "tglLaunchAtWindowsStartup";
            this.tglLaunchAtWindowsStartup.OffText = "off";
            this.tglLaunchAtWindowsStartup.OnText = "on";
            this.tglLaunchAtWindowsStartup.Size = new System.Drawing.Size(60, 18);
            this.tglLaunchAtWindowsStartup.TabIndex = 23;
            this.toolTip1.SetToolTip(this.tglLaunchAtWindowsStartup, "Start this program when the user signs in to Windows.");
            // 
            // radLabel8
            // 
            this.radLabel8.Location = new System.Drawing.Point(80, 245);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(148, 18);
            this.radLabel8.TabIndex = 24;
            this.radLabel8.Text = "Launch at Windows startup";
            this.toolTip1.SetToolTip(this.radLabel8, "Start this program when the user signs in to Windows.");
            // 
            // tglAutoUpdate
            // 
            this.tglAutoUpdate.Location = new System.Drawing.Point(15, 280);
            this.tglAutoUpdate.Name = "tglAutoUpdate";
            this.tglAutoUpdate.OffText = "off";
            this.tglAutoUpdate.OnText = "on";
            this.tglAutoUpdate.Size = new System.Drawing.Size(60, 18);
            this.tglAutoUpdate.TabIndex = 25;
            this.toolTip1.SetToolTip(this.tglAutoUpdate, "Enable the scheduled task that downloads and installs updates of this program.");
            // 
            // radLabel13
            // 
            this.radLabel13.Location = new System.Drawing.Point(80, 280);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(163, 18);
            this.radLabel13.TabIndex = 26;
            this.radLabel13.Text = "Install updates automatically";
            this.toolTip1.SetToolTip(this.radLabel13, "Enable the scheduled task that downloads and installs updates of this program.");
            // 
            // tglHideMilitaryImages
            // 
            this.tglHideMilitaryImages.Location = new System.Drawing.Point(15, 315);
            this.tglHideMilitaryImages.Name = "tglHideMilitaryImages";
            this.tglHideMilitaryImages.OffText = "off";
            this.tglHideMilitaryImages.OnText = "on";
            this.tglHideMilitaryImages.Size = new System.Drawing.Size(60, 18);
            this.tglHideMilitaryImages.TabIndex = 27;
            this.toolTip1.SetToolTip(this.tglHideMilitaryImages, "Military IDs show a placeholder in place of their images.");
            this.tglHideMilitaryImages.Visible = false;
            // 
            // radLabel12
            // 
            this.radLabel12.Location = new System.Drawing.Point(80, 315);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(177, 18);
            this.radLabel12.TabIndex = 28;
            this.radLabel12.Text = "Hide the images of military IDs";
            this.toolTip1.SetToolTip(this.radLabel12, "Military IDs show a placeholder in place of their images.");
            this.radLabel12.Visible = false;
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(15, 350);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(106, 18);
            this.radLabel9.TabIndex = 29;
            this.radLabel9.Text = "Log files of this unit";
            this.toolTip1.SetToolTip(this.radLabel9, "Open the folder that holds the log files of this program.");
            // 
            // btnShow
            // 
            this.btnShow.AutoSize = true;
            this.btnShow.Location = new System.Drawing.Point(130, 350);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(41, 18);
            this.btnShow.TabIndex = 30;
            this.btnShow.Text = "Show...";
            this.toolTip1.SetToolTip(this.btnShow, "Open the folder that holds the log files of this program.");
            this.btnShow.Click += new System.EventHandler(this.BtnShow_Click);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.radLabel10);
            this.radGroupBox2.Controls.Add(this.spinThreshold);
            this.radGroupBox2.Controls.Add(this.radLabel11);
            this.radGroupBox2.Controls.Add(this.lblXactCountStatus);
            this.radGroupBox2.Controls.Add(this.btnReset);
            this.radGroupBox2.HeaderText = "Scanner Usage";
            this.radGroupBox2.Location = new System.Drawing.Point(15, 390);
            this.radGroupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(500, 110);
            this.radGroupBox2.TabIndex = 31;
            this.radGroupBox2.Text = "Scanner Usage";
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(15, 30);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(203, 18);
            this.radLabel10.TabIndex = 32;
            this.radLabel10.Text = "Warn to re-calibrate the scanner after";
            this.toolTip1.SetToolTip(this.radLabel10, "After this number of scans the program asks to re-calibrate the scanner and reset the counter (0 turns the warning off).");
            // 
            // spinThreshold
            // 
            this.spinThreshold.Location = new System.Drawing.Point(240, 27);
            this.spinThreshold.Name = "spinThreshold";
            this.spinThreshold.Size = new System.Drawing.Size(65, 24);
            this.spinThreshold.TabIndex = 33;
            this.spinThreshold.TabStop = false;
            this.toolTip1.SetToolTip(this.spinThreshold, "After this number of scans the program asks to re-calibrate the scanner and reset the counter (0 turns the warning off).");
            // 
            // radLabel11
            // 
            this.radLabel11.Location = new System.Drawing.Point(312, 30);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(33, 18);
            this.radLabel11.TabIndex = 34;
            this.radLabel11.Text = "scans";
            // 
            // lblXactCountStatus
            // 
            this.lblXactCountStatus.Location = new System.Drawing.Point(15, 68);
            this.lblXactCountStatus.Name = "lblXactCountStatus";
            this.lblXactCountStatus.Size = new System.Drawing.Size(174, 18);
            this.lblXactCountStatus.TabIndex = 35;
            this.lblXactCountStatus.Text = "Scans : 0.  Last reset date";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(356, 65);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(110, 24);
            this.btnReset.TabIndex = 36;
            this.btnReset.Text = "Reset Counter";
            this.toolTip1.SetToolTip(this.btnReset, "Set the scan counter back to 0, for example after the scanner was re-calibrated.");
            this.btnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(796, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 37;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Hover over the controls on this page to get detailed information");
            // 
            // SettingsGeneral
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.radGroupBox2);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.radLabel9);
            this.Controls.Add(this.radLabel12);
            this.Controls.Add(this.tglHideMilitaryImages);
            this.Controls.Add(this.radLabel13);
            this.Controls.Add(this.tglAutoUpdate);
            this.Controls.Add(this.radLabel8);
            this.Controls.Add(this.tglLaunchAtWindowsStartup);
            this.Controls.Add(this.radLabel7);
            this.Controls.Add(this.tglPromptRetryOnScanFail);
            this.Controls.Add(this.radLabel6);
            this.Controls.Add(this.tglEnableDuplexCapture);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.tglEnableContactlessChipCapture);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.intClearSeconds);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.tglAutoClearTransactionResult);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.tglAllowAnyUserToModify);
            this.Controls.Add(this.radLabel4);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsGeneral";
            this.Size = new System.Drawing.Size(844, 599);
            this.Load += new System.EventHandler(this.SettingsGeneral_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglAllowAnyUserToModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglAutoClearTransactionResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intClearSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnableContactlessChipCapture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnableDuplexCapture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglPromptRetryOnScanFail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglLaunchAtWindowsStartup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglAutoUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglHideMilitaryImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            this.radGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblXactCountStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
