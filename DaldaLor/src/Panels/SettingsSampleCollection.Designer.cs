namespace DaldaLor.Panels
{
    partial class SettingsSampleCollection
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsSampleCollection));
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.chkIDUnclassified = new Telerik.WinControls.UI.RadCheckBox();
            this.chkGenericUntrained = new Telerik.WinControls.UI.RadCheckBox();
            this.radAll = new Telerik.WinControls.UI.RadRadioButton();
            this.radFilterIDs = new Telerik.WinControls.UI.RadRadioButton();
            this.chkFailed = new Telerik.WinControls.UI.RadCheckBox();
            this.chkAttention = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPassed = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.tglEnableSampleCollection = new Telerik.WinControls.UI.RadToggleSwitch();
            this.tglSampleAutoCollect = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radSaveToLocation = new Telerik.WinControls.UI.RadBrowseEditor();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radGroupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnSaveNaming = new Telerik.WinControls.UI.RadButton();
            this.btnShow = new Telerik.WinControls.UI.RadButton();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tglPurgeSample = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel1Delete = new Telerik.WinControls.UI.RadLabel();
            this.spinSampleNumberUntil = new Telerik.WinControls.UI.RadSpinEditor();
            this.listSamplePurge = new Telerik.WinControls.UI.RadDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIDUnclassified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGenericUntrained)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFilterIDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPassed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnableSampleCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglSampleAutoCollect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSaveToLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).BeginInit();
            this.radGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveNaming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglPurgeSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1Delete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSampleNumberUntil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listSamplePurge)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(15, 16);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(250, 29);
            this.radLabel4.TabIndex = 10;
            this.radLabel4.Text = "Sample Collection Settings";
            this.toolTip1.SetToolTip(this.radLabel4, resources.GetString("radLabel4.ToolTip"));
            // 
            // chkIDUnclassified
            // 
            this.chkIDUnclassified.Location = new System.Drawing.Point(62, 158);
            this.chkIDUnclassified.Margin = new System.Windows.Forms.Padding(2);
            this.chkIDUnclassified.Name = "chkIDUnclassified";
            this.chkIDUnclassified.Size = new System.Drawing.Size(173, 18);
            this.chkIDUnclassified.TabIndex = 13;
            this.chkIDUnclassified.Text = "IDs that could not be classified";
            this.toolTip1.SetToolTip(this.chkIDUnclassified, "You can have the system automatically collect samples, based on the rules defined here.");
            // 
            // chkGenericUntrained
            // 
            this.chkGenericUntrained.Location = new System.Drawing.Point(62, 187);
            this.chkGenericUntrained.Margin = new System.Windows.Forms.Padding(2);
            this.chkGenericUntrained.Name = "chkGenericUntrained";
            this.chkGenericUntrained.Size = new System.Drawing.Size(142, 18);
            this.chkGenericUntrained.TabIndex = 14;
            this.chkGenericUntrained.Text = "Generic or untrained IDs";
            this.toolTip1.SetToolTip(this.chkGenericUntrained, "You can have the system automatically collect samples, based on the rules defined here.");
            // 
            // radAll
            // 
            this.radAll.Location = new System.Drawing.Point(35, 70);
            this.radAll.Margin = new System.Windows.Forms.Padding(2);
            this.radAll.Name = "radAll";
            this.radAll.Size = new System.Drawing.Size(98, 18);
            this.radAll.TabIndex = 19;
            this.radAll.Text = "All Transactions";
            this.toolTip1.SetToolTip(this.radAll, "You can have the system automatically collect samples, based on the rules defined here.");
            // 
            // radFilterIDs
            // 
            this.radFilterIDs.Location = new System.Drawing.Point(35, 113);
            this.radFilterIDs.Margin = new System.Windows.Forms.Padding(2);
            this.radFilterIDs.Name = "radFilterIDs";
            this.radFilterIDs.Size = new System.Drawing.Size(147, 18);
            this.radFilterIDs.TabIndex = 20;
            this.radFilterIDs.Text = "Only Transactions Where:";
            this.toolTip1.SetToolTip(this.radFilterIDs, "You can have the system automatically collect samples, based on the rules defined here.");
            // 
            // chkFailed
            // 
            this.chkFailed.Location = new System.Drawing.Point(62, 216);
            this.chkFailed.Margin = new System.Windows.Forms.Padding(2);
            this.chkFailed.Name = "chkFailed";
            this.chkFailed.Size = new System.Drawing.Size(83, 18);
            this.chkFailed.TabIndex = 16;
            this.chkFailed.Text = "Failed Result";
            this.toolTip1.SetToolTip(this.chkFailed, "You can have the system automatically collect samples, based on the rules defined here.");
            // 
            // chkAttention
            // 
            this.chkAttention.Location = new System.Drawing.Point(62, 245);
            this.chkAttention.Margin = new System.Windows.Forms.Padding(2);
            this.chkAttention.Name = "chkAttention";
            this.chkAttention.Size = new System.Drawing.Size(101, 18);
            this.chkAttention.TabIndex = 17;
            this.chkAttention.Text = "Attention Result";
            this.toolTip1.SetToolTip(this.chkAttention, "You can have the system automatically collect samples, based on the rules defined here.");
            // 
            // chkPassed
            // 
            this.chkPassed.Location = new System.Drawing.Point(62, 273);
            this.chkPassed.Margin = new System.Windows.Forms.Padding(2);
            this.chkPassed.Name = "chkPassed";
            this.chkPassed.Size = new System.Drawing.Size(88, 18);
            this.chkPassed.TabIndex = 18;
            this.chkPassed.Text = "Passed Result";
            this.toolTip1.SetToolTip(this.chkPassed, "You can have the system automatically collect samples, based on the rules defined here.");
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(86, 21);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(152, 18);
            this.radLabel1.TabIndex = 24;
            this.radLabel1.Text = "Allow ID samples to be saved";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(86, 21);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(168, 18);
            this.radLabel2.TabIndex = 25;
            this.radLabel2.Text = "Automatically collect ID samples";
            this.toolTip1.SetToolTip(this.radLabel2, "You can have the system automatically collect samples, based on the rules defined here.");
            // 
            // tglEnableSampleCollection
            // 
            this.tglEnableSampleCollection.Location = new System.Drawing.Point(16, 25);
            this.tglEnableSampleCollection.Name = "tglEnableSampleCollection";
            this.tglEnableSampleCollection.OffText = "no samples";
            this.tglEnableSampleCollection.OnText = "take samples";
            this.tglEnableSampleCollection.Size = new System.Drawing.Size(60, 18);
            this.tglEnableSampleCollection.TabIndex = 26;
            // 
            // tglSampleAutoCollect
            // 
            this.tglSampleAutoCollect.Location = new System.Drawing.Point(16, 25);
            this.tglSampleAutoCollect.Name = "tglSampleAutoCollect";
            this.tglSampleAutoCollect.OffText = "do not collect";
            this.tglSampleAutoCollect.OnText = "collect";
            this.tglSampleAutoCollect.Size = new System.Drawing.Size(60, 18);
            this.tglSampleAutoCollect.TabIndex = 27;
            this.toolTip1.SetToolTip(this.tglSampleAutoCollect, "You can have the system automatically collect samples, based on the rules defined here.");
            // 
            // radSaveToLocation
            // 
            this.radSaveToLocation.Location = new System.Drawing.Point(16, 93);
            this.radSaveToLocation.Name = "radSaveToLocation";
            this.radSaveToLocation.Size = new System.Drawing.Size(350, 20);
            this.radSaveToLocation.TabIndex = 28;
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(16, 74);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(140, 18);
            this.radLabel3.TabIndex = 29;
            this.radLabel3.Text = "Select location for samples";
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 7F, System.Drawing.FontStyle.Italic);
            this.radLabel5.Location = new System.Drawing.Point(62, 137);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(86, 16);
            this.radLabel5.TabIndex = 21;
            this.radLabel5.Text = "select all that apply";
            // 
            // radGroupBox3
            // 
            this.radGroupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox3.Controls.Add(this.btnSaveNaming);
            this.radGroupBox3.Controls.Add(this.btnShow);
            this.radGroupBox3.Controls.Add(this.tglEnableSampleCollection);
            this.radGroupBox3.Controls.Add(this.radLabel1);
            this.radGroupBox3.Controls.Add(this.radSaveToLocation);
            this.radGroupBox3.Controls.Add(this.radLabel3);
            this.radGroupBox3.HeaderText = "";
            this.radGroupBox3.Location = new System.Drawing.Point(15, 70);
            this.radGroupBox3.Name = "radGroupBox3";
            this.radGroupBox3.Size = new System.Drawing.Size(466, 184);
            this.radGroupBox3.TabIndex = 38;
            // 
            // btnSaveNaming
            // 
            this.btnSaveNaming.AutoSize = true;
            this.btnSaveNaming.Location = new System.Drawing.Point(16, 133);
            this.btnSaveNaming.Name = "btnSaveNaming";
            this.btnSaveNaming.Padding = new System.Windows.Forms.Padding(4);
            this.btnSaveNaming.Size = new System.Drawing.Size(125, 26);
            this.btnSaveNaming.TabIndex = 31;
            this.btnSaveNaming.Text = "Edit File Name Pattern";
            this.toolTip1.SetToolTip(this.btnSaveNaming, "Edit the rules for generating the name of the Transaction Report and Document Sample files.");
            this.btnSaveNaming.Click += new System.EventHandler(this.BtnSaveNaming_Click);
            // 
            // btnShow
            // 
            this.btnShow.AutoSize = true;
            this.btnShow.Location = new System.Drawing.Point(372, 93);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(41, 18);
            this.btnShow.TabIndex = 30;
            this.btnShow.Text = "Show...";
            this.btnShow.Click += new System.EventHandler(this.BtnShow_Click);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radLabel5);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.radAll);
            this.radGroupBox1.Controls.Add(this.tglSampleAutoCollect);
            this.radGroupBox1.Controls.Add(this.chkIDUnclassified);
            this.radGroupBox1.Controls.Add(this.chkGenericUntrained);
            this.radGroupBox1.Controls.Add(this.radFilterIDs);
            this.radGroupBox1.Controls.Add(this.chkFailed);
            this.radGroupBox1.Controls.Add(this.chkAttention);
            this.radGroupBox1.Controls.Add(this.chkPassed);
            this.radGroupBox1.HeaderText = "";
            this.radGroupBox1.Location = new System.Drawing.Point(488, 70);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(340, 332);
            this.radGroupBox1.TabIndex = 30;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(796, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 39;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Hover over the controls on this page to get detailed information");
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // tglPurgeSample
            // 
            this.tglPurgeSample.Location = new System.Drawing.Point(15, 330);
            this.tglPurgeSample.Name = "tglPurgeSample";
            this.tglPurgeSample.OffText = "";
            this.tglPurgeSample.OnText = "";
            this.tglPurgeSample.Size = new System.Drawing.Size(60, 18);
            this.tglPurgeSample.TabIndex = 27;
            this.toolTip1.SetToolTip(this.tglPurgeSample, "");
            // 
            // radLabel1Delete
            // 
            this.radLabel1Delete.Location = new System.Drawing.Point(80, 329);
            this.radLabel1Delete.Name = "radLabel1Delete";
            this.radLabel1Delete.Size = new System.Drawing.Size(99, 18);
            this.radLabel1Delete.TabIndex = 26;
            this.radLabel1Delete.Text = "Delete samples after";
            this.toolTip1.SetToolTip(this.radLabel1Delete, "");
            // 
            // spinSampleNumberUntil
            // 
            this.spinSampleNumberUntil.Location = new System.Drawing.Point(250, 326);
            this.spinSampleNumberUntil.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spinSampleNumberUntil.Name = "spinSampleNumberUntil";
            this.spinSampleNumberUntil.Size = new System.Drawing.Size(46, 24);
            this.spinSampleNumberUntil.TabIndex = 23;
            this.spinSampleNumberUntil.TabStop = false;
            this.toolTip1.SetToolTip(this.spinSampleNumberUntil, "");
            // 
            // listSamplePurge
            // 
            this.listSamplePurge.AutoSize = false;
            this.listSamplePurge.DropDownAnimationEnabled = false;
            this.listSamplePurge.DropDownHeight = 75;
            this.listSamplePurge.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.listSamplePurge.Location = new System.Drawing.Point(310, 326);
            this.listSamplePurge.Margin = new System.Windows.Forms.Padding(2);
            this.listSamplePurge.Name = "listSamplePurge";
            this.listSamplePurge.NullText = "choose...";
            this.listSamplePurge.Size = new System.Drawing.Size(90, 26);
            this.listSamplePurge.TabIndex = 32;
            this.listSamplePurge.Text = "Days";
            // 
            // SettingsSampleCollection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.radGroupBox3);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.tglPurgeSample);
            this.Controls.Add(this.radLabel1Delete);
            this.Controls.Add(this.spinSampleNumberUntil);
            this.Controls.Add(this.listSamplePurge);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsSampleCollection";
            this.Size = new System.Drawing.Size(844, 599);
            this.Load += new System.EventHandler(this.SettingsSampleCollection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIDUnclassified)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGenericUntrained)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFilterIDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPassed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnableSampleCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglSampleAutoCollect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSaveToLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglPurgeSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSampleNumberUntil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listSamplePurge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1Delete)).EndInit();
            this.radGroupBox3.ResumeLayout(false);
            this.radGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveNaming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadCheckBox chkIDUnclassified;
        private Telerik.WinControls.UI.RadCheckBox chkGenericUntrained;
        private Telerik.WinControls.UI.RadRadioButton radAll;
        private Telerik.WinControls.UI.RadRadioButton radFilterIDs;
        private Telerik.WinControls.UI.RadCheckBox chkFailed;
        private Telerik.WinControls.UI.RadCheckBox chkAttention;
        private Telerik.WinControls.UI.RadCheckBox chkPassed;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadToggleSwitch tglEnableSampleCollection;
        private Telerik.WinControls.UI.RadToggleSwitch tglSampleAutoCollect;
        private Telerik.WinControls.UI.RadBrowseEditor radSaveToLocation;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadButton btnShow;
        private Telerik.WinControls.UI.RadButton btnSaveNaming;
        private Telerik.WinControls.UI.RadToggleSwitch tglPurgeSample;
        private Telerik.WinControls.UI.RadSpinEditor spinSampleNumberUntil;
        private Telerik.WinControls.UI.RadDropDownList listSamplePurge;
        private Telerik.WinControls.UI.RadLabel radLabel1Delete;
    }
}
