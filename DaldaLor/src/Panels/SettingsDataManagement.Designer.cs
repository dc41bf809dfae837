namespace DaldaLor.Panels
{
    partial class SettingsDataManagement
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.grpReportExpired = new Telerik.WinControls.UI.RadGroupBox();
            this.radCountOnly = new Telerik.WinControls.UI.RadRadioButton();
            this.radBasic = new Telerik.WinControls.UI.RadRadioButton();
            this.radAdvanced = new Telerik.WinControls.UI.RadRadioButton();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.pnlAutoDelete = new Telerik.WinControls.UI.RadGroupBox();
            this.tglDoHistoryPurges = new Telerik.WinControls.UI.RadToggleSwitch();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.spinClearHistory = new Telerik.WinControls.UI.RadSpinEditor();
            this.ddlHistoryRangeType = new Telerik.WinControls.UI.RadDropDownList();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.lblSelectAll = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.chkFullNameResult = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.chkAgeResult = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.chkExDateResult = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.chkSexResult = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.chkAddressResult = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.chkDocNumberResult = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.chkHeightWeightResult = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.chkHairEyeResult = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.chkNationalityResult = new Telerik.WinControls.UI.RadCheckBox();
            this.lblPortrait = new Telerik.WinControls.UI.RadLabel();
            this.chkPortraitImageResult = new Telerik.WinControls.UI.RadCheckBox();
            this.lblFront = new Telerik.WinControls.UI.RadLabel();
            this.chkFrontImageResult = new Telerik.WinControls.UI.RadCheckBox();
            this.lblOtherImg = new Telerik.WinControls.UI.RadLabel();
            this.chkOtherImagesResult = new Telerik.WinControls.UI.RadCheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportExpired)).BeginInit();
            this.grpReportExpired.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCountOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBasic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAdvanced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAutoDelete)).BeginInit();
            this.pnlAutoDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tglDoHistoryPurges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinClearHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlHistoryRangeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFullNameResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgeResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExDateResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSexResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddressResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocNumberResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeightWeightResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHairEyeResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNationalityResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPortrait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPortraitImageResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFrontImageResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOtherImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOtherImagesResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(15, 16);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(230, 29);
            this.radLabel4.TabIndex = 10;
            this.radLabel4.Text = "Data Management Settings";
            // 
            // radLabel9
            // 
            this.radLabel9.Location = new System.Drawing.Point(15, 50);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(420, 18);
            this.radLabel9.TabIndex = 11;
            this.radLabel9.Text = "Choose what is kept in the transaction history of each scan, and for how long.";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel2.Location = new System.Drawing.Point(15, 80);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(149, 18);
            this.radLabel2.TabIndex = 12;
            this.radLabel2.Text = "Transaction history level";
            this.toolTip1.SetToolTip(this.radLabel2, "Count only keeps no record of the scan. Basic keeps the result, the document type, number and dates. Detailed also keeps the holder fields selected in the table below.");
            // 
            // grpReportExpired
            // 
            this.grpReportExpired.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpReportExpired.Controls.Add(this.radCountOnly);
            this.grpReportExpired.Controls.Add(this.radBasic);
            this.grpReportExpired.Controls.Add(this.radAdvanced);
            this.grpReportExpired.HeaderText = "";
            this.grpReportExpired.Location = new System.Drawing.Point(15, 105);
            this.grpReportExpired.Margin = new System.Windows.Forms.Padding(2);
            this.grpReportExpired.Name = "grpReportExpired";
            this.grpReportExpired.Padding = new System.Windows.Forms.Padding(0, 0, 18, 18);
            this.grpReportExpired.Size = new System.Drawing.Size(250, 120);
            this.grpReportExpired.TabIndex = 13;
            // 
            // radCountOnly
            // 
            this.radCountOnly.Location = new System.Drawing.Point(20, 20);
            this.radCountOnly.Margin = new System.Windows.Forms.Padding(2);
            this.radCountOnly.Name = "radCountOnly";
            this.radCountOnly.Size = new System.Drawing.Size(100, 18);
            this.radCountOnly.TabIndex = 14;
            this.radCountOnly.Text = "Count only";
            this.toolTip1.SetToolTip(this.radCountOnly, "Count only keeps no record of the scan. Basic keeps the result, the document type, number and dates. Detailed also keeps the holder fields selected in the table below.");
            // 
            // radBasic
            // 
            this.radBasic.Location = new System.Drawing.Point(20, 52);
            this.radBasic.Margin = new System.Windows.Forms.Padding(2);
            this.radBasic.Name = "radBasic";
            this.radBasic.Size = new System.Drawing.Size(100, 18);
            this.radBasic.TabIndex = 15;
            this.radBasic.Text = "Basic";
            this.toolTip1.SetToolTip(this.radBasic, "Count only keeps no record of the scan. Basic keeps the result, the document type, number and dates. Detailed also keeps the holder fields selected in the table below.");
            // 
            // radAdvanced
            // 
            this.radAdvanced.Location = new System.Drawing.Point(20, 84);
            this.radAdvanced.Margin = new System.Windows.Forms.Padding(2);
            this.radAdvanced.Name = "radAdvanced";
            this.radAdvanced.Size = new System.Drawing.Size(100, 18);
            this.radAdvanced.TabIndex = 16;
            this.radAdvanced.Text = "Detailed";
            this.toolTip1.SetToolTip(this.radAdvanced, "Count only keeps no record of the scan. Basic keeps the result, the document type, number and dates. Detailed also keeps the holder fields selected in the table below.");
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel5.Location = new System.Drawing.Point(15, 245);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(175, 18);
            this.radLabel5.TabIndex = 17;
            this.radLabel5.Text = "Automatic deletion of history";
            this.toolTip1.SetToolTip(this.radLabel5, "Delete the history records of scans older than the time set here.");
            // 
            // pnlAutoDelete
            // 
            this.pnlAutoDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.pnlAutoDelete.Controls.Add(this.tglDoHistoryPurges);
            this.pnlAutoDelete.Controls.Add(this.radLabel10);
            this.pnlAutoDelete.Controls.Add(this.spinClearHistory);
            this.pnlAutoDelete.Controls.Add(this.ddlHistoryRangeType);
            this.pnlAutoDelete.HeaderText = "";
            this.pnlAutoDelete.Location = new System.Drawing.Point(15, 270);
            this.pnlAutoDelete.Margin = new System.Windows.Forms.Padding(2);
            this.pnlAutoDelete.Name = "pnlAutoDelete";
            this.pnlAutoDelete.Size = new System.Drawing.Size(400, 60);
            this.pnlAutoDelete.TabIndex = 18;
            // 
            // tglDoHistoryPurges
            // 
            this.tglDoHistoryPurges.Location = new System.Drawing.Point(15, 21);
            this.tglDoHistoryPurges.Name = "tglDoHistoryPurges";
            this.tglDoHistoryPurges.OffText = "";
            this.tglDoHistoryPurges.OnText = "";
            this.tglDoHistoryPurges.Size = new System.Drawing.Size(60, 18);
            this.tglDoHistoryPurges.TabIndex = 19;
            this.toolTip1.SetToolTip(this.tglDoHistoryPurges, "Delete the history records of scans older than the time set here.");
            // 
            // radLabel10
            // 
            this.radLabel10.Location = new System.Drawing.Point(80, 20);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(150, 18);
            this.radLabel10.TabIndex = 20;
            this.radLabel10.Text = "Delete history older than";
            this.toolTip1.SetToolTip(this.radLabel10, "Delete the history records of scans older than the time set here.");
            // 
            // spinClearHistory
            // 
            this.spinClearHistory.Location = new System.Drawing.Point(240, 17);
            this.spinClearHistory.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spinClearHistory.Name = "spinClearHistory";
            this.spinClearHistory.Size = new System.Drawing.Size(46, 24);
            this.spinClearHistory.TabIndex = 21;
            this.spinClearHistory.TabStop = false;
            this.toolTip1.SetToolTip(this.spinClearHistory, "Delete the history records of scans older than the time set here.");
            // 
            // ddlHistoryRangeType
            // 
            this.ddlHistoryRangeType.AutoSize = false;
            this.ddlHistoryRangeType.DropDownAnimationEnabled = false;
            this.ddlHistoryRangeType.DropDownHeight = 75;
            this.ddlHistoryRangeType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.ddlHistoryRangeType.Location = new System.Drawing.Point(296, 16);
            this.ddlHistoryRangeType.Margin = new System.Windows.Forms.Padding(2);
            this.ddlHistoryRangeType.Name = "ddlHistoryRangeType";
            this.ddlHistoryRangeType.NullText = "choose...";
            this.ddlHistoryRangeType.Size = new System.Drawing.Size(90, 26);
            this.ddlHistoryRangeType.TabIndex = 22;
            this.ddlHistoryRangeType.Text = "Days";
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.radLabel7);
            this.radPanel1.Location = new System.Drawing.Point(450, 80);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(300, 26);
            this.radPanel1.TabIndex = 23;
            // 
            // radLabel7
            // 
            this.radLabel7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.radLabel7.Location = new System.Drawing.Point(4, 4);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(202, 18);
            this.radLabel7.TabIndex = 24;
            this.radLabel7.Text = "Fields kept at the Detailed level";
            this.toolTip1.SetToolTip(this.radLabel7, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.radLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSelectAll, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.radLabel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkFullNameResult, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.radLabel6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkAgeResult, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.radLabel15, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkExDateResult, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.radLabel16, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkSexResult, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.radLabel17, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkAddressResult, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.radLabel11, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkDocNumberResult, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.radLabel12, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.chkHeightWeightResult, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.radLabel13, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.chkHairEyeResult, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.radLabel14, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.chkNationalityResult, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblPortrait, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.chkPortraitImageResult, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblFront, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.chkFrontImageResult, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblOtherImg, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.chkOtherImagesResult, 1, 12);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(450, 110);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 446);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // radLabel1
            // 
            this.radLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(49, 18);
            this.radLabel1.TabIndex = 26;
            this.radLabel1.Text = "Element";
            this.toolTip1.SetToolTip(this.radLabel1, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // lblSelectAll
            // 
            this.lblSelectAll.AutoSize = false;
            this.lblSelectAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSelectAll.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.lblSelectAll.Name = "lblSelectAll";
            this.lblSelectAll.Size = new System.Drawing.Size(84, 28);
            this.lblSelectAll.TabIndex = 27;
            this.lblSelectAll.Text = "Keep";
            this.lblSelectAll.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblSelectAll, "Click the header text to invert the selection of every field.");
            this.lblSelectAll.Click += new System.EventHandler(this.LblSelectAll_Click);
            // 
            // radLabel3
            // 
            this.radLabel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(56, 18);
            this.radLabel3.TabIndex = 28;
            this.radLabel3.Text = "Full Name";
            this.radLabel3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel3, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkFullNameResult
            // 
            this.chkFullNameResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkFullNameResult.Name = "chkFullNameResult";
            this.chkFullNameResult.Size = new System.Drawing.Size(23, 18);
            this.chkFullNameResult.TabIndex = 29;
            this.chkFullNameResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkFullNameResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // radLabel6
            // 
            this.radLabel6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(90, 18);
            this.radLabel6.TabIndex = 30;
            this.radLabel6.Text = "Age / Birthdate";
            this.radLabel6.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel6, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkAgeResult
            // 
            this.chkAgeResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkAgeResult.Name = "chkAgeResult";
            this.chkAgeResult.Size = new System.Drawing.Size(23, 18);
            this.chkAgeResult.TabIndex = 31;
            this.chkAgeResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkAgeResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // radLabel15
            // 
            this.radLabel15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(140, 18);
            this.radLabel15.TabIndex = 32;
            this.radLabel15.Text = "Expiration / Issue Dates";
            this.radLabel15.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel15, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkExDateResult
            // 
            this.chkExDateResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkExDateResult.Name = "chkExDateResult";
            this.chkExDateResult.Size = new System.Drawing.Size(23, 18);
            this.chkExDateResult.TabIndex = 33;
            this.chkExDateResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkExDateResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // radLabel16
            // 
            this.radLabel16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(22, 18);
            this.radLabel16.TabIndex = 34;
            this.radLabel16.Text = "Sex";
            this.radLabel16.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel16, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkSexResult
            // 
            this.chkSexResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkSexResult.Name = "chkSexResult";
            this.chkSexResult.Size = new System.Drawing.Size(23, 18);
            this.chkSexResult.TabIndex = 35;
            this.chkSexResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkSexResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // radLabel17
            // 
            this.radLabel17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(45, 18);
            this.radLabel17.TabIndex = 36;
            this.radLabel17.Text = "Address";
            this.radLabel17.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel17, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkAddressResult
            // 
            this.chkAddressResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkAddressResult.Name = "chkAddressResult";
            this.chkAddressResult.Size = new System.Drawing.Size(23, 18);
            this.chkAddressResult.TabIndex = 37;
            this.chkAddressResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkAddressResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // radLabel11
            // 
            this.radLabel11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(90, 18);
            this.radLabel11.TabIndex = 38;
            this.radLabel11.Text = "Document Number";
            this.radLabel11.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel11, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkDocNumberResult
            // 
            this.chkDocNumberResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkDocNumberResult.Name = "chkDocNumberResult";
            this.chkDocNumberResult.Size = new System.Drawing.Size(23, 18);
            this.chkDocNumberResult.TabIndex = 39;
            this.chkDocNumberResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkDocNumberResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // radLabel12
            // 
            this.radLabel12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(90, 18);
            this.radLabel12.TabIndex = 40;
            this.radLabel12.Text = "Height / Weight";
            this.radLabel12.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel12, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkHeightWeightResult
            // 
            this.chkHeightWeightResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkHeightWeightResult.Name = "chkHeightWeightResult";
            this.chkHeightWeightResult.Size = new System.Drawing.Size(23, 18);
            this.chkHeightWeightResult.TabIndex = 41;
            this.chkHeightWeightResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkHeightWeightResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // radLabel13
            // 
            this.radLabel13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(95, 18);
            this.radLabel13.TabIndex = 42;
            this.radLabel13.Text = "Hair / Eye Color";
            this.radLabel13.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel13, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkHairEyeResult
            // 
            this.chkHairEyeResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkHairEyeResult.Name = "chkHairEyeResult";
            this.chkHairEyeResult.Size = new System.Drawing.Size(23, 18);
            this.chkHairEyeResult.TabIndex = 43;
            this.chkHairEyeResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkHairEyeResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // radLabel14
            // 
            this.radLabel14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(140, 18);
            this.radLabel14.TabIndex = 44;
            this.radLabel14.Text = "Nationality / Birthplace";
            this.radLabel14.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel14, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkNationalityResult
            // 
            this.chkNationalityResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkNationalityResult.Name = "chkNationalityResult";
            this.chkNationalityResult.Size = new System.Drawing.Size(23, 18);
            this.chkNationalityResult.TabIndex = 45;
            this.chkNationalityResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkNationalityResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // lblPortrait
            // 
            this.lblPortrait.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPortrait.Name = "lblPortrait";
            this.lblPortrait.Size = new System.Drawing.Size(84, 18);
            this.lblPortrait.TabIndex = 46;
            this.lblPortrait.Text = "Portrait Image";
            this.lblPortrait.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.lblPortrait, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkPortraitImageResult
            // 
            this.chkPortraitImageResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkPortraitImageResult.Name = "chkPortraitImageResult";
            this.chkPortraitImageResult.Size = new System.Drawing.Size(23, 18);
            this.chkPortraitImageResult.TabIndex = 47;
            this.chkPortraitImageResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkPortraitImageResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // lblFront
            // 
            this.lblFront.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFront.Name = "lblFront";
            this.lblFront.Size = new System.Drawing.Size(84, 18);
            this.lblFront.TabIndex = 48;
            this.lblFront.Text = "ID Front Image";
            this.lblFront.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.lblFront, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkFrontImageResult
            // 
            this.chkFrontImageResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkFrontImageResult.Name = "chkFrontImageResult";
            this.chkFrontImageResult.Size = new System.Drawing.Size(23, 18);
            this.chkFrontImageResult.TabIndex = 49;
            this.chkFrontImageResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkFrontImageResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // lblOtherImg
            // 
            this.lblOtherImg.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOtherImg.Name = "lblOtherImg";
            this.lblOtherImg.Size = new System.Drawing.Size(73, 18);
            this.lblOtherImg.TabIndex = 50;
            this.lblOtherImg.Text = "Other Images";
            this.lblOtherImg.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.lblOtherImg, "At the Detailed level, the fields checked here are kept in the transaction history.");
            // 
            // chkOtherImagesResult
            // 
            this.chkOtherImagesResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkOtherImagesResult.Name = "chkOtherImagesResult";
            this.chkOtherImagesResult.Size = new System.Drawing.Size(23, 18);
            this.chkOtherImagesResult.TabIndex = 51;
            this.chkOtherImagesResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkOtherImagesResult, "At the Detailed level, the fields checked here are kept in the transaction history.");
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
            this.pictureBox1.TabIndex = 52;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Hover over the controls on this page to get detailed information");
            // 
            // SettingsDataManagement
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.pnlAutoDelete);
            this.Controls.Add(this.radLabel5);
            this.Controls.Add(this.grpReportExpired);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.radLabel9);
            this.Controls.Add(this.radLabel4);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsDataManagement";
            this.Size = new System.Drawing.Size(844, 599);
            this.Load += new System.EventHandler(this.SettingsGeneral_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpReportExpired)).EndInit();
            this.grpReportExpired.ResumeLayout(false);
            this.grpReportExpired.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCountOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBasic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAdvanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAutoDelete)).EndInit();
            this.pnlAutoDelete.ResumeLayout(false);
            this.pnlAutoDelete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tglDoHistoryPurges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinClearHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlHistoryRangeType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFullNameResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgeResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExDateResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSexResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddressResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocNumberResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeightWeightResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHairEyeResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNationalityResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPortrait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPortraitImageResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFrontImageResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOtherImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOtherImagesResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadGroupBox grpReportExpired;
        private Telerik.WinControls.UI.RadRadioButton radAdvanced;
        private Telerik.WinControls.UI.RadRadioButton radBasic;
        private Telerik.WinControls.UI.RadRadioButton radCountOnly;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadDropDownList ddlHistoryRangeType;
        private Telerik.WinControls.UI.RadSpinEditor spinClearHistory;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadToggleSwitch tglDoHistoryPurges;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadGroupBox pnlAutoDelete;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadCheckBox chkNationalityResult;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadCheckBox chkHairEyeResult;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadCheckBox chkHeightWeightResult;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadCheckBox chkDocNumberResult;
        private Telerik.WinControls.UI.RadCheckBox chkAddressResult;
        private Telerik.WinControls.UI.RadLabel lblSelectAll;
        private Telerik.WinControls.UI.RadCheckBox chkSexResult;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadCheckBox chkExDateResult;
        private Telerik.WinControls.UI.RadCheckBox chkFullNameResult;
        private Telerik.WinControls.UI.RadCheckBox chkAgeResult;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel lblPortrait;
        private Telerik.WinControls.UI.RadLabel lblFront;
        private Telerik.WinControls.UI.RadLabel lblOtherImg;
        private Telerik.WinControls.UI.RadCheckBox chkOtherImagesResult;
        private Telerik.WinControls.UI.RadCheckBox chkFrontImageResult;
        private Telerik.WinControls.UI.RadCheckBox chkPortraitImageResult;
    }
}
