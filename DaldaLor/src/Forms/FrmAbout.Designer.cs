namespace DaldaLor.Forms
{
    partial class FrmAbout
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radTitleBar1 = new Telerik.WinControls.UI.RadTitleBar();
            this.roundRectShapeTitle = new Telerik.WinControls.RoundRectShape(this.components);
            this.roundRectShapeForm = new Telerik.WinControls.RoundRectShape(this.components);
            this.lblPalidinVersion = new Telerik.WinControls.UI.RadLabel();
            this.lblEngineVersion = new Telerik.WinControls.UI.RadLabel();
            this.lblUnitId = new Telerik.WinControls.UI.RadLabel();
            this.lblLicenseKey = new Telerik.WinControls.UI.RadLabel();
            this.lblSettingsFileId = new Telerik.WinControls.UI.RadLabel();
            this.lblSettingsApplied = new Telerik.WinControls.UI.RadLabel();
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radTitleBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPalidinVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEngineVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnitId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicenseKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettingsFileId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettingsApplied)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // radTitleBar1
            // 
            this.radTitleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radTitleBar1.Location = new System.Drawing.Point(0, 0);
            this.radTitleBar1.Name = "radTitleBar1";
            this.radTitleBar1.RootElement.ApplyShapeToControl = true;
            this.radTitleBar1.RootElement.Shape = this.roundRectShapeTitle;
            this.radTitleBar1.Size = new System.Drawing.Size(520, 25);
            this.radTitleBar1.TabIndex = 0;
            this.radTitleBar1.TabStop = false;
            this.radTitleBar1.Text = "About PALIDIN";
            // 
            // roundRectShapeTitle
            // 
            this.roundRectShapeTitle.BottomLeftRounded = false;
            this.roundRectShapeTitle.BottomRightRounded = false;
            // 
            // lblPalidinVersion
            // 
            this.lblPalidinVersion.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblPalidinVersion.Location = new System.Drawing.Point(20, 40);
            this.lblPalidinVersion.Name = "lblPalidinVersion";
            this.lblPalidinVersion.TabIndex = 1;
            // 
            // lblEngineVersion
            // 
            this.lblEngineVersion.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblEngineVersion.Location = new System.Drawing.Point(20, 74);
            this.lblEngineVersion.Name = "lblEngineVersion";
            this.lblEngineVersion.TabIndex = 2;
            // 
            // lblUnitId
            // 
            this.lblUnitId.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblUnitId.Location = new System.Drawing.Point(20, 102);
            this.lblUnitId.Name = "lblUnitId";
            this.lblUnitId.TabIndex = 3;
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblLicenseKey.Location = new System.Drawing.Point(20, 130);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.TabIndex = 4;
            // 
            // lblSettingsFileId
            // 
            this.lblSettingsFileId.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSettingsFileId.Location = new System.Drawing.Point(20, 158);
            this.lblSettingsFileId.Name = "lblSettingsFileId";
            this.lblSettingsFileId.TabIndex = 5;
            // 
            // lblSettingsApplied
            // 
            this.lblSettingsApplied.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSettingsApplied.Location = new System.Drawing.Point(20, 186);
            this.lblSettingsApplied.Name = "lblSettingsApplied";
            this.lblSettingsApplied.TabIndex = 6;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(410, 224);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 26);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(520, 264);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblPalidinVersion);
            this.Controls.Add(this.lblEngineVersion);
            this.Controls.Add(this.lblUnitId);
            this.Controls.Add(this.lblLicenseKey);
            this.Controls.Add(this.lblSettingsFileId);
            this.Controls.Add(this.lblSettingsApplied);
            this.Controls.Add(this.radTitleBar1);
            this.Name = "frmAbout";
            this.Shape = this.roundRectShapeForm;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About PALIDIN";
            ((System.ComponentModel.ISupportInitialize)(this.radTitleBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPalidinVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEngineVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnitId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicenseKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettingsFileId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSettingsApplied)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadTitleBar radTitleBar1;
        private Telerik.WinControls.RoundRectShape roundRectShapeForm;
        private Telerik.WinControls.RoundRectShape roundRectShapeTitle;
        private Telerik.WinControls.UI.RadLabel lblPalidinVersion;
        private Telerik.WinControls.UI.RadLabel lblEngineVersion;
        private Telerik.WinControls.UI.RadLabel lblUnitId;
        private Telerik.WinControls.UI.RadLabel lblLicenseKey;
        private Telerik.WinControls.UI.RadLabel lblSettingsFileId;
        private Telerik.WinControls.UI.RadLabel lblSettingsApplied;
        private Telerik.WinControls.UI.RadButton btnClose;
    }
}
