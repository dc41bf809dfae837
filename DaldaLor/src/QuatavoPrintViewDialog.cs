/*
 * Turns Telerik's PDF print preview dialog into a bare preview with two buttons. Both constructors
 * build the form and apply Program.ThemeName to the whole control tree. When the form loads, the
 * handler finds the base dialog's child controls by name and hides the paging, scale, paper size,
 * settings and orientation controls. It then lets the preview fill the form and moves Print and
 * Cancel to its top-left corner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace DaldaLor
{
    public class QuatavoPrintViewDialog : PdfPrintPreviewDialog
    {
        private System.ComponentModel.IContainer components;

        public QuatavoPrintViewDialog()
        {
            InitializeComponent();
            ThemeResolutionService.ApplyThemeToControlTree(this, Program.ThemeName);
        }

        /// <summary>
        /// Passes the document to preview to the base dialog. The theme is applied after
        /// InitializeComponent, so it reaches every control already created.
        /// </summary>
        public QuatavoPrintViewDialog(RadPrintDocument printDocument) : base(printDocument)
        {
            InitializeComponent();
            ThemeResolutionService.ApplyThemeToControlTree(this, Program.ThemeName);
        }

        /// <summary>
        /// Each name must exist in the base dialog's control tree. Find searches recursively and
        /// returns an empty array when nothing matches, in which case indexing [0] throws.
        /// </summary>
        private void QuatavoPrintViewDialog_Load(object sender, EventArgs e)
        {
            // control access
            var ctrlCollection = Controls;

            Control radGroupBoxSettings = ctrlCollection.Find("radGroupBoxSettings", true)[0];
            Control radGroupBoxOrientation = ctrlCollection.Find("radGroupBoxOrientation", true)[0];

            Control radButtonPrint = ctrlCollection.Find("radButtonPrint", true)[0];
            Control radButtonCancel = ctrlCollection.Find("radButtonCancel", true)[0];


            // hide settings
            Control radGroupBoxPreview = ctrlCollection.Find("radGroupBoxPreview", true)[0];
            Control printPreviewControl = ctrlCollection.Find("printPreviewControl", true)[0];
            Control radLabelPaperSIze = ctrlCollection.Find("radLabelPaperSIze", true)[0];
            Control radLabelScale = ctrlCollection.Find("radLabelScale", true)[0];
            Control radLabelCurrentPage = ctrlCollection.Find("radLabelCurrentPage", true)[0];
            Control radButtonPrevious = ctrlCollection.Find("radButtonPrevious", true)[0];
            Control radButtonNext = ctrlCollection.Find("radButtonNext", true)[0];
            Control radTrackBarPages = ctrlCollection.Find("radTrackBarPages", true)[0];

            radLabelPaperSIze.Hide();
            radLabelScale.Hide();
            radLabelCurrentPage.Hide();
            radButtonPrevious.Hide();
            radButtonNext.Hide();
            radTrackBarPages.Hide();
            radGroupBoxSettings.Hide();
            radGroupBoxOrientation.Hide();

            // Order matters here. The preview is raised first and the buttons after it, so the
            // buttons sit on top of the filled preview and stay visible and clickable. They are
            // placed at x 12, 30 pixels apart vertically.
            radGroupBoxPreview.BringToFront();
            radButtonPrint.BringToFront();
            radButtonCancel.BringToFront();

            radGroupBoxPreview.Dock = DockStyle.Fill;
            printPreviewControl.Dock = DockStyle.Fill;

            radButtonPrint.Location = new Point(12, 40);
            radButtonCancel.Location = new Point(12, 70);
            ((RadGroupBox)radGroupBoxPreview).HeaderText = null;
        }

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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // quatavoPrintViewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(806, 686);
            this.Name = "quatavoPrintViewDialog";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Transaction Report Print Preview";
            this.Load += new System.EventHandler(this.QuatavoPrintViewDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
