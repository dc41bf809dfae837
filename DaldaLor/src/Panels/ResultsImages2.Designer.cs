namespace DaldaLor.Panels
{
    partial class ResultsImages2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsImages2));
            this.thumbnailViewer1 = new Vintasoft.Imaging.UI.ThumbnailViewer();
            this.imageViewer1 = new Vintasoft.Imaging.UI.ImageViewer();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radTrackBar1 = new Telerik.WinControls.UI.RadTrackBar();
            this.btnZoomIn = new Telerik.WinControls.UI.RadButton();
            this.btnZoomOut = new Telerik.WinControls.UI.RadButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.thumbnailViewer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageViewer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomOut)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // thumbnailViewer1
            // 
            this.thumbnailViewer1.AllowDrop = true;
            this.thumbnailViewer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.thumbnailViewer1.EnableScrollButtons = true;
            this.thumbnailViewer1.ImageViewer = this.imageViewer1;
            this.thumbnailViewer1.Location = new System.Drawing.Point(230, 0);
            this.thumbnailViewer1.Margin = new System.Windows.Forms.Padding(0);
            this.thumbnailViewer1.MinimumSize = new System.Drawing.Size(200, 105);
            this.thumbnailViewer1.Name = "thumbnailViewer1";
            this.thumbnailViewer1.PopupMenuSettings.AllowRotate = Vintasoft.Imaging.UI.RotateMenuType.None;
            this.thumbnailViewer1.PopupMenuSettings.AutoShow = false;
            this.thumbnailViewer1.ScrollButtonStyle = Vintasoft.Imaging.UI.UserInterface.DrawableButtonStyle.Img;
            this.thumbnailViewer1.ScrollStep = 20;
            this.thumbnailViewer1.Size = new System.Drawing.Size(200, 105);
            this.thumbnailViewer1.TabIndex = 1;
            this.thumbnailViewer1.TabStop = false;
            this.thumbnailViewer1.ThumbnailInfoParameters.ShowFileName = true;
            this.thumbnailViewer1.ThumbnailInfoParameters.Visible = true;
            // 
            // imageViewer1
            // 
            this.imageViewer1.AllowDrop = true;
            this.imageViewer1.AntialiasingMode = Vintasoft.Imaging.Drawing.AntialiasingQualityMode.None;
            this.imageViewer1.AutoImageLoading = Vintasoft.Imaging.UI.AutoImageLoadingMode.AutoLoadSmallImages;
            this.imageViewer1.Cursors.PanZoomCursor.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.imageViewer1.Cursors.PanZoomCursor.Size = new System.Drawing.Size(14, 15);
            this.imageViewer1.Cursors.ZoomInCursor.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.imageViewer1.Cursors.ZoomInCursor.Size = new System.Drawing.Size(14, 14);
            this.imageViewer1.Cursors.ZoomOutCursor.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            this.imageViewer1.Cursors.ZoomOutCursor.Size = new System.Drawing.Size(14, 14);
            this.imageViewer1.DisplayMode = Vintasoft.Imaging.UI.ImageDisplayMode.SingleImage;
            this.imageViewer1.FilterApplyingMode = Vintasoft.Imaging.UI.FilterApplyingMode.ApplyToView;
            this.imageViewer1.FocusPointAnchor = Vintasoft.Imaging.UI.AnchorType.Fit;
            this.imageViewer1.ImageAnchor = Vintasoft.Imaging.UI.AnchorType.Fit;
            this.imageViewer1.ImageRenderingQualityMode = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            this.imageViewer1.Location = new System.Drawing.Point(0, 0);
            this.imageViewer1.Margin = new System.Windows.Forms.Padding(0);
            this.imageViewer1.MinimumSize = new System.Drawing.Size(300, 300);
            this.imageViewer1.Name = "imageViewer1";
            this.imageViewer1.PopupMenuSettings.AssociatedThumbnailViewer = this.thumbnailViewer1;
            this.imageViewer1.PopupMenuSettings.AutoShow = false;
            this.imageViewer1.PreciseClipping = false;
            this.imageViewer1.ScrollBars = Vintasoft.Imaging.UI.ScrollBarsMode.ScrollBarsIfNeeded;
            this.imageViewer1.Size = new System.Drawing.Size(845, 573);
            this.imageViewer1.TabIndex = 0;
            this.imageViewer1.TextRenderingQualityMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.imageViewer1.ThumbnailViewer = this.thumbnailViewer1;
            this.imageViewer1.ZoomIncrement = 20;
            this.imageViewer1.ImageLoaded += new Vintasoft.Imaging.ImageLoadedEventHandler(this.ImageViewer1_ImageLoaded);
            // 
            // radPanel1
            // 
            this.radPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.radPanel1.Controls.Add(this.radTrackBar1);
            this.radPanel1.Controls.Add(this.btnZoomIn);
            this.radPanel1.Controls.Add(this.btnZoomOut);
            this.radPanel1.Location = new System.Drawing.Point(0, 488);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(842, 58);
            this.radPanel1.TabIndex = 2;
            // 
            // radTrackBar1
            // 
            this.radTrackBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTrackBar1.LargeChange = 10F;
            this.radTrackBar1.Location = new System.Drawing.Point(49, 12);
            this.radTrackBar1.Maximum = 500F;
            this.radTrackBar1.Minimum = 10F;
            this.radTrackBar1.Name = "radTrackBar1";
            this.radTrackBar1.Size = new System.Drawing.Size(744, 30);
            this.radTrackBar1.TabIndex = 1;
            this.radTrackBar1.Value = 100F;
            this.radTrackBar1.ValueChanged += new System.EventHandler(this.RadTrackBar1_ValueChanged);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnZoomIn.Location = new System.Drawing.Point(399, 31);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(24, 24);
            this.btnZoomIn.TabIndex = 0;
            this.btnZoomIn.Click += new System.EventHandler(this.BtnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnZoomOut.Location = new System.Drawing.Point(371, 31);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(22, 22);
            this.btnZoomOut.TabIndex = 0;
            this.btnZoomOut.Click += new System.EventHandler(this.BtnZoomOut_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.thumbnailViewer1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(842, 102);
            this.panel1.TabIndex = 3;
            // 
            // ResultsImages2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.imageViewer1);
            this.Name = "ResultsImages2";
            this.Size = new System.Drawing.Size(845, 573);
            this.Load += new System.EventHandler(this.ResultsImages2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.thumbnailViewer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageViewer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnZoomOut)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadButton btnZoomIn;
        private Telerik.WinControls.UI.RadButton btnZoomOut;
        private Vintasoft.Imaging.UI.ThumbnailViewer thumbnailViewer1;
        private Vintasoft.Imaging.UI.ImageViewer imageViewer1;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadTrackBar radTrackBar1;
        private System.Windows.Forms.Panel panel1;
    }
}
