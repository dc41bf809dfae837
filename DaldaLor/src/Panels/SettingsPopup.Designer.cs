namespace DaldaLor.Panels
{
    partial class SettingsPopup
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.tglEnablePopup = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.grpPopupTrigger = new Telerik.WinControls.UI.RadGroupBox();
            this.radInserted = new Telerik.WinControls.UI.RadRadioButton();
            this.radClassified = new Telerik.WinControls.UI.RadRadioButton();
            this.radCompleted = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.spinAutoHide = new Telerik.WinControls.UI.RadSpinEditor();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.saveHideBtn = new Telerik.WinControls.UI.RadButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnablePopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPopupTrigger)).BeginInit();
            this.grpPopupTrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radInserted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radClassified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCompleted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveHideBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.radLabel4.Location = new System.Drawing.Point(15, 16);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(149, 29);
            this.radLabel4.TabIndex = 11;
            this.radLabel4.Text = "Popup Settings";
            // 
            // tglEnablePopup
            // 
            this.tglEnablePopup.Location = new System.Drawing.Point(15, 90);
            this.tglEnablePopup.Name = "tglEnablePopup";
            this.tglEnablePopup.OffText = "off";
            this.tglEnablePopup.OnText = "on";
            this.tglEnablePopup.Size = new System.Drawing.Size(60, 18);
            this.tglEnablePopup.TabIndex = 12;
            this.toolTip1.SetToolTip(this.tglEnablePopup, "Bring the PALIDIN window to the front when a document is scanned.");
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(80, 90);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(230, 18);
            this.radLabel2.TabIndex = 13;
            this.radLabel2.Text = "Bring PALIDIN to the front when a document is:";
            // 
            // grpPopupTrigger
            // 
            this.grpPopupTrigger.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpPopupTrigger.Controls.Add(this.radInserted);
            this.grpPopupTrigger.Controls.Add(this.radClassified);
            this.grpPopupTrigger.Controls.Add(this.radCompleted);
            this.grpPopupTrigger.HeaderText = "";
            this.grpPopupTrigger.Location = new System.Drawing.Point(80, 120);
            this.grpPopupTrigger.Name = "grpPopupTrigger";
            this.grpPopupTrigger.Size = new System.Drawing.Size(250, 110);
            this.grpPopupTrigger.TabIndex = 14;
            // 
            // radInserted
            // 
            this.radInserted.Location = new System.Drawing.Point(20, 20);
            this.radInserted.Name = "radInserted";
            this.radInserted.Size = new System.Drawing.Size(120, 18);
            this.radInserted.TabIndex = 15;
            this.radInserted.Text = "inserted";
            this.toolTip1.SetToolTip(this.radInserted, "Come to the front as soon as a scan starts.");
            // 
            // radClassified
            // 
            this.radClassified.Location = new System.Drawing.Point(20, 46);
            this.radClassified.Name = "radClassified";
            this.radClassified.Size = new System.Drawing.Size(120, 18);
            this.radClassified.TabIndex = 16;
            this.radClassified.Text = "classified";
            this.toolTip1.SetToolTip(this.radClassified, "Come to the front once the document type is known.");
            // 
            // radCompleted
            // 
            this.radCompleted.Location = new System.Drawing.Point(20, 72);
            this.radCompleted.Name = "radCompleted";
            this.radCompleted.Size = new System.Drawing.Size(120, 18);
            this.radCompleted.TabIndex = 17;
            this.radCompleted.Text = "completed";
            this.toolTip1.SetToolTip(this.radCompleted, "Come to the front when the result is ready.");
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(80, 250);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(130, 18);
            this.radLabel1.TabIndex = 18;
            this.radLabel1.Text = "Minimise PALIDIN after";
            // 
            // spinAutoHide
            // 
            this.spinAutoHide.Location = new System.Drawing.Point(215, 248);
            this.spinAutoHide.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.spinAutoHide.Name = "spinAutoHide";
            this.spinAutoHide.Size = new System.Drawing.Size(55, 20);
            this.spinAutoHide.TabIndex = 19;
            this.spinAutoHide.TabStop = false;
            this.toolTip1.SetToolTip(this.spinAutoHide, "Seconds a result stays in front before PALIDIN is minimised; 0 never minimises.");
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(275, 250);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(140, 18);
            this.radLabel3.TabIndex = 20;
            this.radLabel3.Text = "seconds (0 = never)";
            // 
            // saveHideBtn
            // 
            this.saveHideBtn.Enabled = false;
            this.saveHideBtn.Location = new System.Drawing.Point(420, 246);
            this.saveHideBtn.Name = "saveHideBtn";
            this.saveHideBtn.Size = new System.Drawing.Size(85, 23);
            this.saveHideBtn.TabIndex = 21;
            this.saveHideBtn.TabStop = false;
            this.saveHideBtn.Text = "Save";
            this.toolTip1.SetToolTip(this.saveHideBtn, "Save the number of seconds.");
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // SettingsPopup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.saveHideBtn);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.spinAutoHide);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.grpPopupTrigger);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.tglEnablePopup);
            this.Controls.Add(this.radLabel4);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsPopup";
            this.Size = new System.Drawing.Size(844, 599);
            this.Load += new System.EventHandler(this.SettingsPopup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnablePopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPopupTrigger)).EndInit();
            this.grpPopupTrigger.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radInserted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radClassified)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radCompleted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveHideBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadToggleSwitch tglEnablePopup;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadGroupBox grpPopupTrigger;
        private Telerik.WinControls.UI.RadRadioButton radInserted;
        private Telerik.WinControls.UI.RadRadioButton radClassified;
        private Telerik.WinControls.UI.RadRadioButton radCompleted;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadSpinEditor spinAutoHide;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadButton saveHideBtn;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
