namespace DaldaLor.Panels
{
    partial class SettingsAgeVerification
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsAgeVerification));
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.grpAgeVerification = new Telerik.WinControls.UI.RadGroupBox();
            this.radReportAsAttention = new Telerik.WinControls.UI.RadRadioButton();
            this.radReportAsFailed = new Telerik.WinControls.UI.RadRadioButton();
            this.tglReportLessThan = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.spinYearsReport = new Telerik.WinControls.UI.RadSpinEditor();
            this.saveAgeBtn = new Telerik.WinControls.UI.RadButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAgeVerification)).BeginInit();
            this.grpAgeVerification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radReportAsAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radReportAsFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglReportLessThan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYearsReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveAgeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.radLabel4.Location = new System.Drawing.Point(15, 16);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(234, 29);
            this.radLabel4.TabIndex = 11;
            this.radLabel4.Text = "Age Verification Settings";
            // 
            // grpAgeVerification
            // 
            this.grpAgeVerification.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpAgeVerification.AutoSize = true;
            this.grpAgeVerification.Controls.Add(this.radReportAsAttention);
            this.grpAgeVerification.Controls.Add(this.radReportAsFailed);
            this.grpAgeVerification.HeaderText = "";
            this.grpAgeVerification.Location = new System.Drawing.Point(80, 130);
            this.grpAgeVerification.Margin = new System.Windows.Forms.Padding(2);
            this.grpAgeVerification.Name = "grpAgeVerification";
            this.grpAgeVerification.Padding = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.grpAgeVerification.Size = new System.Drawing.Size(250, 100);
            this.grpAgeVerification.TabIndex = 12;
            // 
            // radReportAsAttention
            // 
            this.radReportAsAttention.Location = new System.Drawing.Point(20, 20);
            this.radReportAsAttention.Margin = new System.Windows.Forms.Padding(2);
            this.radReportAsAttention.Name = "radReportAsAttention";
            this.radReportAsAttention.Size = new System.Drawing.Size(120, 18);
            this.radReportAsAttention.TabIndex = 13;
            this.radReportAsAttention.Text = "report as \'Attention\'";
            this.toolTip1.SetToolTip(this.radReportAsAttention, "Select this choice to score ID bearers who are under the age set above as an ATTE" +
        "NTION result (unless they would otherwise fail).");
            // 
            // radReportAsFailed
            // 
            this.radReportAsFailed.Location = new System.Drawing.Point(20, 64);
            this.radReportAsFailed.Margin = new System.Windows.Forms.Padding(2);
            this.radReportAsFailed.Name = "radReportAsFailed";
            this.radReportAsFailed.Size = new System.Drawing.Size(102, 18);
            this.radReportAsFailed.TabIndex = 14;
            this.radReportAsFailed.Text = "report as \'Failed\'";
            this.toolTip1.SetToolTip(this.radReportAsFailed, "Select this choice to score ID bearers who are under the age set above as a FAIL " +
        "result.");
            // 
            // tglReportLessThan
            // 
            this.tglReportLessThan.Location = new System.Drawing.Point(15, 90);
            this.tglReportLessThan.Name = "tglReportLessThan";
            this.tglReportLessThan.OffText = "do not report";
            this.tglReportLessThan.OnText = "report";
            this.tglReportLessThan.Size = new System.Drawing.Size(60, 18);
            this.tglReportLessThan.TabIndex = 14;
            this.toolTip1.SetToolTip(this.tglReportLessThan, "Report bearers less than \"x\" years of age as Attention or Failed according to the" +
        " selection below");
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(80, 86);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(130, 18);
            this.radLabel2.TabIndex = 15;
            this.radLabel2.Text = "Report bearers less than ";
            this.toolTip1.SetToolTip(this.radLabel2, "Report bearers less than \"x\" years of age as Attention or Failed according to the" +
        " selection below");
            // 
            // spinYearsReport
            // 
            this.spinYearsReport.Location = new System.Drawing.Point(306, 81);
            this.spinYearsReport.Name = "spinYearsReport";
            this.spinYearsReport.Size = new System.Drawing.Size(45, 20);
            this.spinYearsReport.TabIndex = 16;
            this.spinYearsReport.TabStop = false;
            this.toolTip1.SetToolTip(this.spinYearsReport, "Report bearers under this age.");
            // 
            // saveAgeBtn
            // 
            this.saveAgeBtn.Location = new System.Drawing.Point(356, 171);
            this.saveAgeBtn.Name = "saveAgeBtn";
            this.saveAgeBtn.Size = new System.Drawing.Size(85, 23);
            this.saveAgeBtn.Text = "Save Age";
            this.saveAgeBtn.TabIndex = 16;
            this.saveAgeBtn.TabStop = false;
            this.saveAgeBtn.Enabled = false;
            this.toolTip1.SetToolTip(this.saveAgeBtn, "Save the age value.");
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
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(796, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Hover over the controls on this page to get detailed information");
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(373, 86);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(83, 18);
            this.radLabel1.TabIndex = 18;
            this.radLabel1.Text = "years of age as:";
            this.toolTip1.SetToolTip(this.radLabel1, "Report bearers less than \"x\" years of age as Attention or Failed according to the" +
        " selection below");
            // 
            // SettingsAgeVerification
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.spinYearsReport);
            this.Controls.Add(this.saveAgeBtn);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.tglReportLessThan);
            this.Controls.Add(this.grpAgeVerification);
            this.Controls.Add(this.radLabel4);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsAgeVerification";
            this.Size = new System.Drawing.Size(844, 599);
            this.toolTip1.SetToolTip(this, "Enable this setting to detect and flag ID bearers who are under the age limit you" +
        " define.");
            this.Load += new System.EventHandler(this.SettingsAgeVerification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAgeVerification)).EndInit();
            this.grpAgeVerification.ResumeLayout(false);
            this.grpAgeVerification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radReportAsAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radReportAsFailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglReportLessThan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinYearsReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveAgeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadGroupBox grpAgeVerification;
        private Telerik.WinControls.UI.RadRadioButton radReportAsAttention;
        private Telerik.WinControls.UI.RadRadioButton radReportAsFailed;
        private Telerik.WinControls.UI.RadToggleSwitch tglReportLessThan;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadSpinEditor spinYearsReport;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton saveAgeBtn;
    }
}
