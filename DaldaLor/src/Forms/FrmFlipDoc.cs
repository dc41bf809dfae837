/*
 * Shaped dialog that asks the user to flip the current document in the reader and reports the
 * choice through two events. Continue and Cancel only hide the form rather than close it, then
 * raise ContinueDocumentFlip or CancelDocumentFlip, so the same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DaldaLor.Code;

namespace DaldaLor.Forms
{
    /// <summary>
    /// Dialog for forcing a user to flip a document, allows for canceling the document flip.
    /// </summary>
    public class FrmFlipDoc : ShapedForm
    {
        private IContainer components = null;
        private RadTitleBar radTitleBar1;
        private RoundRectShape roundRectShapeForm;
        private RoundRectShape roundRectShapeTitle;
        private RadLabel radLabel4;
        private RadButton btnContinue;
        private RadButton btnCancel;

        /// <summary>
        /// Raised after the form is hidden, so handlers run with the dialog already off screen.
        /// </summary>
        public event EventHandler ContinueDocumentFlip;
        public event EventHandler CancelDocumentFlip;

        public FrmFlipDoc()
        {
            InitializeComponent();
            // The theme is applied once here at construction, not on each showing.
            ThemeResolutionService.ApplyThemeToControlTree(this, Program.ThemeName);
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            Hide();
            ContinueDocumentFlip?.Invoke(this, EventArgs.Empty);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Hide();
            CancelDocumentFlip?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The title bar shape keeps its bottom corners square so it meets the rounded form body
        /// without a gap.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radTitleBar1 = new Telerik.WinControls.UI.RadTitleBar();
            this.roundRectShapeTitle = new Telerik.WinControls.RoundRectShape(this.components);
            this.roundRectShapeForm = new Telerik.WinControls.RoundRectShape(this.components);
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.btnContinue = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.radTitleBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnContinue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // radTitleBar1
            // 
            this.radTitleBar1.AutoSize = true;
            this.radTitleBar1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radTitleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radTitleBar1.Location = new System.Drawing.Point(0, 0);
            this.radTitleBar1.MinimumSize = new System.Drawing.Size(840, 0);
            this.radTitleBar1.Name = "radTitleBar1";
            // 
            // 
            // 
            this.radTitleBar1.RootElement.ApplyShapeToControl = true;
            this.radTitleBar1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 840, 23);
            this.radTitleBar1.RootElement.MinSize = new System.Drawing.Size(840, 0);
            this.radTitleBar1.RootElement.Shape = this.roundRectShapeTitle;
            this.radTitleBar1.Size = new System.Drawing.Size(840, 25);
            this.radTitleBar1.TabIndex = 0;
            this.radTitleBar1.TabStop = false;
            this.radTitleBar1.Text = "Scan Second Side";
            // 
            // roundRectShapeTitle
            // 
            this.roundRectShapeTitle.BottomLeftRounded = false;
            this.roundRectShapeTitle.BottomRightRounded = false;
            // 
            // radLabel4
            // 
            this.radLabel4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.radLabel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.radLabel4.Location = new System.Drawing.Point(0, 25);
            this.radLabel4.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.radLabel4.MaximumSize = new System.Drawing.Size(800, 0);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Padding = new System.Windows.Forms.Padding(12);
            // 
            // 
            // 
            this.radLabel4.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 25, 100, 0);
            this.radLabel4.RootElement.MaxSize = new System.Drawing.Size(800, 0);
            this.radLabel4.Size = new System.Drawing.Size(580, 49);
            this.radLabel4.TabIndex = 13;
            this.radLabel4.Text = "                   Please flip the current document in the reader.";
            // 
            // btnContinue
            // 
            this.btnContinue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnContinue.Location = new System.Drawing.Point(152, 89);
            this.btnContinue.Name = "btnContinue";
            // 
            // 
            // 
            this.btnContinue.RootElement.ControlBounds = new System.Drawing.Rectangle(152, 89, 110, 24);
            this.btnContinue.TabIndex = 14;
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCancel.Location = new System.Drawing.Point(305, 89);
            this.btnCancel.Name = "btnCancel";
            // 
            // 
            // 
            this.btnCancel.RootElement.ControlBounds = new System.Drawing.Rectangle(305, 89, 110, 24);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // FrmFlipDoc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(580, 135);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.radLabel4);
            this.Controls.Add(this.radTitleBar1);
            this.Name = "FrmFlipDoc";
            this.Shape = this.roundRectShapeForm;
            this.Text = "Scan Second Side";
            ((System.ComponentModel.ISupportInitialize)(this.radTitleBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnContinue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
