/*
 * Shows a fixed-size dialog with a progress bar while the scanner is provisioned. The constructor
 * starts Timerbar on a background task, which advances the bar on a fixed schedule. UpdateValue
 * sets the ready flag from another thread and closes the form once it becomes true. Timerbar also
 * closes the form at the end of its schedule if the flag is already set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DaldaLor.Code.DocEngines;


namespace DaldaLor.Forms
{
    public class frmRestartAssurePopup : Form
    {
        private IContainer components = null;
        private ProgressBar progressBar1;
        private Label label1;

        public frmRestartAssurePopup(Sentinel sentinel)
        {
            InitializeComponent();
            progressBar1.Style = ProgressBarStyle.Continuous;
            Task.Run(() => { Timerbar(); });
        }

        private void RestartServiceThread(Sentinel sentinel)
        {
            Task.Run(() =>
            {
                sentinel.RestServ();
            });
        }

        private bool isSentinelReady = false;
        /// <summary>
        /// Twelve steps add 95 over about 64 seconds of sleeps. The final 5, which brings the bar
        /// to 100, is added only if the ready flag is true by then.
        /// </summary>
        private void Timerbar()
        {
            Thread.Sleep(2000);
            AddProgressBar(5);
            Thread.Sleep(4000);
            AddProgressBar(10);
            Thread.Sleep(6000);
            AddProgressBar(5);
            Thread.Sleep(6000);
            AddProgressBar(5);
            Thread.Sleep(4000);
            AddProgressBar(10);
            Thread.Sleep(6000);
            AddProgressBar(10);
            Thread.Sleep(6000);
            AddProgressBar(5);
            Thread.Sleep(6000);
            AddProgressBar(5);
            Thread.Sleep(6000);
            AddProgressBar(10);
            Thread.Sleep(4000);
            AddProgressBar(15);
            Thread.Sleep(6000);
            AddProgressBar(5);
            Thread.Sleep(4000);
            AddProgressBar(10);
            Thread.Sleep(4000);
            // Because of the break, this loop runs at most once and acts as an if.
            while (isSentinelReady)
            {
                AddProgressBar(5);
                if (InvokeRequired)
                { this.Invoke(new Action(() => { ClosePopup(); })); }
                break;
            }
        }

        // Method to safely advance the progress bar
        public void AddProgressBar(int n)
        {
            // The bar advances only when called off the UI thread, which is where Timerbar runs; a
            // call made on the UI thread changes nothing.
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke(new Action(() => progressBar1.Value += n));
            }
        }

        // Method to safely close the form
        public void ClosePopup()
        {
            Close();
        }

        // Method to safely update the IsSentinelReady value
        public void UpdateValue(bool value)
        {
            // A true value set from a background thread closes the form through Invoke; false only
            // records the flag.
            isSentinelReady = value;

            if (InvokeRequired && isSentinelReady)
            {
                this.Invoke(new Action(() => ClosePopup()));
            }
        }

        /// <summary>
        /// Cancels the close and shows a message while the bar is below its maximum.
        /// </summary>
        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prevent the form from closing until processing is complete
            if (progressBar1.Value < progressBar1.Maximum)
            {
                MessageBox.Show("Please wait until the process is complete.", "Processing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the label above a 308 px bar in a 479x193 window with no minimize or maximize
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRestartAssurePopup));
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(77, 102);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(308, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.BackColor = SystemColors.Control;
            this.label1.Location = new Point(175, 64);
            this.label1.Name = "label1";
            this.label1.Size = new Size(108, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Provisioning scanner.";
            // 
            // frmRestartAssurePopup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(479, 193);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRestartAssurePopup";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Scanner configuration profile";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
