namespace DaldaLor.Panels
{
    partial class ResultsAuthentication
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlContentContainer = new Telerik.WinControls.UI.RadScrollablePanel();
            this.PanelContainer = new Telerik.WinControls.UI.RadScrollablePanelContainer();
            this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.rotatingRingsWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.RotatingRingsWaitingBarIndicatorElement();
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
            // PanelContainer
            // 
            this.PanelContainer.Name = "PanelContainer";
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radWaitingBar1.Location = new System.Drawing.Point(372, 236);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(100, 100);
            this.radWaitingBar1.TabIndex = 1;
            this.radWaitingBar1.Visible = false;
            // 
            // ResultsAuthentication
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.radWaitingBar1);
            this.Controls.Add(this.pnlContentContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ResultsAuthentication";
            this.Size = new System.Drawing.Size(845, 573);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
