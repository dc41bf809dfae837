namespace DaldaLor.Panels
{
    partial class SettingsEnterprise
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
            this.lblUnitId = new Telerik.WinControls.UI.RadLabel();
            this.lblTenant = new Telerik.WinControls.UI.RadLabel();
            this.lblEdition = new Telerik.WinControls.UI.RadLabel();
            this.lblSettingsFile = new Telerik.WinControls.UI.RadLabel();
            this.grpLogin = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtEmail = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.btnLogin = new Telerik.WinControls.UI.RadButton();
            this.lblLoginStatus = new Telerik.WinControls.UI.RadLabel();
            this.grpSettingsFile = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.txtSettingsName = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.txtSettingsDescription = new Telerik.WinControls.UI.RadTextBox();
            this.btnUpload = new Telerik.WinControls.UI.RadButton();
            this.btnDownload = new Telerik.WinControls.UI.RadButton();
            this.grpRegistration = new Telerik.WinControls.UI.RadGroupBox();
            this.btnRegister = new Telerik.WinControls.UI.RadButton();
            this.btnRepair = new Telerik.WinControls.UI.RadButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnitId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTenant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEdition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettingsFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLogin)).BeginInit();
            this.grpLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLoginStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettingsFile)).BeginInit();
            this.grpSettingsFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettingsName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettingsDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRegistration)).BeginInit();
            this.grpRegistration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRepair)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.radLabel4.Location = new System.Drawing.Point(15, 16);
            this.radLabel4.Text = "Enterprise Settings";
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.TabIndex = 1;
            // 
            // lblUnitId
            // 
            this.lblUnitId.Location = new System.Drawing.Point(15, 56);
            this.lblUnitId.Name = "lblUnitId";
            this.lblUnitId.TabIndex = 2;
            // 
            // lblTenant
            // 
            this.lblTenant.Location = new System.Drawing.Point(15, 78);
            this.lblTenant.Name = "lblTenant";
            this.lblTenant.TabIndex = 3;
            // 
            // lblEdition
            // 
            this.lblEdition.Location = new System.Drawing.Point(15, 100);
            this.lblEdition.Name = "lblEdition";
            this.lblEdition.TabIndex = 4;
            // 
            // lblSettingsFile
            // 
            this.lblSettingsFile.Location = new System.Drawing.Point(15, 122);
            this.lblSettingsFile.Name = "lblSettingsFile";
            this.lblSettingsFile.TabIndex = 5;
            // 
            // grpLogin
            // 
            this.grpLogin.Controls.Add(this.radLabel1);
            this.grpLogin.Controls.Add(this.txtEmail);
            this.grpLogin.Controls.Add(this.radLabel2);
            this.grpLogin.Controls.Add(this.txtPassword);
            this.grpLogin.Controls.Add(this.btnLogin);
            this.grpLogin.Controls.Add(this.lblLoginStatus);
            this.grpLogin.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpLogin.HeaderText = "Portal sign-in";
            this.grpLogin.Location = new System.Drawing.Point(15, 152);
            this.grpLogin.Size = new System.Drawing.Size(600, 110);
            this.grpLogin.Name = "grpLogin";
            this.grpLogin.TabIndex = 6;
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(15, 28);
            this.radLabel1.Text = "E-mail";
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.TabIndex = 7;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(110, 26);
            this.txtEmail.Size = new System.Drawing.Size(250, 20);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.TabIndex = 8;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(15, 56);
            this.radLabel2.Text = "Password";
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.TabIndex = 9;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 54);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(250, 20);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.TabIndex = 10;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(380, 52);
            this.btnLogin.Size = new System.Drawing.Size(90, 23);
            this.btnLogin.Text = "Sign In";
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.TabIndex = 11;
            // 
            // lblLoginStatus
            // 
            this.lblLoginStatus.Location = new System.Drawing.Point(15, 84);
            this.lblLoginStatus.Name = "lblLoginStatus";
            this.lblLoginStatus.TabIndex = 12;
            // 
            // grpSettingsFile
            // 
            this.grpSettingsFile.Controls.Add(this.radLabel3);
            this.grpSettingsFile.Controls.Add(this.txtSettingsName);
            this.grpSettingsFile.Controls.Add(this.radLabel5);
            this.grpSettingsFile.Controls.Add(this.txtSettingsDescription);
            this.grpSettingsFile.Controls.Add(this.btnUpload);
            this.grpSettingsFile.Controls.Add(this.btnDownload);
            this.grpSettingsFile.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpSettingsFile.HeaderText = "Settings file";
            this.grpSettingsFile.Location = new System.Drawing.Point(15, 272);
            this.grpSettingsFile.Size = new System.Drawing.Size(600, 120);
            this.grpSettingsFile.Name = "grpSettingsFile";
            this.grpSettingsFile.TabIndex = 13;
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(15, 28);
            this.radLabel3.Text = "Name";
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.TabIndex = 14;
            // 
            // txtSettingsName
            // 
            this.txtSettingsName.Location = new System.Drawing.Point(110, 26);
            this.txtSettingsName.Size = new System.Drawing.Size(250, 20);
            this.txtSettingsName.Name = "txtSettingsName";
            this.txtSettingsName.TabIndex = 15;
            // 
            // radLabel5
            // 
            this.radLabel5.Location = new System.Drawing.Point(15, 56);
            this.radLabel5.Text = "Description";
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.TabIndex = 16;
            // 
            // txtSettingsDescription
            // 
            this.txtSettingsDescription.Location = new System.Drawing.Point(110, 54);
            this.txtSettingsDescription.Size = new System.Drawing.Size(470, 20);
            this.txtSettingsDescription.Name = "txtSettingsDescription";
            this.txtSettingsDescription.TabIndex = 17;
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(110, 84);
            this.btnUpload.Size = new System.Drawing.Size(140, 23);
            this.btnUpload.Text = "Upload Settings";
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.TabIndex = 18;
            this.toolTip1.SetToolTip(this.btnUpload, "Send the settings of this unit to the portal, to be assigned to the units of the tenant.");
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(260, 84);
            this.btnDownload.Size = new System.Drawing.Size(160, 23);
            this.btnDownload.Text = "Get Assigned Settings";
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.TabIndex = 19;
            this.toolTip1.SetToolTip(this.btnDownload, "Apply the settings file the portal assigned to this unit, when it is newer than the local settings.");
            // 
            // grpRegistration
            // 
            this.grpRegistration.Controls.Add(this.btnRegister);
            this.grpRegistration.Controls.Add(this.btnRepair);
            this.grpRegistration.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpRegistration.HeaderText = "Unit registration";
            this.grpRegistration.Location = new System.Drawing.Point(15, 402);
            this.grpRegistration.Size = new System.Drawing.Size(600, 64);
            this.grpRegistration.Name = "grpRegistration";
            this.grpRegistration.TabIndex = 20;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(15, 26);
            this.btnRegister.Size = new System.Drawing.Size(140, 23);
            this.btnRegister.Text = "Register Unit";
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.TabIndex = 21;
            this.toolTip1.SetToolTip(this.btnRegister, "Ask the portal whether the tenant of this unit is enterprise or base, and save it in the licence file.");
            // 
            // btnRepair
            // 
            this.btnRepair.Location = new System.Drawing.Point(165, 26);
            this.btnRepair.Size = new System.Drawing.Size(140, 23);
            this.btnRepair.Text = "Repair License";
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.TabIndex = 22;
            this.toolTip1.SetToolTip(this.btnRepair, "Rewrite the licence file of this unit from the portal's record.");
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // SettingsEnterprise
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.grpRegistration);
            this.Controls.Add(this.grpSettingsFile);
            this.Controls.Add(this.grpLogin);
            this.Controls.Add(this.lblSettingsFile);
            this.Controls.Add(this.lblEdition);
            this.Controls.Add(this.lblTenant);
            this.Controls.Add(this.lblUnitId);
            this.Controls.Add(this.radLabel4);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsEnterprise";
            this.Size = new System.Drawing.Size(844, 599);
            this.Load += new System.EventHandler(this.SettingsEnterprise_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnitId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTenant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEdition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettingsFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLogin)).EndInit();
            this.grpLogin.ResumeLayout(false);
            this.grpLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLoginStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpSettingsFile)).EndInit();
            this.grpSettingsFile.ResumeLayout(false);
            this.grpSettingsFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettingsName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettingsDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRegistration)).EndInit();
            this.grpRegistration.ResumeLayout(false);
            this.grpRegistration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRepair)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel lblUnitId;
        private Telerik.WinControls.UI.RadLabel lblTenant;
        private Telerik.WinControls.UI.RadLabel lblEdition;
        private Telerik.WinControls.UI.RadLabel lblSettingsFile;
        private Telerik.WinControls.UI.RadGroupBox grpLogin;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox txtEmail;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadButton btnLogin;
        private Telerik.WinControls.UI.RadLabel lblLoginStatus;
        private Telerik.WinControls.UI.RadGroupBox grpSettingsFile;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadTextBox txtSettingsName;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadTextBox txtSettingsDescription;
        private Telerik.WinControls.UI.RadButton btnUpload;
        private Telerik.WinControls.UI.RadButton btnDownload;
        private Telerik.WinControls.UI.RadGroupBox grpRegistration;
        private Telerik.WinControls.UI.RadButton btnRegister;
        private Telerik.WinControls.UI.RadButton btnRepair;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
