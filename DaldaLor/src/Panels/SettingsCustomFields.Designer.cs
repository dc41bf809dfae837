namespace DaldaLor.Panels
{
    partial class SettingsCustomFields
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsCustomFields));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tglUseRegex = new Telerik.WinControls.UI.RadToggleSwitch();
            this.tglSupportSpecialCharacters = new Telerik.WinControls.UI.RadToggleSwitch();
            this.tglRequired = new Telerik.WinControls.UI.RadToggleSwitch();
            this.tglUnsupportCharacters = new Telerik.WinControls.UI.RadToggleSwitch();
            this.tglRequired2 = new Telerik.WinControls.UI.RadToggleSwitch();
            this.tglUnsupportCharacters2 = new Telerik.WinControls.UI.RadToggleSwitch();
            this.tglSupportSpecialCharacters2 = new Telerik.WinControls.UI.RadToggleSwitch();
            this.tglUseRegex2 = new Telerik.WinControls.UI.RadToggleSwitch();
            this.tglEnableCustomField = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radSpinMaxLength = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinMinLength = new Telerik.WinControls.UI.RadSpinEditor();
            this.tglEnableCustomField2 = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radSpinMaxLength2 = new Telerik.WinControls.UI.RadSpinEditor();
            this.radSpinMinLength2 = new Telerik.WinControls.UI.RadSpinEditor();
            this.txtInvalidPrompt = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtUserPrompt = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtFieldName = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel19 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel20 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel53 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel54 = new Telerik.WinControls.UI.RadLabel();
            this.txtInvalidPrompt2 = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtUserPrompt2 = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.txtFieldName2 = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel30 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel31 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel32 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel33 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel44 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel45 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel55 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel56 = new Telerik.WinControls.UI.RadLabel();
            this.pvCustomField = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel50 = new Telerik.WinControls.UI.RadLabel();
            this.chkStoreTransactionReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkStoreHistorical = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel21 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel22 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage6 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel23 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel24 = new Telerik.WinControls.UI.RadLabel();
            this.txtUnsupportCharacters = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.ddlFieldType = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radPageViewPage5 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.txtRegEx = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel25 = new Telerik.WinControls.UI.RadLabel();
            this.pvCustomField2 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage3 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel51 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel52 = new Telerik.WinControls.UI.RadLabel();
            this.chkStoreTransactionReport2 = new Telerik.WinControls.UI.RadCheckBox();
            this.chkStoreHistorical2 = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel28 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel29 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel38 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel39 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel40 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel41 = new Telerik.WinControls.UI.RadLabel();
            this.radPageView2 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.ddlFieldType2 = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel42 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel43 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel26 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel27 = new Telerik.WinControls.UI.RadLabel();
            this.txtUnsupportCharacters2 = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel34 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel35 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel36 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel37 = new Telerik.WinControls.UI.RadLabel();
            this.radPageViewPage7 = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel57 = new Telerik.WinControls.UI.RadLabel();
            this.txtRegEx2 = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radLabel58 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel59 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel60 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tglUseRegex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglSupportSpecialCharacters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglRequired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglUnsupportCharacters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglRequired2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglUnsupportCharacters2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglSupportSpecialCharacters2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglUseRegex2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnableCustomField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMaxLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnableCustomField2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMaxLength2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMinLength2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvalidPrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserPrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).BeginInit();
            this.radLabel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            this.radLabel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            this.radLabel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel53)).BeginInit();
            this.radLabel53.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvalidPrompt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserPrompt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldName2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel30)).BeginInit();
            this.radLabel30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel32)).BeginInit();
            this.radLabel32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel44)).BeginInit();
            this.radLabel44.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel55)).BeginInit();
            this.radLabel55.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvCustomField)).BeginInit();
            this.pvCustomField.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.radLabel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreTransactionReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreHistorical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).BeginInit();
            this.radLabel21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            this.radLabel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            this.radLabel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).BeginInit();
            this.radLabel23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnsupportCharacters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            this.radLabel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            this.radLabel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            this.radLabel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            this.radPageViewPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            this.radLabel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvCustomField2)).BeginInit();
            this.pvCustomField2.SuspendLayout();
            this.radPageViewPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel51)).BeginInit();
            this.radLabel51.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreTransactionReport2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreHistorical2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).BeginInit();
            this.radLabel28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel38)).BeginInit();
            this.radLabel38.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel40)).BeginInit();
            this.radLabel40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView2)).BeginInit();
            this.radPageView2.SuspendLayout();
            this.radPageViewPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldType2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel42)).BeginInit();
            this.radLabel42.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).BeginInit();
            this.radLabel26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnsupportCharacters2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).BeginInit();
            this.radLabel34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel36)).BeginInit();
            this.radLabel36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel37)).BeginInit();
            this.radPageViewPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegEx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel59)).BeginInit();
            this.radLabel59.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel60)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // tglUseRegex
            // 
            this.tglUseRegex.Location = new System.Drawing.Point(1, 186);
            this.tglUseRegex.Name = "tglUseRegex";
            this.tglUseRegex.OffText = "";
            this.tglUseRegex.OnText = "";
            this.tglUseRegex.Size = new System.Drawing.Size(75, 18);
            this.tglUseRegex.TabIndex = 71;
            this.toolTip1.SetToolTip(this.tglUseRegex, "If you wish to setup a RegEx expression, enable this option first, then click on the \"Regex Validation\" tab above and enter the desired expression.");
            // 
            // tglSupportSpecialCharacters
            // 
            this.tglSupportSpecialCharacters.Location = new System.Drawing.Point(1, 40);
            this.tglSupportSpecialCharacters.Name = "tglSupportSpecialCharacters";
            this.tglSupportSpecialCharacters.OffText = "";
            this.tglSupportSpecialCharacters.OnText = "";
            this.tglSupportSpecialCharacters.Size = new System.Drawing.Size(75, 18);
            this.tglSupportSpecialCharacters.TabIndex = 64;
            this.toolTip1.SetToolTip(this.tglSupportSpecialCharacters, "Support Special Characters");
            // 
            // tglRequired
            // 
            this.tglRequired.Location = new System.Drawing.Point(1, 143);
            this.tglRequired.Name = "tglRequired";
            this.tglRequired.OffText = "";
            this.tglRequired.OnText = "";
            this.tglRequired.Size = new System.Drawing.Size(75, 18);
            this.tglRequired.TabIndex = 68;
            this.toolTip1.SetToolTip(this.tglRequired, "Require");
            // 
            // tglUnsupportCharacters
            // 
            this.tglUnsupportCharacters.Location = new System.Drawing.Point(1, 77);
            this.tglUnsupportCharacters.Name = "tglUnsupportCharacters";
            this.tglUnsupportCharacters.OffText = "";
            this.tglUnsupportCharacters.OnText = "";
            this.tglUnsupportCharacters.Size = new System.Drawing.Size(75, 18);
            this.tglUnsupportCharacters.TabIndex = 67;
            this.toolTip1.SetToolTip(this.tglUnsupportCharacters, "Enable to ommit certain characters");
            // 
            // tglRequired2
            // 
            this.tglRequired2.Location = new System.Drawing.Point(1, 143);
            this.tglRequired2.Name = "tglRequired2";
            this.tglRequired2.OffText = "";
            this.tglRequired2.OnText = "";
            this.tglRequired2.Size = new System.Drawing.Size(75, 18);
            this.tglRequired2.TabIndex = 70;
            this.toolTip1.SetToolTip(this.tglRequired2, "Require");
            // 
            // tglUnsupportCharacters2
            // 
            this.tglUnsupportCharacters2.Location = new System.Drawing.Point(1, 77);
            this.tglUnsupportCharacters2.Name = "tglUnsupportCharacters2";
            this.tglUnsupportCharacters2.OffText = "";
            this.tglUnsupportCharacters2.OnText = "";
            this.tglUnsupportCharacters2.Size = new System.Drawing.Size(75, 18);
            this.tglUnsupportCharacters2.TabIndex = 69;
            this.toolTip1.SetToolTip(this.tglUnsupportCharacters2, "Enable to ommit certain characters");
            // 
            // tglSupportSpecialCharacters2
            // 
            this.tglSupportSpecialCharacters2.Location = new System.Drawing.Point(1, 40);
            this.tglSupportSpecialCharacters2.Name = "tglSupportSpecialCharacters2";
            this.tglSupportSpecialCharacters2.OffText = "";
            this.tglSupportSpecialCharacters2.OnText = "";
            this.tglSupportSpecialCharacters2.Size = new System.Drawing.Size(75, 18);
            this.tglSupportSpecialCharacters2.TabIndex = 66;
            this.toolTip1.SetToolTip(this.tglSupportSpecialCharacters2, "Support Special Characters");
            // 
            // tglUseRegex2
            // 
            this.tglUseRegex2.Location = new System.Drawing.Point(1, 186);
            this.tglUseRegex2.Name = "tglUseRegex2";
            this.tglUseRegex2.OffText = "";
            this.tglUseRegex2.OnText = "";
            this.tglUseRegex2.Size = new System.Drawing.Size(75, 18);
            this.tglUseRegex2.TabIndex = 76;
            this.toolTip1.SetToolTip(this.tglUseRegex2, "If you wish to setup a RegEx expression, enable this option first, then click on the \"Regex Validation\" tab above and enter the desired expression.");
            // 
            // tglEnableCustomField
            // 
            this.tglEnableCustomField.Location = new System.Drawing.Point(256, 8);
            this.tglEnableCustomField.Name = "tglEnableCustomField";
            this.tglEnableCustomField.OffText = "";
            this.tglEnableCustomField.OnText = "";
            this.tglEnableCustomField.Size = new System.Drawing.Size(75, 18);
            this.tglEnableCustomField.TabIndex = 76;
            this.toolTip1.SetToolTip(this.tglEnableCustomField, "Enable Custom Fields");
            // 
            // radSpinMaxLength
            // 
            this.radSpinMaxLength.Location = new System.Drawing.Point(173, 73);
            this.radSpinMaxLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinMaxLength.Name = "radSpinMaxLength";
            this.radSpinMaxLength.NullableValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinMaxLength.Size = new System.Drawing.Size(45, 20);
            this.radSpinMaxLength.TabIndex = 63;
            this.radSpinMaxLength.TabStop = false;
            this.toolTip1.SetToolTip(this.radSpinMaxLength, "Report bearers under this age.");
            this.radSpinMaxLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // radSpinMinLength
            // 
            this.radSpinMinLength.Location = new System.Drawing.Point(173, 37);
            this.radSpinMinLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinMinLength.Name = "radSpinMinLength";
            this.radSpinMinLength.NullableValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinMinLength.Size = new System.Drawing.Size(45, 20);
            this.radSpinMinLength.TabIndex = 64;
            this.radSpinMinLength.TabStop = false;
            this.toolTip1.SetToolTip(this.radSpinMinLength, "Report bearers under this age.");
            this.radSpinMinLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // tglEnableCustomField2
            // 
            this.tglEnableCustomField2.Location = new System.Drawing.Point(256, 8);
            this.tglEnableCustomField2.Name = "tglEnableCustomField2";
            this.tglEnableCustomField2.OffText = "";
            this.tglEnableCustomField2.OnText = "";
            this.tglEnableCustomField2.Size = new System.Drawing.Size(75, 18);
            this.tglEnableCustomField2.TabIndex = 68;
            this.toolTip1.SetToolTip(this.tglEnableCustomField2, "Enable Custom Fields");
            // 
            // radSpinMaxLength2
            // 
            this.radSpinMaxLength2.Location = new System.Drawing.Point(173, 73);
            this.radSpinMaxLength2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinMaxLength2.Name = "radSpinMaxLength2";
            this.radSpinMaxLength2.NullableValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinMaxLength2.Size = new System.Drawing.Size(45, 20);
            this.radSpinMaxLength2.TabIndex = 55;
            this.radSpinMaxLength2.TabStop = false;
            this.toolTip1.SetToolTip(this.radSpinMaxLength2, "Report bearers under this age.");
            this.radSpinMaxLength2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // radSpinMinLength2
            // 
            this.radSpinMinLength2.Location = new System.Drawing.Point(173, 37);
            this.radSpinMinLength2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinMinLength2.Name = "radSpinMinLength2";
            this.radSpinMinLength2.NullableValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.radSpinMinLength2.Size = new System.Drawing.Size(45, 20);
            this.radSpinMinLength2.TabIndex = 56;
            this.radSpinMinLength2.TabStop = false;
            this.toolTip1.SetToolTip(this.radSpinMinLength2, "Report bearers under this age.");
            this.radSpinMinLength2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // txtInvalidPrompt
            // 
            this.txtInvalidPrompt.Location = new System.Drawing.Point(5, 229);
            this.txtInvalidPrompt.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtInvalidPrompt.Multiline = true;
            this.txtInvalidPrompt.Name = "txtInvalidPrompt";
            this.txtInvalidPrompt.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtInvalidPrompt.RootElement.StretchVertically = true;
            this.txtInvalidPrompt.Size = new System.Drawing.Size(372, 57);
            this.txtInvalidPrompt.TabIndex = 75;
            this.txtInvalidPrompt.TabStop = false;
            this.toolTip1.SetToolTip(this.txtInvalidPrompt, "This message is displayed to the user whenever the user enters an invalid value. It should clarify to the user what is expected. Keep the message as short as possible.");
            // 
            // txtUserPrompt
            // 
            this.txtUserPrompt.Location = new System.Drawing.Point(5, 135);
            this.txtUserPrompt.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtUserPrompt.Multiline = true;
            this.txtUserPrompt.Name = "txtUserPrompt";
            this.txtUserPrompt.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtUserPrompt.RootElement.StretchVertically = true;
            this.txtUserPrompt.Size = new System.Drawing.Size(372, 57);
            this.txtUserPrompt.TabIndex = 74;
            this.txtUserPrompt.TabStop = false;
            this.toolTip1.SetToolTip(this.txtUserPrompt, "This message is displayed to the user along with the custom Field Name in order to provide guidance as to what is expected of the user. Keep the message as short as possible.");
            // 
            // txtFieldName
            // 
            this.txtFieldName.Location = new System.Drawing.Point(100, 6);
            this.txtFieldName.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtFieldName.Name = "txtFieldName";
            this.txtFieldName.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtFieldName.Size = new System.Drawing.Size(135, 26);
            this.txtFieldName.TabIndex = 71;
            this.txtFieldName.TabStop = false;
            this.toolTip1.SetToolTip(this.txtFieldName, resources.GetString("txtFieldName.ToolTip"));
            // 
            // radLabel19
            // 
            this.radLabel19.Controls.Add(this.radLabel20);
            this.radLabel19.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel19.Location = new System.Drawing.Point(5, 198);
            this.radLabel19.Name = "radLabel19";
            this.radLabel19.Size = new System.Drawing.Size(229, 25);
            this.radLabel19.TabIndex = 68;
            this.radLabel19.Text = "Invalid Character User Prompt:";
            this.toolTip1.SetToolTip(this.radLabel19, "This message is displayed to the user whenever the user enters an invalid value. It should clarify to the user what is expected. Keep the message as short as possible.");
            // 
            // radLabel20
            // 
            this.radLabel20.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel20.Location = new System.Drawing.Point(3, 31);
            this.radLabel20.Name = "radLabel20";
            this.radLabel20.Size = new System.Drawing.Size(94, 25);
            this.radLabel20.TabIndex = 20;
            this.radLabel20.Text = "Field Name:";
            // 
            // radLabel17
            // 
            this.radLabel17.Controls.Add(this.radLabel18);
            this.radLabel17.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel17.Location = new System.Drawing.Point(2, 104);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(103, 25);
            this.radLabel17.TabIndex = 67;
            this.radLabel17.Text = "User Prompt:";
            this.toolTip1.SetToolTip(this.radLabel17, "This message is displayed to the user along with the custom Field Name in order to provide guidance as to what is expected of the user. Keep the message as short as possible.");
            // 
            // radLabel18
            // 
            this.radLabel18.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel18.Location = new System.Drawing.Point(3, 31);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(94, 25);
            this.radLabel18.TabIndex = 20;
            this.radLabel18.Text = "Field Name:";
            // 
            // radLabel3
            // 
            this.radLabel3.Controls.Add(this.radLabel4);
            this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel3.Location = new System.Drawing.Point(0, 8);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(94, 25);
            this.radLabel3.TabIndex = 65;
            this.radLabel3.Text = "Field Name:";
            this.toolTip1.SetToolTip(this.radLabel3, resources.GetString("radLabel3.ToolTip"));
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel4.Location = new System.Drawing.Point(3, 31);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(94, 25);
            this.radLabel4.TabIndex = 20;
            this.radLabel4.Text = "Field Name:";
            // 
            // radLabel53
            // 
            this.radLabel53.Controls.Add(this.radLabel54);
            this.radLabel53.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel53.Location = new System.Drawing.Point(83, 186);
            this.radLabel53.Name = "radLabel53";
            this.radLabel53.Size = new System.Drawing.Size(226, 23);
            this.radLabel53.TabIndex = 69;
            this.radLabel53.Text = "Use Regular Expression Validator";
            this.toolTip1.SetToolTip(this.radLabel53, "If you wish to setup a RegEx expression, enable this option first, then click on the \"Regex Validation\" tab above and enter the desired expression.");
            // 
            // radLabel54
            // 
            this.radLabel54.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel54.Location = new System.Drawing.Point(3, 31);
            this.radLabel54.Name = "radLabel54";
            this.radLabel54.Size = new System.Drawing.Size(94, 25);
            this.radLabel54.TabIndex = 20;
            this.radLabel54.Text = "Field Name:";
            // 
            // txtInvalidPrompt2
            // 
            this.txtInvalidPrompt2.Location = new System.Drawing.Point(5, 228);
            this.txtInvalidPrompt2.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtInvalidPrompt2.Multiline = true;
            this.txtInvalidPrompt2.Name = "txtInvalidPrompt2";
            this.txtInvalidPrompt2.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtInvalidPrompt2.RootElement.StretchVertically = true;
            this.txtInvalidPrompt2.Size = new System.Drawing.Size(372, 57);
            this.txtInvalidPrompt2.TabIndex = 67;
            this.txtInvalidPrompt2.TabStop = false;
            this.toolTip1.SetToolTip(this.txtInvalidPrompt2, "This message is displayed to the user whenever the user enters an invalid value. It should clarify to the user what is expected. Keep the message as short as possible.");
            // 
            // txtUserPrompt2
            // 
            this.txtUserPrompt2.Location = new System.Drawing.Point(5, 135);
            this.txtUserPrompt2.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtUserPrompt2.Multiline = true;
            this.txtUserPrompt2.Name = "txtUserPrompt2";
            this.txtUserPrompt2.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtUserPrompt2.RootElement.StretchVertically = true;
            this.txtUserPrompt2.Size = new System.Drawing.Size(372, 57);
            this.txtUserPrompt2.TabIndex = 66;
            this.txtUserPrompt2.TabStop = false;
            this.toolTip1.SetToolTip(this.txtUserPrompt2, "This message is displayed to the user along with the custom Field Name in order to provide guidance as to what is expected of the user. Keep the message as short as possible.");
            // 
            // txtFieldName2
            // 
            this.txtFieldName2.Location = new System.Drawing.Point(100, 6);
            this.txtFieldName2.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtFieldName2.Name = "txtFieldName2";
            this.txtFieldName2.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtFieldName2.Size = new System.Drawing.Size(135, 26);
            this.txtFieldName2.TabIndex = 63;
            this.txtFieldName2.TabStop = false;
            this.toolTip1.SetToolTip(this.txtFieldName2, resources.GetString("txtFieldName2.ToolTip"));
            // 
            // radLabel30
            // 
            this.radLabel30.Controls.Add(this.radLabel31);
            this.radLabel30.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel30.Location = new System.Drawing.Point(5, 198);
            this.radLabel30.Name = "radLabel30";
            this.radLabel30.Size = new System.Drawing.Size(229, 25);
            this.radLabel30.TabIndex = 60;
            this.radLabel30.Text = "Invalid Character User Prompt:";
            this.toolTip1.SetToolTip(this.radLabel30, "This message is displayed to the user whenever the user enters an invalid value. It should clarify to the user what is expected. Keep the message as short as possible.");
            // 
            // radLabel31
            // 
            this.radLabel31.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel31.Location = new System.Drawing.Point(3, 31);
            this.radLabel31.Name = "radLabel31";
            this.radLabel31.Size = new System.Drawing.Size(94, 25);
            this.radLabel31.TabIndex = 20;
            this.radLabel31.Text = "Field Name:";
            // 
            // radLabel32
            // 
            this.radLabel32.Controls.Add(this.radLabel33);
            this.radLabel32.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel32.Location = new System.Drawing.Point(2, 104);
            this.radLabel32.Name = "radLabel32";
            this.radLabel32.Size = new System.Drawing.Size(103, 25);
            this.radLabel32.TabIndex = 59;
            this.radLabel32.Text = "User Prompt:";
            this.toolTip1.SetToolTip(this.radLabel32, "This message is displayed to the user along with the custom Field Name in order to provide guidance as to what is expected of the user. Keep the message as short as possible.");
            // 
            // radLabel33
            // 
            this.radLabel33.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel33.Location = new System.Drawing.Point(3, 31);
            this.radLabel33.Name = "radLabel33";
            this.radLabel33.Size = new System.Drawing.Size(94, 25);
            this.radLabel33.TabIndex = 20;
            this.radLabel33.Text = "Field Name:";
            // 
            // radLabel44
            // 
            this.radLabel44.Controls.Add(this.radLabel45);
            this.radLabel44.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel44.Location = new System.Drawing.Point(0, 8);
            this.radLabel44.Name = "radLabel44";
            this.radLabel44.Size = new System.Drawing.Size(94, 25);
            this.radLabel44.TabIndex = 57;
            this.radLabel44.Text = "Field Name:";
            this.toolTip1.SetToolTip(this.radLabel44, resources.GetString("radLabel44.ToolTip"));
            // 
            // radLabel45
            // 
            this.radLabel45.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel45.Location = new System.Drawing.Point(3, 31);
            this.radLabel45.Name = "radLabel45";
            this.radLabel45.Size = new System.Drawing.Size(94, 25);
            this.radLabel45.TabIndex = 20;
            this.radLabel45.Text = "Field Name:";
            // 
            // radLabel55
            // 
            this.radLabel55.Controls.Add(this.radLabel56);
            this.radLabel55.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.radLabel55.Location = new System.Drawing.Point(91, 186);
            this.radLabel55.Name = "radLabel55";
            this.radLabel55.Size = new System.Drawing.Size(226, 23);
            this.radLabel55.TabIndex = 75;
            this.radLabel55.Text = "Use Regular Expression Validator";
            this.toolTip1.SetToolTip(this.radLabel55, "If you wish to setup a RegEx expression, enable this option first, then click on the \"Regex Validation\" tab above and enter the desired expression.");
            // 
            // radLabel56
            // 
            this.radLabel56.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel56.Location = new System.Drawing.Point(3, 31);
            this.radLabel56.Name = "radLabel56";
            this.radLabel56.Size = new System.Drawing.Size(94, 25);
            this.radLabel56.TabIndex = 20;
            this.radLabel56.Text = "Field Name:";
            // 
            // pvCustomField
            // 
            this.pvCustomField.Controls.Add(this.radPageViewPage1);
            this.pvCustomField.Location = new System.Drawing.Point(0, 0);
            this.pvCustomField.Name = "pvCustomField";
            this.pvCustomField.SelectedPage = this.radPageViewPage1;
            this.pvCustomField.Size = new System.Drawing.Size(416, 616);
            this.pvCustomField.TabIndex = 20;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pvCustomField.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.Controls.Add(this.radLabel1);
            this.radPageViewPage1.Controls.Add(this.tglEnableCustomField);
            this.radPageViewPage1.Controls.Add(this.txtInvalidPrompt);
            this.radPageViewPage1.Controls.Add(this.txtUserPrompt);
            this.radPageViewPage1.Controls.Add(this.chkStoreTransactionReport);
            this.radPageViewPage1.Controls.Add(this.chkStoreHistorical);
            this.radPageViewPage1.Controls.Add(this.radLabel21);
            this.radPageViewPage1.Controls.Add(this.radSpinMaxLength);
            this.radPageViewPage1.Controls.Add(this.radSpinMinLength);
            this.radPageViewPage1.Controls.Add(this.txtFieldName);
            this.radPageViewPage1.Controls.Add(this.radLabel19);
            this.radPageViewPage1.Controls.Add(this.radLabel17);
            this.radPageViewPage1.Controls.Add(this.radLabel11);
            this.radPageViewPage1.Controls.Add(this.radLabel9);
            this.radPageViewPage1.Controls.Add(this.radLabel3);
            this.radPageViewPage1.Controls.Add(this.radPageView1);
            this.radPageViewPage1.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(97F, 28F);
            this.radPageViewPage1.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Size = new System.Drawing.Size(395, 568);
            this.radPageViewPage1.Text = "Custom Field #1";
            // 
            // radLabel1
            // 
            this.radLabel1.Controls.Add(this.radLabel50);
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel1.Location = new System.Drawing.Point(337, 6);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(52, 25);
            this.radLabel1.TabIndex = 77;
            this.radLabel1.Text = "Active";
            // 
            // radLabel50
            // 
            this.radLabel50.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel50.Location = new System.Drawing.Point(3, 31);
            this.radLabel50.Name = "radLabel50";
            this.radLabel50.Size = new System.Drawing.Size(94, 25);
            this.radLabel50.TabIndex = 20;
            this.radLabel50.Text = "Field Name:";
            // 
            // chkStoreTransactionReport
            // 
            this.chkStoreTransactionReport.Location = new System.Drawing.Point(240, 68);
            this.chkStoreTransactionReport.Name = "chkStoreTransactionReport";
            this.chkStoreTransactionReport.Size = new System.Drawing.Size(115, 18);
            this.chkStoreTransactionReport.TabIndex = 73;
            this.chkStoreTransactionReport.Text = "Transaction Report";
            // 
            // chkStoreHistorical
            // 
            this.chkStoreHistorical.Location = new System.Drawing.Point(240, 92);
            this.chkStoreHistorical.Name = "chkStoreHistorical";
            this.chkStoreHistorical.Size = new System.Drawing.Size(93, 18);
            this.chkStoreHistorical.TabIndex = 72;
            this.chkStoreHistorical.Text = "Historical Data";
            // 
            // radLabel21
            // 
            this.radLabel21.Controls.Add(this.radLabel22);
            this.radLabel21.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel21.Location = new System.Drawing.Point(231, 37);
            this.radLabel21.Name = "radLabel21";
            this.radLabel21.Size = new System.Drawing.Size(167, 25);
            this.radLabel21.TabIndex = 66;
            this.radLabel21.Text = "Store Custom Field in:";
            // 
            // radLabel22
            // 
            this.radLabel22.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel22.Location = new System.Drawing.Point(3, 31);
            this.radLabel22.Name = "radLabel22";
            this.radLabel22.Size = new System.Drawing.Size(94, 25);
            this.radLabel22.TabIndex = 20;
            this.radLabel22.Text = "Field Name:";
            // 
            // radLabel11
            // 
            this.radLabel11.Controls.Add(this.radLabel12);
            this.radLabel11.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel11.Location = new System.Drawing.Point(2, 42);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(175, 25);
            this.radLabel11.TabIndex = 70;
            this.radLabel11.Text = "Field Minimum Length:";
            // 
            // radLabel12
            // 
            this.radLabel12.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel12.Location = new System.Drawing.Point(3, 31);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(94, 25);
            this.radLabel12.TabIndex = 20;
            this.radLabel12.Text = "Field Name:";
            // 
            // radLabel9
            // 
            this.radLabel9.Controls.Add(this.radLabel10);
            this.radLabel9.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel9.Location = new System.Drawing.Point(2, 76);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(178, 25);
            this.radLabel9.TabIndex = 69;
            this.radLabel9.Text = "Field Maximum Length:";
            // 
            // radLabel10
            // 
            this.radLabel10.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel10.Location = new System.Drawing.Point(3, 31);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(94, 25);
            this.radLabel10.TabIndex = 20;
            this.radLabel10.Text = "Field Name:";
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPageViewPage6);
            this.radPageView1.Controls.Add(this.radPageViewPage5);
            this.radPageView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPageView1.Location = new System.Drawing.Point(0, 297);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.radPageViewPage6;
            this.radPageView1.Size = new System.Drawing.Size(395, 271);
            this.radPageView1.TabIndex = 62;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            // 
            // radPageViewPage6
            // 
            this.radPageViewPage6.Controls.Add(this.radLabel53);
            this.radPageViewPage6.Controls.Add(this.radLabel23);
            this.radPageViewPage6.Controls.Add(this.tglUseRegex);
            this.radPageViewPage6.Controls.Add(this.txtUnsupportCharacters);
            this.radPageViewPage6.Controls.Add(this.tglSupportSpecialCharacters);
            this.radPageViewPage6.Controls.Add(this.ddlFieldType);
            this.radPageViewPage6.Controls.Add(this.tglRequired);
            this.radPageViewPage6.Controls.Add(this.tglUnsupportCharacters);
            this.radPageViewPage6.Controls.Add(this.radLabel15);
            this.radPageViewPage6.Controls.Add(this.radLabel13);
            this.radPageViewPage6.Controls.Add(this.radLabel7);
            this.radPageViewPage6.ItemSize = new System.Drawing.SizeF(67F, 28F);
            this.radPageViewPage6.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage6.Name = "radPageViewPage6";
            this.radPageViewPage6.Size = new System.Drawing.Size(374, 223);
            this.radPageViewPage6.Text = "Validation";
            // 
            // radLabel23
            // 
            this.radLabel23.Controls.Add(this.radLabel24);
            this.radLabel23.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel23.Location = new System.Drawing.Point(83, 143);
            this.radLabel23.Name = "radLabel23";
            this.radLabel23.Size = new System.Drawing.Size(150, 23);
            this.radLabel23.TabIndex = 66;
            this.radLabel23.Text = "Require Custom Field";
            // 
            // radLabel24
            // 
            this.radLabel24.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel24.Location = new System.Drawing.Point(3, 31);
            this.radLabel24.Name = "radLabel24";
            this.radLabel24.Size = new System.Drawing.Size(94, 25);
            this.radLabel24.TabIndex = 20;
            this.radLabel24.Text = "Field Name:";
            // 
            // txtUnsupportCharacters
            // 
            this.txtUnsupportCharacters.Location = new System.Drawing.Point(92, 106);
            this.txtUnsupportCharacters.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtUnsupportCharacters.Name = "txtUnsupportCharacters";
            this.txtUnsupportCharacters.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtUnsupportCharacters.Size = new System.Drawing.Size(213, 26);
            this.txtUnsupportCharacters.TabIndex = 72;
            this.txtUnsupportCharacters.TabStop = false;
            // 
            // ddlFieldType
            // 
            this.ddlFieldType.DropDownAnimationEnabled = false;
            this.ddlFieldType.Location = new System.Drawing.Point(101, 2);
            this.ddlFieldType.Name = "ddlFieldType";
            this.ddlFieldType.Size = new System.Drawing.Size(135, 20);
            this.ddlFieldType.TabIndex = 63;
            this.ddlFieldType.Text = "Select";
            // 
            // radLabel15
            // 
            this.radLabel15.Controls.Add(this.radLabel16);
            this.radLabel15.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel15.Location = new System.Drawing.Point(83, 77);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(284, 23);
            this.radLabel15.TabIndex = 70;
            this.radLabel15.Text = "Do NOT support the following characters:";
            // 
            // radLabel16
            // 
            this.radLabel16.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel16.Location = new System.Drawing.Point(3, 31);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(94, 25);
            this.radLabel16.TabIndex = 20;
            this.radLabel16.Text = "Field Name:";
            // 
            // radLabel13
            // 
            this.radLabel13.Controls.Add(this.radLabel14);
            this.radLabel13.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel13.Location = new System.Drawing.Point(83, 36);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(285, 23);
            this.radLabel13.TabIndex = 65;
            this.radLabel13.Text = "Support Special Characters (e.g. !\"#$%&'()*)";
            // 
            // radLabel14
            // 
            this.radLabel14.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel14.Location = new System.Drawing.Point(3, 31);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(94, 25);
            this.radLabel14.TabIndex = 20;
            this.radLabel14.Text = "Field Name:";
            // 
            // radLabel7
            // 
            this.radLabel7.Controls.Add(this.radLabel8);
            this.radLabel7.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel7.Location = new System.Drawing.Point(1, 5);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(85, 25);
            this.radLabel7.TabIndex = 62;
            this.radLabel7.Text = "Field Type:";
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel8.Location = new System.Drawing.Point(3, 31);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(94, 25);
            this.radLabel8.TabIndex = 20;
            this.radLabel8.Text = "Field Name:";
            // 
            // radPageViewPage5
            // 
            this.radPageViewPage5.Controls.Add(this.radLabel5);
            this.radPageViewPage5.Controls.Add(this.txtRegEx);
            this.radPageViewPage5.Controls.Add(this.radLabel2);
            this.radPageViewPage5.Controls.Add(this.radLabel6);
            this.radPageViewPage5.ItemSize = new System.Drawing.SizeF(100F, 28F);
            this.radPageViewPage5.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage5.Name = "radPageViewPage5";
            this.radPageViewPage5.Size = new System.Drawing.Size(374, 223);
            this.radPageViewPage5.Text = "RegEx Validation";
            // 
            // radLabel5
            // 
            this.radLabel5.AutoSize = false;
            this.radLabel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 10F, (System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline));
            this.radLabel5.Location = new System.Drawing.Point(0, 182);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(374, 41);
            this.radLabel5.TabIndex = 53;
            this.radLabel5.Text = "Disclaimer: RalvaZa is not responsible for the accuracy or validity of this control check.";
            this.radLabel5.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtRegEx
            // 
            this.txtRegEx.Location = new System.Drawing.Point(11, 147);
            this.txtRegEx.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtRegEx.Name = "txtRegEx";
            this.txtRegEx.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtRegEx.Size = new System.Drawing.Size(354, 26);
            this.txtRegEx.TabIndex = 52;
            this.txtRegEx.TabStop = false;
            // 
            // radLabel2
            // 
            this.radLabel2.AutoSize = false;
            this.radLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.radLabel2.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.radLabel2.Location = new System.Drawing.Point(0, 0);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(374, 112);
            this.radLabel2.TabIndex = 49;
            this.radLabel2.Text = resources.GetString("radLabel2.Text");
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radLabel6
            // 
            this.radLabel6.Controls.Add(this.radLabel25);
            this.radLabel6.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.radLabel6.Location = new System.Drawing.Point(9, 123);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(180, 21);
            this.radLabel6.TabIndex = 51;
            this.radLabel6.Text = "Regular Expression Validator";
            // 
            // radLabel25
            // 
            this.radLabel25.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel25.Location = new System.Drawing.Point(3, 31);
            this.radLabel25.Name = "radLabel25";
            this.radLabel25.Size = new System.Drawing.Size(94, 25);
            this.radLabel25.TabIndex = 20;
            this.radLabel25.Text = "Field Name:";
            // 
            // pvCustomField2
            // 
            this.pvCustomField2.Controls.Add(this.radPageViewPage3);
            this.pvCustomField2.Location = new System.Drawing.Point(426, 0);
            this.pvCustomField2.Name = "pvCustomField2";
            this.pvCustomField2.SelectedPage = this.radPageViewPage3;
            this.pvCustomField2.Size = new System.Drawing.Size(416, 616);
            this.pvCustomField2.TabIndex = 21;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pvCustomField2.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            // 
            // radPageViewPage3
            // 
            this.radPageViewPage3.Controls.Add(this.radLabel51);
            this.radPageViewPage3.Controls.Add(this.tglEnableCustomField2);
            this.radPageViewPage3.Controls.Add(this.txtInvalidPrompt2);
            this.radPageViewPage3.Controls.Add(this.txtUserPrompt2);
            this.radPageViewPage3.Controls.Add(this.chkStoreTransactionReport2);
            this.radPageViewPage3.Controls.Add(this.chkStoreHistorical2);
            this.radPageViewPage3.Controls.Add(this.radLabel28);
            this.radPageViewPage3.Controls.Add(this.radSpinMaxLength2);
            this.radPageViewPage3.Controls.Add(this.radSpinMinLength2);
            this.radPageViewPage3.Controls.Add(this.txtFieldName2);
            this.radPageViewPage3.Controls.Add(this.radLabel30);
            this.radPageViewPage3.Controls.Add(this.radLabel32);
            this.radPageViewPage3.Controls.Add(this.radLabel38);
            this.radPageViewPage3.Controls.Add(this.radLabel40);
            this.radPageViewPage3.Controls.Add(this.radLabel44);
            this.radPageViewPage3.Controls.Add(this.radPageView2);
            this.radPageViewPage3.Font = new System.Drawing.Font("Segoe UI", 16F);
            this.radPageViewPage3.ItemSize = new System.Drawing.SizeF(97F, 28F);
            this.radPageViewPage3.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage3.Name = "radPageViewPage3";
            this.radPageViewPage3.Size = new System.Drawing.Size(395, 568);
            this.radPageViewPage3.Text = "Custom Field #2";
            // 
            // radLabel51
            // 
            this.radLabel51.Controls.Add(this.radLabel52);
            this.radLabel51.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel51.Location = new System.Drawing.Point(337, 6);
            this.radLabel51.Name = "radLabel51";
            this.radLabel51.Size = new System.Drawing.Size(52, 25);
            this.radLabel51.TabIndex = 69;
            this.radLabel51.Text = "Active";
            // 
            // radLabel52
            // 
            this.radLabel52.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel52.Location = new System.Drawing.Point(3, 31);
            this.radLabel52.Name = "radLabel52";
            this.radLabel52.Size = new System.Drawing.Size(94, 25);
            this.radLabel52.TabIndex = 20;
            this.radLabel52.Text = "Field Name:";
            // 
            // chkStoreTransactionReport2
            // 
            this.chkStoreTransactionReport2.Location = new System.Drawing.Point(240, 68);
            this.chkStoreTransactionReport2.Name = "chkStoreTransactionReport2";
            this.chkStoreTransactionReport2.Size = new System.Drawing.Size(115, 18);
            this.chkStoreTransactionReport2.TabIndex = 65;
            this.chkStoreTransactionReport2.Text = "Transaction Report";
            // 
            // chkStoreHistorical2
            // 
            this.chkStoreHistorical2.Location = new System.Drawing.Point(240, 92);
            this.chkStoreHistorical2.Name = "chkStoreHistorical2";
            this.chkStoreHistorical2.Size = new System.Drawing.Size(93, 18);
            this.chkStoreHistorical2.TabIndex = 64;
            this.chkStoreHistorical2.Text = "Historical Data";
            // 
            // radLabel28
            // 
            this.radLabel28.Controls.Add(this.radLabel29);
            this.radLabel28.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel28.Location = new System.Drawing.Point(231, 37);
            this.radLabel28.Name = "radLabel28";
            this.radLabel28.Size = new System.Drawing.Size(167, 25);
            this.radLabel28.TabIndex = 58;
            this.radLabel28.Text = "Store Custom Field in:";
            // 
            // radLabel29
            // 
            this.radLabel29.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel29.Location = new System.Drawing.Point(3, 31);
            this.radLabel29.Name = "radLabel29";
            this.radLabel29.Size = new System.Drawing.Size(94, 25);
            this.radLabel29.TabIndex = 20;
            this.radLabel29.Text = "Field Name:";
            // 
            // radLabel38
            // 
            this.radLabel38.Controls.Add(this.radLabel39);
            this.radLabel38.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel38.Location = new System.Drawing.Point(2, 42);
            this.radLabel38.Name = "radLabel38";
            this.radLabel38.Size = new System.Drawing.Size(175, 25);
            this.radLabel38.TabIndex = 62;
            this.radLabel38.Text = "Field Minimum Length:";
            // 
            // radLabel39
            // 
            this.radLabel39.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel39.Location = new System.Drawing.Point(3, 31);
            this.radLabel39.Name = "radLabel39";
            this.radLabel39.Size = new System.Drawing.Size(94, 25);
            this.radLabel39.TabIndex = 20;
            this.radLabel39.Text = "Field Name:";
            // 
            // radLabel40
            // 
            this.radLabel40.Controls.Add(this.radLabel41);
            this.radLabel40.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel40.Location = new System.Drawing.Point(2, 76);
            this.radLabel40.Name = "radLabel40";
            this.radLabel40.Size = new System.Drawing.Size(178, 25);
            this.radLabel40.TabIndex = 61;
            this.radLabel40.Text = "Field Maximum Length:";
            // 
            // radLabel41
            // 
            this.radLabel41.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel41.Location = new System.Drawing.Point(3, 31);
            this.radLabel41.Name = "radLabel41";
            this.radLabel41.Size = new System.Drawing.Size(94, 25);
            this.radLabel41.TabIndex = 20;
            this.radLabel41.Text = "Field Name:";
            // 
            // radPageView2
            // 
            this.radPageView2.Controls.Add(this.radPageViewPage2);
            this.radPageView2.Controls.Add(this.radPageViewPage7);
            this.radPageView2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPageView2.Location = new System.Drawing.Point(0, 297);
            this.radPageView2.Name = "radPageView2";
            this.radPageView2.SelectedPage = this.radPageViewPage2;
            this.radPageView2.Size = new System.Drawing.Size(395, 271);
            this.radPageView2.TabIndex = 21;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView2.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            // 
            // radPageViewPage2
            // 
            this.radPageViewPage2.Controls.Add(this.radLabel55);
            this.radPageViewPage2.Controls.Add(this.tglUseRegex2);
            this.radPageViewPage2.Controls.Add(this.ddlFieldType2);
            this.radPageViewPage2.Controls.Add(this.radLabel42);
            this.radPageViewPage2.Controls.Add(this.radLabel26);
            this.radPageViewPage2.Controls.Add(this.txtUnsupportCharacters2);
            this.radPageViewPage2.Controls.Add(this.tglRequired2);
            this.radPageViewPage2.Controls.Add(this.radLabel34);
            this.radPageViewPage2.Controls.Add(this.radLabel36);
            this.radPageViewPage2.Controls.Add(this.tglUnsupportCharacters2);
            this.radPageViewPage2.Controls.Add(this.tglSupportSpecialCharacters2);
            this.radPageViewPage2.ItemSize = new System.Drawing.SizeF(67F, 28F);
            this.radPageViewPage2.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage2.Name = "radPageViewPage2";
            this.radPageViewPage2.Size = new System.Drawing.Size(374, 223);
            this.radPageViewPage2.Text = "Validation";
            // 
            // ddlFieldType2
            // 
            this.ddlFieldType2.DropDownAnimationEnabled = false;
            this.ddlFieldType2.Location = new System.Drawing.Point(103, 0);
            this.ddlFieldType2.Name = "ddlFieldType2";
            this.ddlFieldType2.Size = new System.Drawing.Size(135, 20);
            this.ddlFieldType2.TabIndex = 74;
            this.ddlFieldType2.Text = "Select";
            // 
            // radLabel42
            // 
            this.radLabel42.Controls.Add(this.radLabel43);
            this.radLabel42.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel42.Location = new System.Drawing.Point(3, 3);
            this.radLabel42.Name = "radLabel42";
            this.radLabel42.Size = new System.Drawing.Size(85, 25);
            this.radLabel42.TabIndex = 73;
            this.radLabel42.Text = "Field Type:";
            // 
            // radLabel43
            // 
            this.radLabel43.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel43.Location = new System.Drawing.Point(3, 31);
            this.radLabel43.Name = "radLabel43";
            this.radLabel43.Size = new System.Drawing.Size(94, 25);
            this.radLabel43.TabIndex = 20;
            this.radLabel43.Text = "Field Name:";
            // 
            // radLabel26
            // 
            this.radLabel26.Controls.Add(this.radLabel27);
            this.radLabel26.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.radLabel26.Location = new System.Drawing.Point(91, 143);
            this.radLabel26.Name = "radLabel26";
            this.radLabel26.Size = new System.Drawing.Size(150, 23);
            this.radLabel26.TabIndex = 68;
            this.radLabel26.Text = "Require Custom Field";
            // 
            // radLabel27
            // 
            this.radLabel27.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel27.Location = new System.Drawing.Point(3, 31);
            this.radLabel27.Name = "radLabel27";
            this.radLabel27.Size = new System.Drawing.Size(94, 25);
            this.radLabel27.TabIndex = 20;
            this.radLabel27.Text = "Field Name:";
            // 
            // txtUnsupportCharacters2
            // 
            this.txtUnsupportCharacters2.Location = new System.Drawing.Point(100, 106);
            this.txtUnsupportCharacters2.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtUnsupportCharacters2.Name = "txtUnsupportCharacters2";
            this.txtUnsupportCharacters2.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtUnsupportCharacters2.Size = new System.Drawing.Size(213, 26);
            this.txtUnsupportCharacters2.TabIndex = 72;
            this.txtUnsupportCharacters2.TabStop = false;
            // 
            // radLabel34
            // 
            this.radLabel34.Controls.Add(this.radLabel35);
            this.radLabel34.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.radLabel34.Location = new System.Drawing.Point(91, 77);
            this.radLabel34.Name = "radLabel34";
            this.radLabel34.Size = new System.Drawing.Size(284, 23);
            this.radLabel34.TabIndex = 71;
            this.radLabel34.Text = "Do NOT support the following characters:";
            // 
            // radLabel35
            // 
            this.radLabel35.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel35.Location = new System.Drawing.Point(3, 31);
            this.radLabel35.Name = "radLabel35";
            this.radLabel35.Size = new System.Drawing.Size(94, 25);
            this.radLabel35.TabIndex = 20;
            this.radLabel35.Text = "Field Name:";
            // 
            // radLabel36
            // 
            this.radLabel36.Controls.Add(this.radLabel37);
            this.radLabel36.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.radLabel36.Location = new System.Drawing.Point(91, 36);
            this.radLabel36.Name = "radLabel36";
            this.radLabel36.Size = new System.Drawing.Size(285, 23);
            this.radLabel36.TabIndex = 67;
            this.radLabel36.Text = "Support Special Characters (e.g. !\"#$%&'()*)";
            // 
            // radLabel37
            // 
            this.radLabel37.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel37.Location = new System.Drawing.Point(3, 31);
            this.radLabel37.Name = "radLabel37";
            this.radLabel37.Size = new System.Drawing.Size(94, 25);
            this.radLabel37.TabIndex = 20;
            this.radLabel37.Text = "Field Name:";
            // 
            // radPageViewPage7
            // 
            this.radPageViewPage7.Controls.Add(this.radLabel57);
            this.radPageViewPage7.Controls.Add(this.txtRegEx2);
            this.radPageViewPage7.Controls.Add(this.radLabel58);
            this.radPageViewPage7.Controls.Add(this.radLabel59);
            this.radPageViewPage7.ItemSize = new System.Drawing.SizeF(100F, 28F);
            this.radPageViewPage7.Location = new System.Drawing.Point(10, 37);
            this.radPageViewPage7.Name = "radPageViewPage7";
            this.radPageViewPage7.Size = new System.Drawing.Size(374, 223);
            this.radPageViewPage7.Text = "RegEx Validation";
            // 
            // radLabel57
            // 
            this.radLabel57.AutoSize = false;
            this.radLabel57.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radLabel57.Font = new System.Drawing.Font("Segoe UI", 10F, (System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline));
            this.radLabel57.Location = new System.Drawing.Point(0, 182);
            this.radLabel57.Name = "radLabel57";
            this.radLabel57.Size = new System.Drawing.Size(374, 41);
            this.radLabel57.TabIndex = 57;
            this.radLabel57.Text = "Disclaimer: RalvaZa is not responsible for the accuracy or validity of this control check.";
            this.radLabel57.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtRegEx2
            // 
            this.txtRegEx2.Location = new System.Drawing.Point(11, 147);
            this.txtRegEx2.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtRegEx2.Name = "txtRegEx2";
            this.txtRegEx2.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtRegEx2.Size = new System.Drawing.Size(354, 26);
            this.txtRegEx2.TabIndex = 56;
            this.txtRegEx2.TabStop = false;
            // 
            // radLabel58
            // 
            this.radLabel58.AutoSize = false;
            this.radLabel58.Dock = System.Windows.Forms.DockStyle.Top;
            this.radLabel58.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.radLabel58.Location = new System.Drawing.Point(0, 0);
            this.radLabel58.Name = "radLabel58";
            this.radLabel58.Size = new System.Drawing.Size(374, 94);
            this.radLabel58.TabIndex = 54;
            this.radLabel58.Text = resources.GetString("radLabel58.Text");
            this.radLabel58.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radLabel59
            // 
            this.radLabel59.Controls.Add(this.radLabel60);
            this.radLabel59.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.radLabel59.Location = new System.Drawing.Point(9, 123);
            this.radLabel59.Name = "radLabel59";
            this.radLabel59.Size = new System.Drawing.Size(180, 21);
            this.radLabel59.TabIndex = 55;
            this.radLabel59.Text = "Regular Expression Validator";
            // 
            // radLabel60
            // 
            this.radLabel60.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.radLabel60.Location = new System.Drawing.Point(3, 31);
            this.radLabel60.Name = "radLabel60";
            this.radLabel60.Size = new System.Drawing.Size(94, 25);
            this.radLabel60.TabIndex = 20;
            this.radLabel60.Text = "Field Name:";
            // 
            // SettingsCustomFields
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.pvCustomField2);
            this.Controls.Add(this.pvCustomField);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsCustomFields";
            this.Size = new System.Drawing.Size(856, 649);
            this.toolTip1.SetToolTip(this, "Enable this setting to detect and flag ID bearers who are under the age limit you define.");
            this.Load += new System.EventHandler(this.SettingsCustomFields_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tglUseRegex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglSupportSpecialCharacters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglRequired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglUnsupportCharacters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglRequired2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglUnsupportCharacters2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglSupportSpecialCharacters2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglUseRegex2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnableCustomField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMaxLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tglEnableCustomField2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMaxLength2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinMinLength2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvalidPrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserPrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel19)).EndInit();
            this.radLabel19.ResumeLayout(false);
            this.radLabel19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            this.radLabel17.ResumeLayout(false);
            this.radLabel17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            this.radLabel3.ResumeLayout(false);
            this.radLabel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel53)).EndInit();
            this.radLabel53.ResumeLayout(false);
            this.radLabel53.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvalidPrompt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserPrompt2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFieldName2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel30)).EndInit();
            this.radLabel30.ResumeLayout(false);
            this.radLabel30.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel32)).EndInit();
            this.radLabel32.ResumeLayout(false);
            this.radLabel32.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel44)).EndInit();
            this.radLabel44.ResumeLayout(false);
            this.radLabel44.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel55)).EndInit();
            this.radLabel55.ResumeLayout(false);
            this.radLabel55.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvCustomField)).EndInit();
            this.pvCustomField.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            this.radPageViewPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.radLabel1.ResumeLayout(false);
            this.radLabel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreTransactionReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreHistorical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel21)).EndInit();
            this.radLabel21.ResumeLayout(false);
            this.radLabel21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            this.radLabel11.ResumeLayout(false);
            this.radLabel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            this.radLabel9.ResumeLayout(false);
            this.radLabel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageViewPage6.ResumeLayout(false);
            this.radPageViewPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel23)).EndInit();
            this.radLabel23.ResumeLayout(false);
            this.radLabel23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnsupportCharacters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            this.radLabel15.ResumeLayout(false);
            this.radLabel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            this.radLabel13.ResumeLayout(false);
            this.radLabel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            this.radLabel7.ResumeLayout(false);
            this.radLabel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            this.radPageViewPage5.ResumeLayout(false);
            this.radPageViewPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            this.radLabel6.ResumeLayout(false);
            this.radLabel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pvCustomField2)).EndInit();
            this.pvCustomField2.ResumeLayout(false);
            this.radPageViewPage3.ResumeLayout(false);
            this.radPageViewPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel51)).EndInit();
            this.radLabel51.ResumeLayout(false);
            this.radLabel51.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreTransactionReport2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkStoreHistorical2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel28)).EndInit();
            this.radLabel28.ResumeLayout(false);
            this.radLabel28.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel38)).EndInit();
            this.radLabel38.ResumeLayout(false);
            this.radLabel38.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel40)).EndInit();
            this.radLabel40.ResumeLayout(false);
            this.radLabel40.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView2)).EndInit();
            this.radPageView2.ResumeLayout(false);
            this.radPageViewPage2.ResumeLayout(false);
            this.radPageViewPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFieldType2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel42)).EndInit();
            this.radLabel42.ResumeLayout(false);
            this.radLabel42.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel26)).EndInit();
            this.radLabel26.ResumeLayout(false);
            this.radLabel26.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnsupportCharacters2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel34)).EndInit();
            this.radLabel34.ResumeLayout(false);
            this.radLabel34.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel36)).EndInit();
            this.radLabel36.ResumeLayout(false);
            this.radLabel36.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel37)).EndInit();
            this.radPageViewPage7.ResumeLayout(false);
            this.radPageViewPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegEx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel59)).EndInit();
            this.radLabel59.ResumeLayout(false);
            this.radLabel59.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel60)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadPageView pvCustomField;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
        private Telerik.WinControls.UI.RadPageView pvCustomField2;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage3;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage6;
        private Telerik.WinControls.UI.RadLabel radLabel53;
        private Telerik.WinControls.UI.RadLabel radLabel54;
        private Telerik.WinControls.UI.RadLabel radLabel23;
        private Telerik.WinControls.UI.RadLabel radLabel24;
        private Telerik.WinControls.UI.RadToggleSwitch tglUseRegex;
        private Telerik.WinControls.UI.RadMaskedEditBox txtUnsupportCharacters;
        private Telerik.WinControls.UI.RadToggleSwitch tglSupportSpecialCharacters;
        private Telerik.WinControls.UI.RadDropDownList ddlFieldType;
        private Telerik.WinControls.UI.RadToggleSwitch tglRequired;
        private Telerik.WinControls.UI.RadToggleSwitch tglUnsupportCharacters;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage5;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadMaskedEditBox txtRegEx;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel25;
        private Telerik.WinControls.UI.RadPageView radPageView2;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage2;
        private Telerik.WinControls.UI.RadLabel radLabel55;
        private Telerik.WinControls.UI.RadLabel radLabel56;
        private Telerik.WinControls.UI.RadToggleSwitch tglUseRegex2;
        private Telerik.WinControls.UI.RadDropDownList ddlFieldType2;
        private Telerik.WinControls.UI.RadLabel radLabel42;
        private Telerik.WinControls.UI.RadLabel radLabel43;
        private Telerik.WinControls.UI.RadLabel radLabel26;
        private Telerik.WinControls.UI.RadLabel radLabel27;
        private Telerik.WinControls.UI.RadMaskedEditBox txtUnsupportCharacters2;
        private Telerik.WinControls.UI.RadToggleSwitch tglRequired2;
        private Telerik.WinControls.UI.RadLabel radLabel34;
        private Telerik.WinControls.UI.RadLabel radLabel35;
        private Telerik.WinControls.UI.RadLabel radLabel36;
        private Telerik.WinControls.UI.RadLabel radLabel37;
        private Telerik.WinControls.UI.RadToggleSwitch tglUnsupportCharacters2;
        private Telerik.WinControls.UI.RadToggleSwitch tglSupportSpecialCharacters2;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage7;
        private Telerik.WinControls.UI.RadLabel radLabel57;
        private Telerik.WinControls.UI.RadMaskedEditBox txtRegEx2;
        private Telerik.WinControls.UI.RadLabel radLabel58;
        private Telerik.WinControls.UI.RadLabel radLabel59;
        private Telerik.WinControls.UI.RadLabel radLabel60;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel50;
        private Telerik.WinControls.UI.RadToggleSwitch tglEnableCustomField;
        private Telerik.WinControls.UI.RadMaskedEditBox txtInvalidPrompt;
        private Telerik.WinControls.UI.RadMaskedEditBox txtUserPrompt;
        private Telerik.WinControls.UI.RadCheckBox chkStoreTransactionReport;
        private Telerik.WinControls.UI.RadCheckBox chkStoreHistorical;
        private Telerik.WinControls.UI.RadLabel radLabel21;
        private Telerik.WinControls.UI.RadLabel radLabel22;
        private Telerik.WinControls.UI.RadSpinEditor radSpinMaxLength;
        private Telerik.WinControls.UI.RadSpinEditor radSpinMinLength;
        private Telerik.WinControls.UI.RadMaskedEditBox txtFieldName;
        private Telerik.WinControls.UI.RadLabel radLabel19;
        private Telerik.WinControls.UI.RadLabel radLabel20;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadLabel radLabel18;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel51;
        private Telerik.WinControls.UI.RadLabel radLabel52;
        private Telerik.WinControls.UI.RadToggleSwitch tglEnableCustomField2;
        private Telerik.WinControls.UI.RadMaskedEditBox txtInvalidPrompt2;
        private Telerik.WinControls.UI.RadMaskedEditBox txtUserPrompt2;
        private Telerik.WinControls.UI.RadCheckBox chkStoreTransactionReport2;
        private Telerik.WinControls.UI.RadCheckBox chkStoreHistorical2;
        private Telerik.WinControls.UI.RadLabel radLabel28;
        private Telerik.WinControls.UI.RadLabel radLabel29;
        private Telerik.WinControls.UI.RadSpinEditor radSpinMaxLength2;
        private Telerik.WinControls.UI.RadSpinEditor radSpinMinLength2;
        private Telerik.WinControls.UI.RadMaskedEditBox txtFieldName2;
        private Telerik.WinControls.UI.RadLabel radLabel30;
        private Telerik.WinControls.UI.RadLabel radLabel31;
        private Telerik.WinControls.UI.RadLabel radLabel32;
        private Telerik.WinControls.UI.RadLabel radLabel33;
        private Telerik.WinControls.UI.RadLabel radLabel38;
        private Telerik.WinControls.UI.RadLabel radLabel39;
        private Telerik.WinControls.UI.RadLabel radLabel40;
        private Telerik.WinControls.UI.RadLabel radLabel41;
        private Telerik.WinControls.UI.RadLabel radLabel44;
        private Telerik.WinControls.UI.RadLabel radLabel45;
    }
}
