namespace DaldaLor.Panels
{
    partial class SettingsProfiles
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
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.ddlProfiles = new Telerik.WinControls.UI.RadDropDownList();
            this.btnDeleteProfile = new Telerik.WinControls.UI.RadButton();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
            this.btnSaveDescription = new Telerik.WinControls.UI.RadButton();
            this.grpNewProfile = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtNewName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.txtNewDescription = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.ddlCopyFrom = new Telerik.WinControls.UI.RadDropDownList();
            this.btnAddProfile = new Telerik.WinControls.UI.RadButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNewProfile)).BeginInit();
            this.grpNewProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCopyFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddProfile)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.radLabel4.Location = new System.Drawing.Point(15, 16);
            this.radLabel4.Text = "Scan Profiles";
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.TabIndex = 1;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(15, 70);
            this.radLabel1.Text = "Profile";
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.TabIndex = 2;
            // 
            // ddlProfiles
            // 
            this.ddlProfiles.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlProfiles.Location = new System.Drawing.Point(110, 68);
            this.ddlProfiles.Size = new System.Drawing.Size(250, 20);
            this.ddlProfiles.Name = "ddlProfiles";
            this.ddlProfiles.TabIndex = 3;
            // 
            // btnDeleteProfile
            // 
            this.btnDeleteProfile.Location = new System.Drawing.Point(370, 66);
            this.btnDeleteProfile.Size = new System.Drawing.Size(110, 23);
            this.btnDeleteProfile.TabStop = false;
            this.btnDeleteProfile.Text = "Delete Profile";
            this.btnDeleteProfile.Name = "btnDeleteProfile";
            this.btnDeleteProfile.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnDeleteProfile, "The base profile cannot be deleted.");
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(15, 104);
            this.radLabel2.Text = "Description";
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.TabIndex = 5;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(110, 102);
            this.txtDescription.Size = new System.Drawing.Size(370, 20);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TabIndex = 6;
            // 
            // btnSaveDescription
            // 
            this.btnSaveDescription.Enabled = false;
            this.btnSaveDescription.Location = new System.Drawing.Point(490, 100);
            this.btnSaveDescription.Size = new System.Drawing.Size(110, 23);
            this.btnSaveDescription.TabStop = false;
            this.btnSaveDescription.Text = "Save Description";
            this.btnSaveDescription.Name = "btnSaveDescription";
            this.btnSaveDescription.TabIndex = 7;
            // 
            // grpNewProfile
            // 
            this.grpNewProfile.Controls.Add(this.radLabel3);
            this.grpNewProfile.Controls.Add(this.txtNewName);
            this.grpNewProfile.Controls.Add(this.radLabel5);
            this.grpNewProfile.Controls.Add(this.txtNewDescription);
            this.grpNewProfile.Controls.Add(this.radLabel6);
            this.grpNewProfile.Controls.Add(this.ddlCopyFrom);
            this.grpNewProfile.Controls.Add(this.btnAddProfile);
            this.grpNewProfile.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpNewProfile.HeaderText = "New profile";
            this.grpNewProfile.Location = new System.Drawing.Point(15, 150);
            this.grpNewProfile.Size = new System.Drawing.Size(600, 150);
            this.grpNewProfile.Name = "grpNewProfile";
            this.grpNewProfile.TabIndex = 8;
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(15, 30);
            this.radLabel3.Text = "Name";
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.TabIndex = 9;
            // 
            // txtNewName
            // 
            this.txtNewName.Location = new System.Drawing.Point(150, 28);
            this.txtNewName.Size = new System.Drawing.Size(250, 20);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.TabIndex = 10;
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(15, 60);
            this.radLabel5.Text = "Description";
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.TabIndex = 11;
            // 
            // txtNewDescription
            // 
            this.txtNewDescription.Location = new System.Drawing.Point(150, 58);
            this.txtNewDescription.Size = new System.Drawing.Size(420, 20);
            this.txtNewDescription.Name = "txtNewDescription";
            this.txtNewDescription.TabIndex = 12;
            // 
            // radLabel6
            // 
            this.radLabel6.Location = new System.Drawing.Point(15, 90);
            this.radLabel6.Text = "Copy settings from";
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.TabIndex = 13;
            // 
            // ddlCopyFrom
            // 
            this.ddlCopyFrom.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlCopyFrom.Location = new System.Drawing.Point(150, 88);
            this.ddlCopyFrom.Size = new System.Drawing.Size(250, 20);
            this.ddlCopyFrom.Name = "ddlCopyFrom";
            this.ddlCopyFrom.TabIndex = 14;
            this.toolTip1.SetToolTip(this.ddlCopyFrom, "The new profile starts with the settings of this profile, without its custom fields.");
            // 
            // btnAddProfile
            // 
            this.btnAddProfile.Location = new System.Drawing.Point(460, 112);
            this.btnAddProfile.Size = new System.Drawing.Size(110, 23);
            this.btnAddProfile.TabStop = false;
            this.btnAddProfile.Text = "Add Profile";
            this.btnAddProfile.Name = "btnAddProfile";
            this.btnAddProfile.TabIndex = 15;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // SettingsProfiles
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.grpNewProfile);
            this.Controls.Add(this.btnSaveDescription);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.btnDeleteProfile);
            this.Controls.Add(this.ddlProfiles);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.radLabel4);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsProfiles";
            this.Size = new System.Drawing.Size(844, 599);
            this.Load += new System.EventHandler(this.SettingsProfiles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNewProfile)).EndInit();
            this.grpNewProfile.ResumeLayout(false);
            this.grpNewProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNewDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCopyFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddProfile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList ddlProfiles;
        private Telerik.WinControls.UI.RadButton btnDeleteProfile;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox txtDescription;
        private Telerik.WinControls.UI.RadButton btnSaveDescription;
        private Telerik.WinControls.UI.RadGroupBox grpNewProfile;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadTextBox txtNewName;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadTextBox txtNewDescription;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadDropDownList ddlCopyFrom;
        private Telerik.WinControls.UI.RadButton btnAddProfile;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
