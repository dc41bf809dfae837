namespace DaldaLor.Panels
{
    partial class ResultsChipData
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
            this.pnlContentContainer = new Telerik.WinControls.UI.RadScrollablePanel();
            this.SuspendLayout();
            // 
            // pnlContentContainer
            // 
            this.pnlContentContainer.AutoScroll = true;
            this.pnlContentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContentContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContentContainer.Name = "pnlContentContainer";
            this.pnlContentContainer.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContentContainer.Size = new System.Drawing.Size(845, 573);
            this.pnlContentContainer.TabIndex = 0;
            // 
            // ResultsChipData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlContentContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ResultsChipData";
            this.Size = new System.Drawing.Size(845, 573);
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.UI.RadScrollablePanel pnlContentContainer;
    }
}
