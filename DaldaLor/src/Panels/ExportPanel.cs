/*
 * Builds the authentication result view for the document currently loaded in Program.ENGINE, and
 * also declares a small carrier type for an identifier and a time range. SetResults asks the
 * engine for the document's fields and alerts and adds one panel per alert, grouped by result. It
 * then adds a single summary panel when no alerts came back, or when the flag set by Skipped or
 * Unknown alerts survives the Failed pass. Both panel builders get a base panel from
 * ResultsPanelFactory and fill rows in the table it holds under the name "__UVTable". Every
 * addition happens inside a BeginSuspendlock scope.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DaldaLor.Code;
using DaldaLor.Code.DocEngines;

namespace DaldaLor.Panels
{
    /// <summary>
    /// Holds only data: an identifier string and a start and end time, with no checks on their
    /// order.
    /// </summary>
    public class ExportDTO
    {
        public string Tid { get; set; }

        public DateTime Start { get; set; }
        public DateTime End { get; set; }

    }
    // Telerik说明：页面 《结果-鉴别项》
    public partial class ResultsAuthentication : UserControl
    {
        protected static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Becomes true only at the end of a completed SetResults, after which later calls return
        /// without adding panels a second time.
        /// </summary>
        private bool hasResults;

        private List<ZenvilixResultField> RESULT_FIELDS;
        /// <summary>
        /// A deferred sequence, so each Where query below and the final ToList walk it again from
        /// the start.
        /// </summary>
        private IEnumerable<ZenvilixAlert> RESULT_ALERTS;

        private IContainer components;
        private RadScrollablePanelContainer PanelContainer;
        private RadScrollablePanel pnlContentContainer;
        private RoundRectShape roundRectShape1;
        private RadWaitingBar radWaitingBar1;
        private RotatingRingsWaitingBarIndicatorElement rotatingRingsWaitingBarIndicatorElement1;

        public ResultsAuthentication()
        {
            InitializeComponent();
            hasResults = false;
        }

        /// <summary>
        /// Returns without changes when results were already built or no document is loaded. In the
        /// second case hasResults stays false, so a later call can still fill the panel once a
        /// document exists.
        /// </summary>
        public void SetResults(bool showPassAuthInDetails)
        {
            if (hasResults)
            {
                return;
            }
            if (!Program.ENGINE.HasDocument())
            {
                return;
            }
            // The scope object is disposed when the block ends, including when an exception
            // escapes from it.
            using (this.BeginSuspendlock())
            {
                RESULT_FIELDS = Program.ENGINE.GetDocumentFields();
                RESULT_ALERTS = Program.ENGINE.GetDocumentAlerts(showPassAuthInDetails);

                // all_passed turns true as soon as one Skipped or Unknown alert exists (those
                // alerts get no panel of their own), and false again when a Failed alert exists.
                bool all_passed = false;
                var skipped_alerts = RESULT_ALERTS.Where(a =>
                    a.Result == PalidinAuthResult.Skipped || a.Result == PalidinAuthResult.Unknown);
                foreach (ZenvilixAlert alert in skipped_alerts)
                {
                    all_passed = true;
                }

                // Panels are appended in the group order Passed, Attention, Caution, Failed;
                // within a group they keep the order of RESULT_ALERTS.
                var passed_alerts = RESULT_ALERTS.Where(a => a.Result == PalidinAuthResult.Passed);
                foreach (ZenvilixAlert alert in passed_alerts)
                {
                    pnlContentContainer.Controls.Add(CreateAuthenticationPanel(alert));
                }

                var attention_alerts = RESULT_ALERTS.Where(a => a.Result == PalidinAuthResult.Attention);
                foreach (ZenvilixAlert alert in attention_alerts)
                {
                    pnlContentContainer.Controls.Add(CreateAuthenticationPanel(alert));
                }

                var caution_alerts = RESULT_ALERTS.Where(a => a.Result == PalidinAuthResult.Caution);
                foreach (ZenvilixAlert alert in caution_alerts)
                {
                    pnlContentContainer.Controls.Add(CreateAuthenticationPanel(alert));
                }

                var failed_alerts = RESULT_ALERTS.Where(a => a.Result == PalidinAuthResult.Failed);
                foreach (ZenvilixAlert alert in failed_alerts)
                {
                    pnlContentContainer.Controls.Add(CreateAuthenticationPanel(alert));
                    all_passed = false;
                }

                // Example: one Skipped and one Passed alert give a Passed panel plus the summary,
                // while one Skipped and one Failed alert give only the Failed panel.
                if (RESULT_ALERTS.ToList().Count() == 0 | all_passed)
                {
                    pnlContentContainer.Controls.Add(CreateAuthenticationPanel());
                }

            }

            hasResults = true;
        }

        private RadPanel CreateAuthenticationPanel(ZenvilixAlert alert)
        {
            // The result name itself, such as "Failed", is passed as the line colour text, next to
            // the colour mapped from the same result.
            string lineColor = alert.Result.ToString();

            RadPanel radPanel = ResultsPanelFactory.CreateBaseContentPanel(alert.DisplayName, 3, lineColor,
                ResultsPanelFactory.MapStatusColor(alert.Result));
            // Find with false searches only the panel's direct children, and First throws if no
            // control named "__UVTable" is among them.
            TableLayoutPanel layoutPanel = (TableLayoutPanel)radPanel.Controls.Find("__UVTable", false).First();

            List<Control> controls = new List<Control>();
            Control control;
            // Text rows take rows 2 to 4, which leaves row 1 for the optional reference image
            // added below.
            control = ResultsPanelFactory.AddContentValue(radPanel, "Authentication test", alert.Description, 2);
            if (control != null)
            {
                controls.Add(control);
            }

            

            control = ResultsPanelFactory.AddContentValue(radPanel, "Authentication details", alert.Information, 3);
            if (control != null)
            {
                controls.Add(control);
            }

            control = ResultsPanelFactory.AddContentValue(radPanel, "Possible actions", alert.Actions, 4);
            if (control != null)
            {
                controls.Add(control);
            }

            // Without a reference image, row 1 of the table receives nothing.
            if (alert.ReferenceImage != null)
            {
                control = ResultsPanelFactory.AddContentImage(alert.ReferenceImage, 1, layoutPanel);
                if (control != null)
                {
                    controls.Add(control);
                }
            }

            // Switching AutoSize off and then on changes the property, so the panel sizes itself
            // again to fit the rows just added.
            radPanel.AutoSize = false;
            radPanel.AutoSize = true;

            return radPanel;
        }

        /// <summary>
        /// Builds the summary panel with an empty title and the Passed status colour: one message
        /// in row 2 and empty rows 3 and 4.
        /// </summary>
        private RadPanel CreateAuthenticationPanel()
        {
            string lineColor = "All Passed";

            RadPanel radPanel = ResultsPanelFactory.CreateBaseContentPanel("", 1, lineColor,
                ResultsPanelFactory.MapStatusColor(PalidinAuthResult.Passed));
            TableLayoutPanel layoutPanel = (TableLayoutPanel)radPanel.Controls.Find("__UVTable", false).First();

            List<Control> controls = new List<Control>();
            Control control;
            control = ResultsPanelFactory.AddContentValue(radPanel, "", "No Failed Alerts Found", 2);
            if (control != null)
            {
                controls.Add(control);
            }



            control = ResultsPanelFactory.AddContentValue(radPanel, "", "", 3);
            if (control != null)
            {
                controls.Add(control);
            }

            control = ResultsPanelFactory.AddContentValue(radPanel, "", "", 4);
            if (control != null)
            {
                controls.Add(control);
            }

            radPanel.AutoSize = false;
            radPanel.AutoSize = true;

            return radPanel;
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
