namespace DaldaLor.Panels
{
    partial class SettingsExpired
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
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.tglAcceptExpireId = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.grpAcceptExpired = new Telerik.WinControls.UI.RadGroupBox();
            this.radAlwaysAcceptExpired = new Telerik.WinControls.UI.RadRadioButton();
            this.radAcceptExpiredWithin = new Telerik.WinControls.UI.RadRadioButton();
            this.spinExpiredTime = new Telerik.WinControls.UI.RadSpinEditor();
            this.listTimeUnits = new Telerik.WinControls.UI.RadDropDownList();
            this.tglReportExpiringId = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.spinTimeExpiring = new Telerik.WinControls.UI.RadSpinEditor();
            this.listReportTime = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.grpReportExpired = new Telerik.WinControls.UI.RadGroupBox();
            this.radReportAsAttention = new Telerik.WinControls.UI.RadRadioButton();
            this.radReportAsFailed = new Telerik.WinControls.UI.RadRadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglAcceptExpireId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAcceptExpired)).BeginInit();
            this.grpAcceptExpired.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radAlwaysAcceptExpired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAcceptExpiredWithin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinExpiredTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listTimeUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglReportExpiringId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTimeExpiring)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listReportTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportExpired)).BeginInit();
            this.grpReportExpired.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radReportAsAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radReportAsFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(15, 16);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(185, 29);
            this.radLabel4.TabIndex = 10;
            this.radLabel4.Text = "Expired ID Settings";
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(15, 50);
            this.radLabel5.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel5.MaximumSize = new System.Drawing.Size(600, 0);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.RootElement.MaxSize = new System.Drawing.Size(600, 0);
            this.radLabel5.Size = new System.Drawing.Size(471, 18);
            this.radLabel5.TabIndex = 11;
            this.radLabel5.Text = "Choose how IDs that have expired, or that will expire soon, are scored in the results.";
            // 
            // tglAcceptExpireId
            // 
            this.tglAcceptExpireId.Location = new System.Drawing.Point(15, 90);
            this.tglAcceptExpireId.Name = "tglAcceptExpireId";
            this.tglAcceptExpireId.OffText = "do not accept";
            this.tglAcceptExpireId.OnText = "accept";
            this.tglAcceptExpireId.Size = new System.Drawing.Size(60, 18);
            this.tglAcceptExpireId.TabIndex = 12;
            this.toolTip1.SetToolTip(this.tglAcceptExpireId, "Accept expired IDs: the \"Document Expired\" alert of an expired ID is not reported, either always or only" +
        " when the ID expired within the time set below.");
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(80, 90);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(107, 18);
            this.radLabel1.TabIndex = 13;
            this.radLabel1.Text = "Accept expired IDs";
            this.toolTip1.SetToolTip(this.radLabel1, "Accept expired IDs: the \"Document Expired\" alert of an expired ID is not reported, either always or only" +
        " when the ID expired within the time set below.");
            // 
            // grpAcceptExpired
            // 
            this.grpAcceptExpired.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpAcceptExpired.Controls.Add(this.radAlwaysAcceptExpired);
            this.grpAcceptExpired.Controls.Add(this.radAcceptExpiredWithin);
            this.grpAcceptExpired.Controls.Add(this.spinExpiredTime);
            this.grpAcceptExpired.Controls.Add(this.listTimeUnits);
            this.grpAcceptExpired.HeaderText = "";
            this.grpAcceptExpired.Location = new System.Drawing.Point(80, 120);
            this.grpAcceptExpired.Margin = new System.Windows.Forms.Padding(2);
            this.grpAcceptExpired.Name = "grpAcceptExpired";
            this.grpAcceptExpired.Padding = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.grpAcceptExpired.Size = new System.Drawing.Size(400, 100);
            this.grpAcceptExpired.TabIndex = 14;
            // 
            // radAlwaysAcceptExpired
            // 
            this.radAlwaysAcceptExpired.Location = new System.Drawing.Point(20, 20);
            this.radAlwaysAcceptExpired.Margin = new System.Windows.Forms.Padding(2);
            this.radAlwaysAcceptExpired.Name = "radAlwaysAcceptExpired";
            this.radAlwaysAcceptExpired.Size = new System.Drawing.Size(170, 18);
            this.radAlwaysAcceptExpired.TabIndex = 15;
            this.radAlwaysAcceptExpired.Text = "always accept expired IDs";
            this.toolTip1.SetToolTip(this.radAlwaysAcceptExpired, "Accept an expired ID however long ago it expired.");
            // 
            // radAcceptExpiredWithin
            // 
            this.radAcceptExpiredWithin.Location = new System.Drawing.Point(20, 62);
            this.radAcceptExpiredWithin.Margin = new System.Windows.Forms.Padding(2);
            this.radAcceptExpiredWithin.Name = "radAcceptExpiredWithin";
            this.radAcceptExpiredWithin.Size = new System.Drawing.Size(195, 18);
            this.radAcceptExpiredWithin.TabIndex = 16;
            this.radAcceptExpiredWithin.Text = "accept IDs that expired within";
            this.toolTip1.SetToolTip(this.radAcceptExpiredWithin, "Accept an expired ID only when it expired within the time set here.");
            // 
            // spinExpiredTime
            // 
            this.spinExpiredTime.Location = new System.Drawing.Point(225, 59);
            this.spinExpiredTime.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spinExpiredTime.Name = "spinExpiredTime";
            this.spinExpiredTime.Size = new System.Drawing.Size(46, 24);
            this.spinExpiredTime.TabIndex = 17;
            this.spinExpiredTime.TabStop = false;
            this.toolTip1.SetToolTip(this.spinExpiredTime, "Accept an expired ID only when it expired within the time set here.");
            // 
            // listTimeUnits
            // 
            this.listTimeUnits.AutoSize = false;
            this.listTimeUnits.DropDownAnimationEnabled = false;
            this.listTimeUnits.DropDownHeight = 75;
            this.listTimeUnits.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.listTimeUnits.Location = new System.Drawing.Point(281, 58);
            this.listTimeUnits.Margin = new System.Windows.Forms.Padding(2);
            this.listTimeUnits.Name = "listTimeUnits";
            this.listTimeUnits.NullText = "choose...";
            this.listTimeUnits.Size = new System.Drawing.Size(90, 26);
            this.listTimeUnits.TabIndex = 18;
            this.listTimeUnits.Text = "Days";
            // 
            // tglReportExpiringId
            // 
            this.tglReportExpiringId.Location = new System.Drawing.Point(15, 250);
            this.tglReportExpiringId.Name = "tglReportExpiringId";
            this.tglReportExpiringId.OffText = "do not report";
            this.tglReportExpiringId.OnText = "report";
            this.tglReportExpiringId.Size = new System.Drawing.Size(60, 18);
            this.tglReportExpiringId.TabIndex = 19;
            this.toolTip1.SetToolTip(this.tglReportExpiringId, "Report IDs that are still valid but expire within the time set here as Attention or Failed according to" +
        " the selection below.");
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(80, 250);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(159, 18);
            this.radLabel2.TabIndex = 20;
            this.radLabel2.Text = "Report IDs that expire within";
            this.toolTip1.SetToolTip(this.radLabel2, "Report IDs that are still valid but expire within the time set here as Attention or Failed according to" +
        " the selection below.");
            // 
            // spinTimeExpiring
            // 
            this.spinTimeExpiring.Location = new System.Drawing.Point(250, 247);
            this.spinTimeExpiring.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spinTimeExpiring.Name = "spinTimeExpiring";
            this.spinTimeExpiring.Size = new System.Drawing.Size(46, 24);
            this.spinTimeExpiring.TabIndex = 21;
            this.spinTimeExpiring.TabStop = false;
            this.toolTip1.SetToolTip(this.spinTimeExpiring, "Report IDs that expire within this time.");
            // 
            // listReportTime
            // 
            this.listReportTime.AutoSize = false;
            this.listReportTime.DropDownAnimationEnabled = false;
            this.listReportTime.DropDownHeight = 75;
            this.listReportTime.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.listReportTime.Location = new System.Drawing.Point(306, 246);
            this.listReportTime.Margin = new System.Windows.Forms.Padding(2);
            this.listReportTime.Name = "listReportTime";
            this.listReportTime.NullText = "choose...";
            this.listReportTime.Size = new System.Drawing.Size(90, 26);
            this.listReportTime.TabIndex = 22;
            this.listReportTime.Text = "Days";
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(406, 250);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(21, 18);
            this.radLabel3.TabIndex = 23;
            this.radLabel3.Text = "as:";
            // 
            // grpReportExpired
            // 
            this.grpReportExpired.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpReportExpired.Controls.Add(this.radReportAsAttention);
            this.grpReportExpired.Controls.Add(this.radReportAsFailed);
            this.grpReportExpired.HeaderText = "";
            this.grpReportExpired.Location = new System.Drawing.Point(80, 280);
            this.grpReportExpired.Margin = new System.Windows.Forms.Padding(2);
            this.grpReportExpired.Name = "grpReportExpired";
            this.grpReportExpired.Padding = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.grpReportExpired.Size = new System.Drawing.Size(250, 100);
            this.grpReportExpired.TabIndex = 24;
            // 
            // radReportAsAttention
            // 
            this.radReportAsAttention.Location = new System.Drawing.Point(20, 20);
            this.radReportAsAttention.Margin = new System.Windows.Forms.Padding(2);
            this.radReportAsAttention.Name = "radReportAsAttention";
            this.radReportAsAttention.Size = new System.Drawing.Size(150, 18);
            this.radReportAsAttention.TabIndex = 25;
            this.radReportAsAttention.Text = "report as \'Attention\'";
            this.toolTip1.SetToolTip(this.radReportAsAttention, "Select this choice to score IDs that expire soon as an ATTENTION result (unless they would otherwise fa" +
        "il).");
            // 
            // radReportAsFailed
            // 
            this.radReportAsFailed.Location = new System.Drawing.Point(20, 64);
            this.radReportAsFailed.Margin = new System.Windows.Forms.Padding(2);
            this.radReportAsFailed.Name = "radReportAsFailed";
            this.radReportAsFailed.Size = new System.Drawing.Size(150, 18);
            this.radReportAsFailed.TabIndex = 26;
            this.radReportAsFailed.Text = "report as \'Failed\'";
            this.toolTip1.SetToolTip(this.radReportAsFailed, "Select this choice to score IDs that expire soon as a FAIL result.");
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
            this.pictureBox1.TabIndex = 27;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Hover over the controls on this page to get detailed information");
            // 
            // SettingsExpired
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.grpReportExpired);
            this.Controls.Add(this.radLabel3);
            this.Controls.Add(this.listReportTime);
            this.Controls.Add(this.spinTimeExpiring);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.tglReportExpiringId);
            this.Controls.Add(this.grpAcceptExpired);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.tglAcceptExpireId);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.radLabel4);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsExpired";
            this.Size = new System.Drawing.Size(844, 599);
            this.Load += new System.EventHandler(this.SettingsExpired_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglAcceptExpireId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAcceptExpired)).EndInit();
            this.grpAcceptExpired.ResumeLayout(false);
            this.grpAcceptExpired.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radAlwaysAcceptExpired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAcceptExpiredWithin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinExpiredTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listTimeUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglReportExpiringId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTimeExpiring)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listReportTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportExpired)).EndInit();
            this.grpReportExpired.ResumeLayout(false);
            this.grpReportExpired.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radReportAsAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radReportAsFailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
