namespace DaldaLor.Panels
{
    partial class SettingsExports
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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn1 = new Telerik.WinControls.UI.GridViewCommandColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsExports));
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.chkIDUnclassified = new Telerik.WinControls.UI.RadCheckBox();
            this.chkGenericUntrained = new Telerik.WinControls.UI.RadCheckBox();
            this.radAll = new Telerik.WinControls.UI.RadRadioButton();
            this.radFilterIDs = new Telerik.WinControls.UI.RadRadioButton();
            this.chkFailed = new Telerik.WinControls.UI.RadCheckBox();
            this.chkAttention = new Telerik.WinControls.UI.RadCheckBox();
            this.chkPassed = new Telerik.WinControls.UI.RadCheckBox();
            this.radSaveToLocation = new Telerik.WinControls.UI.RadBrowseEditor();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
            this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
            this.gridTemplates = new Telerik.WinControls.UI.RadGridView();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnNewTemplate = new Telerik.WinControls.UI.RadButton();
            this.btnDoExport = new Telerik.WinControls.UI.RadButton();
            this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
            this.txtTName = new Telerik.WinControls.UI.RadMaskedEditBox();
            this.radGroupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.btnUp = new Telerik.WinControls.UI.RadButton();
            this.btnDown = new Telerik.WinControls.UI.RadButton();
            this.lstPossibleFields = new Telerik.WinControls.UI.RadListControl();
            this.btnRmvField = new Telerik.WinControls.UI.RadButton();
            this.btnAddField = new Telerik.WinControls.UI.RadButton();
            this.lstSelectedFields = new Telerik.WinControls.UI.RadListControl();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.ddlExportFormat = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.btnSave = new Telerik.WinControls.UI.RadButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdDeleteTemplate = new Telerik.WinControls.UI.CommandBarButton();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIDUnclassified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGenericUntrained)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFilterIDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPassed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSaveToLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDoExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).BeginInit();
            this.radGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPossibleFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRmvField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlExportFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            this.SuspendLayout();
            // 
            // radLabel4
            // 
            this.radLabel4.AutoSize = false;
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(0, 0);
            this.radLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Padding = new System.Windows.Forms.Padding(15, 15, 0, 8);
            this.radLabel4.Size = new System.Drawing.Size(265, 52);
            this.radLabel4.TabIndex = 10;
            this.radLabel4.Text = "Transaction History Export";
            // 
            // chkIDUnclassified
            // 
            this.chkIDUnclassified.Location = new System.Drawing.Point(44, 110);
            this.chkIDUnclassified.Margin = new System.Windows.Forms.Padding(2);
            this.chkIDUnclassified.Name = "chkIDUnclassified";
            this.chkIDUnclassified.Size = new System.Drawing.Size(173, 18);
            this.chkIDUnclassified.TabIndex = 13;
            this.chkIDUnclassified.Text = "IDs that could not be classified";
            this.toolTip1.SetToolTip(this.chkIDUnclassified, "Include documents that the system could not properly classify");
            this.chkIDUnclassified.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkIDUnclassified_ToggleStateChanged);
            // 
            // chkGenericUntrained
            // 
            this.chkGenericUntrained.Location = new System.Drawing.Point(44, 139);
            this.chkGenericUntrained.Margin = new System.Windows.Forms.Padding(2);
            this.chkGenericUntrained.Name = "chkGenericUntrained";
            this.chkGenericUntrained.Size = new System.Drawing.Size(142, 18);
            this.chkGenericUntrained.TabIndex = 14;
            this.chkGenericUntrained.Text = "Generic or untrained IDs";
            this.toolTip1.SetToolTip(this.chkGenericUntrained, "Include documents that were unknown to the Assure ID library of known document types.");
            this.chkGenericUntrained.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkGenericUntrained_ToggleStateChanged);
            // 
            // radAll
            // 
            this.radAll.Location = new System.Drawing.Point(17, 26);
            this.radAll.Margin = new System.Windows.Forms.Padding(2);
            this.radAll.Name = "radAll";
            this.radAll.Size = new System.Drawing.Size(98, 18);
            this.radAll.TabIndex = 19;
            this.radAll.Text = "All Transactions";
            this.toolTip1.SetToolTip(this.radAll, "Select this option to include all transactions in the export file (subject to date range).");
            this.radAll.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RadAll_ToggleStateChanged);
            // 
            // radFilterIDs
            // 
            this.radFilterIDs.Location = new System.Drawing.Point(17, 65);
            this.radFilterIDs.Margin = new System.Windows.Forms.Padding(2);
            this.radFilterIDs.Name = "radFilterIDs";
            this.radFilterIDs.Size = new System.Drawing.Size(147, 18);
            this.radFilterIDs.TabIndex = 20;
            this.radFilterIDs.Text = "Only Transactions Where:";
            this.toolTip1.SetToolTip(this.radFilterIDs, "Select this option to filter transaction according to document status.");
            // 
            // chkFailed
            // 
            this.chkFailed.Location = new System.Drawing.Point(44, 168);
            this.chkFailed.Margin = new System.Windows.Forms.Padding(2);
            this.chkFailed.Name = "chkFailed";
            this.chkFailed.Size = new System.Drawing.Size(83, 18);
            this.chkFailed.TabIndex = 16;
            this.chkFailed.Text = "Failed Result";
            this.toolTip1.SetToolTip(this.chkFailed, "Include documents that had a FAIL result.");
            this.chkFailed.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkFailed_ToggleStateChanged);
            // 
            // chkAttention
            // 
            this.chkAttention.Location = new System.Drawing.Point(44, 197);
            this.chkAttention.Margin = new System.Windows.Forms.Padding(2);
            this.chkAttention.Name = "chkAttention";
            this.chkAttention.Size = new System.Drawing.Size(101, 18);
            this.chkAttention.TabIndex = 17;
            this.chkAttention.Text = "Attention Result";
            this.toolTip1.SetToolTip(this.chkAttention, "Include documents that had an ATTENTION result.");
            this.chkAttention.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkAttention_ToggleStateChanged);
            // 
            // chkPassed
            // 
            this.chkPassed.Location = new System.Drawing.Point(44, 225);
            this.chkPassed.Margin = new System.Windows.Forms.Padding(2);
            this.chkPassed.Name = "chkPassed";
            this.chkPassed.Size = new System.Drawing.Size(88, 18);
            this.chkPassed.TabIndex = 18;
            this.chkPassed.Text = "Passed Result";
            this.toolTip1.SetToolTip(this.chkPassed, "Include documents that had a PASS result.");
            this.chkPassed.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.ChkPassed_ToggleStateChanged);
            // 
            // radSaveToLocation
            // 
            this.radSaveToLocation.Location = new System.Drawing.Point(471, 37);
            this.radSaveToLocation.MinimumSize = new System.Drawing.Size(0, 26);
            this.radSaveToLocation.Name = "radSaveToLocation";
            this.radSaveToLocation.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.radSaveToLocation.Size = new System.Drawing.Size(344, 26);
            this.radSaveToLocation.TabIndex = 28;
            this.toolTip1.SetToolTip(this.radSaveToLocation, "Select the default location where the file will be saved.");
            this.radSaveToLocation.ValueChanged += new System.EventHandler(this.RadSaveToLocation_ValueChanged);
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radLabel5);
            this.radGroupBox1.Controls.Add(this.radAll);
            this.radGroupBox1.Controls.Add(this.chkIDUnclassified);
            this.radGroupBox1.Controls.Add(this.chkGenericUntrained);
            this.radGroupBox1.Controls.Add(this.radFilterIDs);
            this.radGroupBox1.Controls.Add(this.chkFailed);
            this.radGroupBox1.Controls.Add(this.chkAttention);
            this.radGroupBox1.Controls.Add(this.chkPassed);
            this.radGroupBox1.HeaderText = "Select Transactions";
            this.radGroupBox1.Location = new System.Drawing.Point(615, 89);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Size = new System.Drawing.Size(355, 262);
            this.radGroupBox1.TabIndex = 30;
            this.radGroupBox1.Text = "Select Transactions";
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 7F, System.Drawing.FontStyle.Italic);
            this.radLabel5.Location = new System.Drawing.Point(44, 89);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Size = new System.Drawing.Size(86, 16);
            this.radLabel5.TabIndex = 21;
            this.radLabel5.Text = "select all that apply";
            // 
            // radSplitContainer1
            // 
            this.radSplitContainer1.Controls.Add(this.splitPanel1);
            this.radSplitContainer1.Controls.Add(this.splitPanel2);
            this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer1.Size = new System.Drawing.Size(998, 616);
            this.radSplitContainer1.TabIndex = 31;
            this.radSplitContainer1.TabStop = false;
            // 
            // splitPanel1
            // 
            this.splitPanel1.Controls.Add(this.gridTemplates);
            this.splitPanel1.Controls.Add(this.radPanel1);
            this.splitPanel1.Location = new System.Drawing.Point(0, 0);
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel1.Size = new System.Drawing.Size(998, 213);
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.1519608F);
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -226);
            this.splitPanel1.TabIndex = 0;
            this.splitPanel1.TabStop = false;
            this.splitPanel1.Text = "splitPanel1";
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).TopWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel1.GetChildAt(0).GetChildAt(1))).BottomWidth = 1F;
            // 
            // gridTemplates
            // 
            this.gridTemplates.AllowShowFocusCues = true;
            this.gridTemplates.BackColor = System.Drawing.SystemColors.Control;
            this.gridTemplates.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTemplates.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gridTemplates.ForeColor = System.Drawing.Color.Black;
            this.gridTemplates.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gridTemplates.Location = new System.Drawing.Point(0, 60);
            this.gridTemplates.Margin = new System.Windows.Forms.Padding(8, 2, 8, 2);
            // 
            // 
            // 
            this.gridTemplates.MasterTemplate.AllowAddNewRow = false;
            this.gridTemplates.MasterTemplate.AllowCellContextMenu = false;
            this.gridTemplates.MasterTemplate.AllowColumnChooser = false;
            this.gridTemplates.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridTemplates.MasterTemplate.AllowColumnReorder = false;
            this.gridTemplates.MasterTemplate.AllowDragToGroup = false;
            this.gridTemplates.MasterTemplate.AllowEditRow = false;
            this.gridTemplates.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gridTemplates.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.HeaderText = "Name";
            gridViewTextBoxColumn1.MinWidth = 250;
            gridViewTextBoxColumn1.Name = "Name";
            gridViewTextBoxColumn1.Width = 260;
            gridViewDateTimeColumn1.EnableExpressionEditor = false;
            gridViewDateTimeColumn1.FormatString = "{0: M/d/yyyy}";
            gridViewDateTimeColumn1.HeaderText = "Created";
            gridViewDateTimeColumn1.MinWidth = 150;
            gridViewDateTimeColumn1.Name = "CreatedOn";
            gridViewDateTimeColumn1.Width = 156;
            gridViewDateTimeColumn2.EnableExpressionEditor = false;
            gridViewDateTimeColumn2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            gridViewDateTimeColumn2.FormatString = "{0: M/d/yyyy}";
            gridViewDateTimeColumn2.HeaderText = "Last Exported";
            gridViewDateTimeColumn2.Name = "LastExportedOn";
            gridViewDateTimeColumn2.Width = 156;
            gridViewTextBoxColumn2.EnableExpressionEditor = false;
            gridViewTextBoxColumn2.HeaderText = "Format";
            gridViewTextBoxColumn2.MinWidth = 100;
            gridViewTextBoxColumn2.Name = "ExportFormat";
            gridViewTextBoxColumn2.Width = 104;
            gridViewTextBoxColumn3.EnableExpressionEditor = false;
            gridViewTextBoxColumn3.HeaderText = "Save To Location";
            gridViewTextBoxColumn3.MinWidth = 250;
            gridViewTextBoxColumn3.Name = "Save To";
            gridViewTextBoxColumn3.Width = 261;
            gridViewTextBoxColumn4.EnableExpressionEditor = false;
            gridViewTextBoxColumn4.HeaderText = "Id";
            gridViewTextBoxColumn4.IsVisible = false;
            gridViewTextBoxColumn4.Name = "id";
            gridViewCommandColumn1.AllowResize = false;
            gridViewCommandColumn1.AllowSort = false;
            gridViewCommandColumn1.DefaultText = "Delete";
            gridViewCommandColumn1.EnableExpressionEditor = false;
            gridViewCommandColumn1.Name = "commands";
            gridViewCommandColumn1.UseDefaultText = true;
            gridViewCommandColumn1.VisibleInColumnChooser = false;
            gridViewCommandColumn1.Width = 60;
            this.gridTemplates.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewDateTimeColumn1,
            gridViewDateTimeColumn2,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewCommandColumn1});
            this.gridTemplates.MasterTemplate.EnableGrouping = false;
            this.gridTemplates.MasterTemplate.ShowFilteringRow = false;
            this.gridTemplates.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridTemplates.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridTemplates.Name = "gridTemplates";
            this.gridTemplates.Padding = new System.Windows.Forms.Padding(2);
            this.gridTemplates.ReadOnly = true;
            this.gridTemplates.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gridTemplates.ShowGroupPanel = false;
            this.gridTemplates.ShowGroupPanelScrollbars = false;
            this.gridTemplates.Size = new System.Drawing.Size(998, 153);
            this.gridTemplates.TabIndex = 11;
            this.toolTip1.SetToolTip(this.gridTemplates, "The list of export templates. An export template saves a group of xeport settings for re-use.");
            this.gridTemplates.CommandCellClick += new Telerik.WinControls.UI.CommandCellClickEventHandler(this.GridTemplates_CommandCellClick);
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.pictureBox1);
            this.radPanel1.Controls.Add(this.btnNewTemplate);
            this.radPanel1.Controls.Add(this.btnDoExport);
            this.radPanel1.Controls.Add(this.radLabel4);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.radPanel1.Size = new System.Drawing.Size(998, 60);
            this.radPanel1.TabIndex = 32;
            this.radPanel1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(949, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Hover over the controls on this page to get detailed information");
            // 
            // btnNewTemplate
            // 
            this.btnNewTemplate.Location = new System.Drawing.Point(331, 15);
            this.btnNewTemplate.Name = "btnNewTemplate";
            this.btnNewTemplate.Size = new System.Drawing.Size(130, 28);
            this.btnNewTemplate.TabIndex = 13;
            this.btnNewTemplate.Text = "New Template";
            this.toolTip1.SetToolTip(this.btnNewTemplate, "Create a new template definition.");
            this.btnNewTemplate.Click += new System.EventHandler(this.BtnNewTemplate_Click);
            // 
            // btnDoExport
            // 
            this.btnDoExport.Location = new System.Drawing.Point(505, 15);
            this.btnDoExport.Name = "btnDoExport";
            this.btnDoExport.Size = new System.Drawing.Size(130, 28);
            this.btnDoExport.TabIndex = 12;
            this.btnDoExport.Text = "Export Data...";
            this.toolTip1.SetToolTip(this.btnDoExport, "Open the Data Export window, to preview and export data files.");
            this.btnDoExport.Click += new System.EventHandler(this.BtnDoExport_Click);
            // 
            // splitPanel2
            // 
            this.splitPanel2.AutoScroll = true;
            this.splitPanel2.Controls.Add(this.txtTName);
            this.splitPanel2.Controls.Add(this.radGroupBox2);
            this.splitPanel2.Controls.Add(this.radLabel3);
            this.splitPanel2.Controls.Add(this.radLabel2);
            this.splitPanel2.Controls.Add(this.ddlExportFormat);
            this.splitPanel2.Controls.Add(this.radLabel1);
            this.splitPanel2.Controls.Add(this.btnSave);
            this.splitPanel2.Controls.Add(this.radGroupBox1);
            this.splitPanel2.Controls.Add(this.radSaveToLocation);
            this.splitPanel2.Location = new System.Drawing.Point(0, 217);
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel2.Size = new System.Drawing.Size(998, 399);
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1519608F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 226);
            this.splitPanel2.TabIndex = 1;
            this.splitPanel2.TabStop = false;
            this.splitPanel2.Text = "splitPanel2";
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel2.GetChildAt(0).GetChildAt(1))).LeftWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel2.GetChildAt(0).GetChildAt(1))).RightWidth = 0F;
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.splitPanel2.GetChildAt(0).GetChildAt(1))).BottomWidth = 0F;
            // 
            // txtTName
            // 
            this.txtTName.Location = new System.Drawing.Point(15, 37);
            this.txtTName.MinimumSize = new System.Drawing.Size(0, 26);
            this.txtTName.Name = "txtTName";
            this.txtTName.RootElement.MinSize = new System.Drawing.Size(0, 26);
            this.txtTName.Size = new System.Drawing.Size(295, 26);
            this.txtTName.TabIndex = 43;
            this.txtTName.TabStop = false;
            this.toolTip1.SetToolTip(this.txtTName, "The name of the export template.");
            this.txtTName.ValueChanged += new System.EventHandler(this.TxtTName_ValueChanged);
            // 
            // radGroupBox2
            // 
            this.radGroupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox2.Controls.Add(this.btnUp);
            this.radGroupBox2.Controls.Add(this.btnDown);
            this.radGroupBox2.Controls.Add(this.lstPossibleFields);
            this.radGroupBox2.Controls.Add(this.btnRmvField);
            this.radGroupBox2.Controls.Add(this.btnAddField);
            this.radGroupBox2.Controls.Add(this.lstSelectedFields);
            this.radGroupBox2.HeaderText = "Include Fields";
            this.radGroupBox2.Location = new System.Drawing.Point(15, 89);
            this.radGroupBox2.Name = "radGroupBox2";
            this.radGroupBox2.Size = new System.Drawing.Size(594, 262);
            this.radGroupBox2.TabIndex = 41;
            this.radGroupBox2.Text = "Include Fields";
            // 
            // btnUp
            // 
            this.btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnUp.Image = global::DaldaLor.Properties.Resources.arrow_up;
            this.btnUp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUp.Location = new System.Drawing.Point(561, 42);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(24, 24);
            this.btnUp.TabIndex = 42;
            this.toolTip1.SetToolTip(this.btnUp, "Use these buttons to re-order the fields in the export data file.");
            this.btnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDown.Image = global::DaldaLor.Properties.Resources.arrow_down;
            this.btnDown.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDown.Location = new System.Drawing.Point(561, 86);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(24, 24);
            this.btnDown.TabIndex = 41;
            this.toolTip1.SetToolTip(this.btnDown, "Use these buttons to re-order the fields in the export data file.");
            this.btnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // lstPossibleFields
            // 
            this.lstPossibleFields.AutoSizeItems = true;
            this.lstPossibleFields.Location = new System.Drawing.Point(11, 26);
            this.lstPossibleFields.Name = "lstPossibleFields";
            this.lstPossibleFields.Size = new System.Drawing.Size(220, 220);
            this.lstPossibleFields.TabIndex = 37;
            this.toolTip1.SetToolTip(this.lstPossibleFields, "The list of possible fields for inclusion in the export data file.");
            // 
            // btnRmvField
            // 
            this.btnRmvField.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRmvField.Image = global::DaldaLor.Properties.Resources.arrow_rmv;
            this.btnRmvField.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRmvField.Location = new System.Drawing.Point(261, 110);
            this.btnRmvField.Name = "btnRmvField";
            this.btnRmvField.Size = new System.Drawing.Size(48, 48);
            this.btnRmvField.TabIndex = 40;
            this.toolTip1.SetToolTip(this.btnRmvField, "Click this button to remove the selected field from the export data file.");
            this.btnRmvField.Click += new System.EventHandler(this.BtnRmvField_Click);
            // 
            // btnAddField
            // 
            this.btnAddField.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddField.Image = global::DaldaLor.Properties.Resources.arrow_add;
            this.btnAddField.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAddField.Location = new System.Drawing.Point(261, 42);
            this.btnAddField.Name = "btnAddField";
            this.btnAddField.Size = new System.Drawing.Size(48, 48);
            this.btnAddField.TabIndex = 39;
            this.toolTip1.SetToolTip(this.btnAddField, "Click this button to include the selected field in the export data file.");
            this.btnAddField.Click += new System.EventHandler(this.BtnAddField_Click);
            // 
            // lstSelectedFields
            // 
            this.lstSelectedFields.AutoSizeItems = true;
            this.lstSelectedFields.Location = new System.Drawing.Point(335, 26);
            this.lstSelectedFields.Name = "lstSelectedFields";
            this.lstSelectedFields.Size = new System.Drawing.Size(220, 220);
            this.lstSelectedFields.TabIndex = 38;
            this.toolTip1.SetToolTip(this.lstSelectedFields, "The list of fields selected for inclusion in the export data file.");
            // 
            // radLabel3
            // 
            this.radLabel3.Location = new System.Drawing.Point(471, 11);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(54, 18);
            this.radLabel3.TabIndex = 36;
            this.radLabel3.Text = "Save To : ";
            this.toolTip1.SetToolTip(this.radLabel3, "Select the default location where the file will be saved.");
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(331, 11);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(47, 18);
            this.radLabel2.TabIndex = 35;
            this.radLabel2.Text = "Format :";
            this.toolTip1.SetToolTip(this.radLabel2, "You can choose to export the history data in CSV (Excel) format, XML format, or JSON format.");
            // 
            // ddlExportFormat
            // 
            this.ddlExportFormat.DropDownAnimationEnabled = false;
            radListDataItem1.Text = "CSV";
            radListDataItem2.Text = "XML";
            radListDataItem3.Text = "JSON";
            this.ddlExportFormat.Items.Add(radListDataItem1);
            this.ddlExportFormat.Items.Add(radListDataItem2);
            this.ddlExportFormat.Items.Add(radListDataItem3);
            this.ddlExportFormat.Location = new System.Drawing.Point(331, 37);
            this.ddlExportFormat.MinimumSize = new System.Drawing.Size(0, 26);
            this.ddlExportFormat.Name = "ddlExportFormat";
            this.ddlExportFormat.NullText = "select format";
            this.ddlExportFormat.RootElement.FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentContent;
            this.ddlExportFormat.Size = new System.Drawing.Size(107, 26);
            this.ddlExportFormat.TabIndex = 34;
            this.toolTip1.SetToolTip(this.ddlExportFormat, "You can choose to export the history data in CSV (Excel) format, XML format, or JSON format.");
            this.ddlExportFormat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.DdlExportFormat_SelectedIndexChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(15, 11);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(45, 18);
            this.radLabel1.TabIndex = 33;
            this.radLabel1.Text = "Name : ";
            this.toolTip1.SetToolTip(this.radLabel1, "The name of the export template.");
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(840, 37);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(130, 28);
            this.btnSave.TabIndex = 31;
            this.btnSave.Text = "Save Template";
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // cmdDeleteTemplate
            // 
            this.cmdDeleteTemplate.AutoSize = true;
            this.cmdDeleteTemplate.DisplayName = "commandBarButton1";
            this.cmdDeleteTemplate.DrawImage = false;
            this.cmdDeleteTemplate.DrawText = true;
            this.cmdDeleteTemplate.Image = ((System.Drawing.Image)(resources.GetObject("cmdDeleteTemplate.Image")));
            this.cmdDeleteTemplate.Name = "cmdDeleteTemplate";
            this.cmdDeleteTemplate.StretchHorizontally = true;
            this.cmdDeleteTemplate.Text = "Delete Template";
            this.cmdDeleteTemplate.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            // 
            // SettingsExports
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.radSplitContainer1);
            this.Location = new System.Drawing.Point(1, 1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "_settingsExports";
            this.Size = new System.Drawing.Size(998, 616);
            this.Load += new System.EventHandler(this.SettingsExports_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIDUnclassified)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGenericUntrained)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFilterIDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPassed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSaveToLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDoExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            this.splitPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox2)).EndInit();
            this.radGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPossibleFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRmvField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAddField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstSelectedFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlExportFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadCheckBox chkIDUnclassified;
        private Telerik.WinControls.UI.RadCheckBox chkGenericUntrained;
        private Telerik.WinControls.UI.RadRadioButton radAll;
        private Telerik.WinControls.UI.RadRadioButton radFilterIDs;
        private Telerik.WinControls.UI.RadCheckBox chkFailed;
        private Telerik.WinControls.UI.RadCheckBox chkAttention;
        private Telerik.WinControls.UI.RadCheckBox chkPassed;
        private Telerik.WinControls.UI.RadBrowseEditor radSaveToLocation;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
        private Telerik.WinControls.UI.SplitPanel splitPanel1;
        private Telerik.WinControls.UI.SplitPanel splitPanel2;
        private Telerik.WinControls.UI.RadGridView gridTemplates;
        private Telerik.WinControls.UI.CommandBarButton cmdDeleteTemplate;
        private Telerik.WinControls.UI.RadButton btnNewTemplate;
        private Telerik.WinControls.UI.RadButton btnDoExport;
        private Telerik.WinControls.UI.RadButton btnSave;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadDropDownList ddlExportFormat;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadButton btnAddField;
        private Telerik.WinControls.UI.RadListControl lstSelectedFields;
        private Telerik.WinControls.UI.RadListControl lstPossibleFields;
        private Telerik.WinControls.UI.RadButton btnRmvField;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadButton btnDown;
        private Telerik.WinControls.UI.RadButton btnUp;
        private Telerik.WinControls.UI.RadMaskedEditBox txtTName;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
