namespace DaldaLor.Panels
{
    partial class SettingsDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDisplay));
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.chkFullNameResult = new Telerik.WinControls.UI.RadCheckBox();
            this.chkAgeResult = new Telerik.WinControls.UI.RadCheckBox();
            this.chkExDateResult = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSexResult = new Telerik.WinControls.UI.RadCheckBox();
            this.chkAddressResult = new Telerik.WinControls.UI.RadCheckBox();
            this.chkDocNumberResult = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHeightWeightResult = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHairEyeResult = new Telerik.WinControls.UI.RadCheckBox();
            this.chkNationalityResult = new Telerik.WinControls.UI.RadCheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radLabel18 = new Telerik.WinControls.UI.RadLabel();
            this.chkOtherImagesReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFrontImageReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPortraitReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFrontImageResult = new Telerik.WinControls.UI.RadCheckBox();
            this.chkNationalityReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHairEyeReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHeightWeightReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkDocNumberReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkAddressReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSexReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkExDateReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkAgeReport = new Telerik.WinControls.UI.RadCheckBox();
            this.chkFullNameReport = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.chkPortraitResult = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.chkOtherImagesResult = new Telerik.WinControls.UI.RadCheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFullNameResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgeResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExDateResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSexResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddressResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocNumberResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeightWeightResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHairEyeResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNationalityResult)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOtherImagesReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFrontImageReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPortraitReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFrontImageResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNationalityReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHairEyeReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeightWeightReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocNumberReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddressReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSexReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExDateReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgeReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFullNameReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPortraitResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOtherImagesResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(15, 16);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(132, 29);
            this.radLabel4.TabIndex = 10;
            this.radLabel4.Text = "Display Fields";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(15, 50);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel1.MaximumSize = new System.Drawing.Size(600, 0);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.RootElement.MaxSize = new System.Drawing.Size(600, 0);
            this.radLabel1.Size = new System.Drawing.Size(584, 33);
            this.radLabel1.TabIndex = 11;
            this.radLabel1.Text = "Select the fields to be displayed on the Results page and on the Transaction Report. Data Management Settings will override these settings for cloud-based transaction reports.";
            // 
            // chkFullNameResult
            // 
            this.chkFullNameResult.AutoSize = false;
            this.chkFullNameResult.Location = new System.Drawing.Point(295, 46);
            this.chkFullNameResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkFullNameResult.Name = "chkFullNameResult";
            this.chkFullNameResult.Size = new System.Drawing.Size(19, 19);
            this.chkFullNameResult.TabIndex = 12;
            this.chkFullNameResult.TextWrap = true;
            this.toolTip1.SetToolTip(this.chkFullNameResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // chkAgeResult
            // 
            this.chkAgeResult.Location = new System.Drawing.Point(295, 84);
            this.chkAgeResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkAgeResult.Name = "chkAgeResult";
            this.chkAgeResult.Size = new System.Drawing.Size(15, 15);
            this.chkAgeResult.TabIndex = 13;
            this.toolTip1.SetToolTip(this.chkAgeResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // chkExDateResult
            // 
            this.chkExDateResult.Location = new System.Drawing.Point(295, 122);
            this.chkExDateResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkExDateResult.Name = "chkExDateResult";
            this.chkExDateResult.Size = new System.Drawing.Size(23, 18);
            this.chkExDateResult.TabIndex = 14;
            this.chkExDateResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkExDateResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // chkSexResult
            // 
            this.chkSexResult.Location = new System.Drawing.Point(295, 160);
            this.chkSexResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkSexResult.Name = "chkSexResult";
            this.chkSexResult.Size = new System.Drawing.Size(23, 18);
            this.chkSexResult.TabIndex = 15;
            this.chkSexResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkSexResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // chkAddressResult
            // 
            this.chkAddressResult.Location = new System.Drawing.Point(295, 198);
            this.chkAddressResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkAddressResult.Name = "chkAddressResult";
            this.chkAddressResult.Size = new System.Drawing.Size(23, 18);
            this.chkAddressResult.TabIndex = 16;
            this.chkAddressResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkAddressResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // chkDocNumberResult
            // 
            this.chkDocNumberResult.Location = new System.Drawing.Point(295, 236);
            this.chkDocNumberResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkDocNumberResult.Name = "chkDocNumberResult";
            this.chkDocNumberResult.Size = new System.Drawing.Size(23, 18);
            this.chkDocNumberResult.TabIndex = 17;
            this.chkDocNumberResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkDocNumberResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // chkHeightWeightResult
            // 
            this.chkHeightWeightResult.Location = new System.Drawing.Point(295, 274);
            this.chkHeightWeightResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkHeightWeightResult.Name = "chkHeightWeightResult";
            this.chkHeightWeightResult.Size = new System.Drawing.Size(23, 18);
            this.chkHeightWeightResult.TabIndex = 18;
            this.chkHeightWeightResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkHeightWeightResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // chkHairEyeResult
            // 
            this.chkHairEyeResult.Location = new System.Drawing.Point(295, 312);
            this.chkHairEyeResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkHairEyeResult.Name = "chkHairEyeResult";
            this.chkHairEyeResult.Size = new System.Drawing.Size(23, 18);
            this.chkHairEyeResult.TabIndex = 19;
            this.chkHairEyeResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkHairEyeResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // chkNationalityResult
            // 
            this.chkNationalityResult.Location = new System.Drawing.Point(295, 350);
            this.chkNationalityResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkNationalityResult.Name = "chkNationalityResult";
            this.chkNationalityResult.Size = new System.Drawing.Size(23, 18);
            this.chkNationalityResult.TabIndex = 20;
            this.chkNationalityResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkNationalityResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.21738F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.72241F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.0602F));
            this.tableLayoutPanel1.Controls.Add(this.radLabel18, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.chkOtherImagesReport, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.chkFrontImageReport, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.chkPortraitReport, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.chkFrontImageResult, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.chkNationalityReport, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.chkHairEyeReport, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.chkHeightWeightReport, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.chkDocNumberReport, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkAddressReport, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkSexReport, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkExDateReport, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkAgeReport, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkFullNameReport, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.radLabel14, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.chkNationalityResult, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.radLabel13, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.chkHairEyeResult, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.radLabel12, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.chkHeightWeightResult, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.radLabel11, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkDocNumberResult, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.radLabel8, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkAddressResult, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.radLabel7, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkSexResult, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.radLabel5, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkExDateResult, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkFullNameResult, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkAgeResult, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.radLabel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.radLabel6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radLabel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.radLabel9, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.radLabel10, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.radLabel15, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.radLabel16, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.chkPortraitResult, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.radLabel17, 1, 12);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(22, 132);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(407, 496);
            this.tableLayoutPanel1.TabIndex = 21;
            // 
            // radLabel18
            // 
            this.radLabel18.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel18.Location = new System.Drawing.Point(188, 467);
            this.radLabel18.Name = "radLabel18";
            this.radLabel18.Size = new System.Drawing.Size(74, 18);
            this.radLabel18.TabIndex = 34;
            this.radLabel18.Text = "Other Images";
            this.radLabel18.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel18, "Controls the visibility of all other ID images.");
            // 
            // chkOtherImagesReport
            // 
            this.chkOtherImagesReport.Location = new System.Drawing.Point(363, 464);
            this.chkOtherImagesReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkOtherImagesReport.Name = "chkOtherImagesReport";
            this.chkOtherImagesReport.Size = new System.Drawing.Size(23, 18);
            this.chkOtherImagesReport.TabIndex = 21;
            this.chkOtherImagesReport.Text = " ";
            this.toolTip1.SetToolTip(this.chkOtherImagesReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkFrontImageReport
            // 
            this.chkFrontImageReport.Location = new System.Drawing.Point(363, 426);
            this.chkFrontImageReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkFrontImageReport.Name = "chkFrontImageReport";
            this.chkFrontImageReport.Size = new System.Drawing.Size(23, 18);
            this.chkFrontImageReport.TabIndex = 21;
            this.chkFrontImageReport.Text = " ";
            this.toolTip1.SetToolTip(this.chkFrontImageReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkPortraitReport
            // 
            this.chkPortraitReport.Location = new System.Drawing.Point(363, 388);
            this.chkPortraitReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkPortraitReport.Name = "chkPortraitReport";
            this.chkPortraitReport.Size = new System.Drawing.Size(23, 18);
            this.chkPortraitReport.TabIndex = 21;
            this.chkPortraitReport.Text = " ";
            this.toolTip1.SetToolTip(this.chkPortraitReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkFrontImageResult
            // 
            this.chkFrontImageResult.Location = new System.Drawing.Point(295, 426);
            this.chkFrontImageResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkFrontImageResult.Name = "chkFrontImageResult";
            this.chkFrontImageResult.Size = new System.Drawing.Size(23, 18);
            this.chkFrontImageResult.TabIndex = 21;
            this.chkFrontImageResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkFrontImageResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // chkNationalityReport
            // 
            this.chkNationalityReport.Location = new System.Drawing.Point(363, 350);
            this.chkNationalityReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkNationalityReport.Name = "chkNationalityReport";
            this.chkNationalityReport.Size = new System.Drawing.Size(23, 18);
            this.chkNationalityReport.TabIndex = 29;
            this.chkNationalityReport.Text = " ";
            this.toolTip1.SetToolTip(this.chkNationalityReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkHairEyeReport
            // 
            this.chkHairEyeReport.Location = new System.Drawing.Point(363, 312);
            this.chkHairEyeReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkHairEyeReport.Name = "chkHairEyeReport";
            this.chkHairEyeReport.Size = new System.Drawing.Size(23, 18);
            this.chkHairEyeReport.TabIndex = 28;
            this.chkHairEyeReport.Text = " ";
            this.toolTip1.SetToolTip(this.chkHairEyeReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkHeightWeightReport
            // 
            this.chkHeightWeightReport.Location = new System.Drawing.Point(363, 274);
            this.chkHeightWeightReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkHeightWeightReport.Name = "chkHeightWeightReport";
            this.chkHeightWeightReport.Size = new System.Drawing.Size(23, 18);
            this.chkHeightWeightReport.TabIndex = 27;
            this.chkHeightWeightReport.Text = " ";
            this.toolTip1.SetToolTip(this.chkHeightWeightReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkDocNumberReport
            // 
            this.chkDocNumberReport.Location = new System.Drawing.Point(363, 236);
            this.chkDocNumberReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkDocNumberReport.Name = "chkDocNumberReport";
            this.chkDocNumberReport.Size = new System.Drawing.Size(23, 18);
            this.chkDocNumberReport.TabIndex = 26;
            this.chkDocNumberReport.Text = " ";
            this.toolTip1.SetToolTip(this.chkDocNumberReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkAddressReport
            // 
            this.chkAddressReport.Location = new System.Drawing.Point(363, 198);
            this.chkAddressReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkAddressReport.Name = "chkAddressReport";
            this.chkAddressReport.Size = new System.Drawing.Size(23, 18);
            this.chkAddressReport.TabIndex = 25;
            this.chkAddressReport.Text = " ";
            this.toolTip1.SetToolTip(this.chkAddressReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkSexReport
            // 
            this.chkSexReport.Location = new System.Drawing.Point(363, 160);
            this.chkSexReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkSexReport.Name = "chkSexReport";
            this.chkSexReport.Size = new System.Drawing.Size(23, 18);
            this.chkSexReport.TabIndex = 24;
            this.chkSexReport.Text = " ";
            this.toolTip1.SetToolTip(this.chkSexReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkExDateReport
            // 
            this.chkExDateReport.Location = new System.Drawing.Point(363, 122);
            this.chkExDateReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkExDateReport.Name = "chkExDateReport";
            this.chkExDateReport.Size = new System.Drawing.Size(23, 18);
            this.chkExDateReport.TabIndex = 23;
            this.chkExDateReport.Text = " ";
            this.toolTip1.SetToolTip(this.chkExDateReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkAgeReport
            // 
            this.chkAgeReport.Location = new System.Drawing.Point(363, 84);
            this.chkAgeReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkAgeReport.Name = "chkAgeReport";
            this.chkAgeReport.Size = new System.Drawing.Size(15, 15);
            this.chkAgeReport.TabIndex = 22;
            this.toolTip1.SetToolTip(this.chkAgeReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // chkFullNameReport
            // 
            this.chkFullNameReport.AutoSize = false;
            this.chkFullNameReport.Location = new System.Drawing.Point(363, 46);
            this.chkFullNameReport.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkFullNameReport.Name = "chkFullNameReport";
            this.chkFullNameReport.Size = new System.Drawing.Size(19, 19);
            this.chkFullNameReport.TabIndex = 21;
            this.chkFullNameReport.TextWrap = true;
            this.toolTip1.SetToolTip(this.chkFullNameReport, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            // 
            // radLabel14
            // 
            this.radLabel14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel14.Location = new System.Drawing.Point(141, 352);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Size = new System.Drawing.Size(121, 18);
            this.radLabel14.TabIndex = 14;
            this.radLabel14.Text = "Nationality / Birthplace";
            this.radLabel14.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel14, "These are the fields that can be shown or hidden on the Results page and in the Transaction Report.");
            // 
            // radLabel13
            // 
            this.radLabel13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel13.Location = new System.Drawing.Point(178, 314);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Size = new System.Drawing.Size(84, 18);
            this.radLabel13.TabIndex = 14;
            this.radLabel13.Text = "Hair / Eye Color";
            this.radLabel13.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel13, "These are the fields that can be shown or hidden on the Results page and in the Transaction Report.");
            // 
            // radLabel12
            // 
            this.radLabel12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel12.Location = new System.Drawing.Point(175, 276);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Size = new System.Drawing.Size(87, 18);
            this.radLabel12.TabIndex = 14;
            this.radLabel12.Text = "Height / Weight";
            this.radLabel12.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel12, "These are the fields that can be shown or hidden on the Results page and in the Transaction Report.");
            // 
            // radLabel11
            // 
            this.radLabel11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel11.Location = new System.Drawing.Point(159, 238);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Size = new System.Drawing.Size(103, 18);
            this.radLabel11.TabIndex = 14;
            this.radLabel11.Text = "Document Number";
            this.radLabel11.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel11, "These are the fields that can be shown or hidden on the Results page and in the Transaction Report.");
            // 
            // radLabel8
            // 
            this.radLabel8.AutoSize = false;
            this.radLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radLabel8.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.radLabel8.Location = new System.Drawing.Point(336, 3);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Size = new System.Drawing.Size(68, 32);
            this.radLabel8.TabIndex = 18;
            this.radLabel8.Text = "Transaction Report";
            this.radLabel8.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.radLabel8, "Select a checkbox to include the indicated field in the Transaction Report. Click the header text to select all fields.");
            this.radLabel8.Click += new System.EventHandler(this.RadLabel8_Click);
            // 
            // radLabel7
            // 
            this.radLabel7.AutoSize = false;
            this.radLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radLabel7.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.radLabel7.Location = new System.Drawing.Point(268, 3);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Size = new System.Drawing.Size(62, 32);
            this.radLabel7.TabIndex = 17;
            this.radLabel7.Text = "Results Page";
            this.radLabel7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.radLabel7, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            this.radLabel7.UseMnemonic = false;
            this.radLabel7.Click += new System.EventHandler(this.RadLabel7_Click);
            // 
            // radLabel5
            // 
            this.radLabel5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel5.Location = new System.Drawing.Point(180, 86);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(82, 18);
            this.radLabel5.TabIndex = 15;
            this.radLabel5.Text = "Age / Birthdate";
            this.radLabel5.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel5, "These are the fields that can be shown or hidden on the Results page and in the Transaction Report.");
            // 
            // radLabel2
            // 
            this.radLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel2.Location = new System.Drawing.Point(139, 124);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(123, 18);
            this.radLabel2.TabIndex = 13;
            this.radLabel2.Text = "Expiration / Issue Dates";
            this.radLabel2.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel2, "These are the fields that can be shown or hidden on the Results page and in the Transaction Report.");
            // 
            // radLabel6
            // 
            this.radLabel6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel6.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.radLabel6.Location = new System.Drawing.Point(213, 10);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Size = new System.Drawing.Size(49, 18);
            this.radLabel6.TabIndex = 16;
            this.radLabel6.Text = "Element";
            this.toolTip1.SetToolTip(this.radLabel6, "These are the fields that can be shown or hidden on the Results page and in the Transaction Report.");
            // 
            // radLabel3
            // 
            this.radLabel3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel3.Location = new System.Drawing.Point(205, 48);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(57, 18);
            this.radLabel3.TabIndex = 14;
            this.radLabel3.Text = "Full Name";
            this.radLabel3.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel3, "These are the fields that can be shown or hidden on the Results page and in the Transaction Report.");
            // 
            // radLabel9
            // 
            this.radLabel9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel9.Location = new System.Drawing.Point(239, 162);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Size = new System.Drawing.Size(23, 18);
            this.radLabel9.TabIndex = 19;
            this.radLabel9.Text = "Sex";
            this.radLabel9.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel9, "These are the fields that can be shown or hidden on the Results page and in the Transaction Report.");
            // 
            // radLabel10
            // 
            this.radLabel10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel10.Location = new System.Drawing.Point(216, 200);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Size = new System.Drawing.Size(46, 18);
            this.radLabel10.TabIndex = 20;
            this.radLabel10.Text = "Address";
            this.radLabel10.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel10, "These are the fields that can be shown or hidden on the Results page and in the Transaction Report.");
            // 
            // radLabel15
            // 
            this.radLabel15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel15.Location = new System.Drawing.Point(185, 390);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Size = new System.Drawing.Size(77, 18);
            this.radLabel15.TabIndex = 30;
            this.radLabel15.Text = "Portrait Image";
            this.radLabel15.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel15, "Controls the visibility of the primary portrait image.");
            // 
            // radLabel16
            // 
            this.radLabel16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel16.Location = new System.Drawing.Point(181, 428);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Size = new System.Drawing.Size(81, 18);
            this.radLabel16.TabIndex = 31;
            this.radLabel16.Text = "ID Front Image";
            this.radLabel16.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel16, "Controls the visibility of the primary front white-light image of the ID.");
            // 
            // chkPortraitResult
            // 
            this.chkPortraitResult.Location = new System.Drawing.Point(295, 388);
            this.chkPortraitResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkPortraitResult.Name = "chkPortraitResult";
            this.chkPortraitResult.Size = new System.Drawing.Size(23, 18);
            this.chkPortraitResult.TabIndex = 33;
            this.chkPortraitResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkPortraitResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            // 
            // radLabel17
            // 
            this.radLabel17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.radLabel17.Location = new System.Drawing.Point(304, 467);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Size = new System.Drawing.Size(26, 18);
            this.radLabel17.TabIndex = 32;
            this.radLabel17.Text = "N/A";
            this.radLabel17.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.radLabel17, "Controls the visibility of all other ID images.");
            // 
            // chkOtherImagesResult
            // 
            this.chkOtherImagesResult.Location = new System.Drawing.Point(561, 474);
            this.chkOtherImagesResult.Margin = new System.Windows.Forms.Padding(30, 8, 8, 8);
            this.chkOtherImagesResult.Name = "chkOtherImagesResult";
            this.chkOtherImagesResult.Size = new System.Drawing.Size(23, 18);
            this.chkOtherImagesResult.TabIndex = 21;
            this.chkOtherImagesResult.Text = " ";
            this.toolTip1.SetToolTip(this.chkOtherImagesResult, "Select a checkbox to show the indicated field on the Results page. Click the header text to select all fields.");
            this.chkOtherImagesResult.Visible = false;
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
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Hover over the controls on this page to get detailed information");
            // 
            // SettingsDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.chkOtherImagesResult);
            this.Controls.Add(this.radLabel4);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsDisplay";
            this.Size = new System.Drawing.Size(844, 634);
            this.Load += new System.EventHandler(this.SettingsDisplay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFullNameResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgeResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExDateResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSexResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddressResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocNumberResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeightWeightResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHairEyeResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNationalityResult)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOtherImagesReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFrontImageReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPortraitReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFrontImageResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNationalityReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHairEyeReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeightWeightReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDocNumberReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAddressReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSexReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExDateReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgeReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFullNameReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPortraitResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOtherImagesResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadCheckBox chkFullNameResult;
        private Telerik.WinControls.UI.RadCheckBox chkAgeResult;
        private Telerik.WinControls.UI.RadCheckBox chkExDateResult;
        private Telerik.WinControls.UI.RadCheckBox chkSexResult;
        private Telerik.WinControls.UI.RadCheckBox chkAddressResult;
        private Telerik.WinControls.UI.RadCheckBox chkDocNumberResult;
        private Telerik.WinControls.UI.RadCheckBox chkHeightWeightResult;
        private Telerik.WinControls.UI.RadCheckBox chkHairEyeResult;
        private Telerik.WinControls.UI.RadCheckBox chkNationalityResult;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadCheckBox chkNationalityReport;
        private Telerik.WinControls.UI.RadCheckBox chkHairEyeReport;
        private Telerik.WinControls.UI.RadCheckBox chkHeightWeightReport;
        private Telerik.WinControls.UI.RadCheckBox chkDocNumberReport;
        private Telerik.WinControls.UI.RadCheckBox chkAddressReport;
        private Telerik.WinControls.UI.RadCheckBox chkSexReport;
        private Telerik.WinControls.UI.RadCheckBox chkExDateReport;
        private Telerik.WinControls.UI.RadCheckBox chkAgeReport;
        private Telerik.WinControls.UI.RadCheckBox chkFullNameReport;
        private Telerik.WinControls.UI.RadCheckBox chkOtherImagesReport;
        private Telerik.WinControls.UI.RadCheckBox chkFrontImageReport;
        private Telerik.WinControls.UI.RadCheckBox chkPortraitReport;
        private Telerik.WinControls.UI.RadCheckBox chkOtherImagesResult;
        private Telerik.WinControls.UI.RadCheckBox chkFrontImageResult;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadCheckBox chkPortraitResult;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadLabel radLabel18;
    }
}
