/*
 * Builds the chip results view from the engine's current document. SetResults first disposes the
 * previous panels, then adds a security object panel, one panel per chip alert and a data groups
 * panel to the scrollable container, all built with ResultsPanelFactory. The only state is the
 * container's child controls, which each rebuild replaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using DaldaLor.Code;
using DaldaLor.Code.DocEngines;

namespace DaldaLor.Panels
{
    /// <summary>
    /// Results ▸ Chip: the data groups read from the document's chip, the chip's checks and the
    /// Document Security Object, one panel each.
    /// </summary>
    public partial class ResultsChipData : UserControl
    {
        protected static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>Bytes of the security object shown as hex; the rest is counted only.</summary>
        private const int SecurityObjectPreview = 48;

        public ResultsChipData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the panels from the engine's current document. The panel is kept from one
        /// document to the next, so the old panels are removed first.
        /// </summary>
        public void SetResults()
        {
            DisposePanels();
            // The old panels are already gone, so without a document the view is left empty.
            if (!Program.ENGINE.HasDocument())
            {
                return;
            }

            using (this.BeginSuspendlock())
            {
                // Dock Top stacks the panel added last on top, so they are added bottom first.
                byte[] securityObject = Program.ENGINE.GetFieldValueBytes("Document Security Object");
                // A missing or empty security object adds no panel.
                if (securityObject != null && securityObject.Length > 0)
                {
                    pnlContentContainer.Controls.Add(CreateSecurityObjectPanel(securityObject));
                }

                // The alerts are reversed so that, added bottom first, they appear in the order
                // the engine returns them.
                foreach (ZenvilixAlert alert in Program.ENGINE.GetDocumentChipAletrs().AsEnumerable().Reverse())
                {
                    pnlContentContainer.Controls.Add(CreateChipAlertPanel(alert));
                }

                pnlContentContainer.Controls.Add(CreateDataGroupsPanel(Program.ENGINE.GetDocumentEFFields().ToList()));
            }
        }

        private RadPanel CreateDataGroupsPanel(List<string> groups)
        {
            // Math.Max keeps one row for the "none read" message when the list is empty; the
            // header still shows "0 read".
            RadPanel radPanel = ResultsPanelFactory.CreateBaseContentPanel("Chip data", Math.Max(groups.Count, 1), $"{groups.Count} read");
            if (groups.Count == 0)
            {
                ResultsPanelFactory.AddContentValue(radPanel, "", "No data groups were read from the chip.", 1);
            }

            for (int i = 0; i < groups.Count; i++)
            {
                // Rows are numbered from 1 in the order the engine lists the groups.
                ResultsPanelFactory.AddContentValue(radPanel, "Data group", groups[i].Trim(), i + 1);
            }

            // Turning AutoSize off and on again makes the panel resize to the rows just added; the
            // other two panel builders do the same.
            radPanel.AutoSize = false;
            radPanel.AutoSize = true;
            return radPanel;
        }

        private RadPanel CreateChipAlertPanel(ZenvilixAlert alert)
        {
            // The header shows the alert's result name, coloured by MapStatusColor.
            RadPanel radPanel = ResultsPanelFactory.CreateBaseContentPanel(alert.DisplayName, 3, alert.Result.ToString(),
                ResultsPanelFactory.MapStatusColor(alert.Result));
            ResultsPanelFactory.AddContentValue(radPanel, "Chip test", alert.Description, 2);
            ResultsPanelFactory.AddContentValue(radPanel, "Chip details", alert.Information, 3);
            ResultsPanelFactory.AddContentValue(radPanel, "Possible actions", alert.Actions, 4);

            radPanel.AutoSize = false;
            radPanel.AutoSize = true;
            return radPanel;
        }

        private RadPanel CreateSecurityObjectPanel(byte[] securityObject)
        {
            RadPanel radPanel = ResultsPanelFactory.CreateBaseContentPanel("Document Security Object", 2);
            ResultsPanelFactory.AddContentValue(radPanel, "Size", $"{securityObject.Length} bytes", 1);
            // For a 100-byte object, the first 48 bytes appear as space-separated hex pairs
            // followed by " ..."; an object of 48 bytes or fewer is shown whole, without the
            // ellipsis.
            string hex = BitConverter.ToString(securityObject, 0, Math.Min(securityObject.Length, SecurityObjectPreview)).Replace("-", " ");
            ResultsPanelFactory.AddContentValue(radPanel, "Data", securityObject.Length > SecurityObjectPreview ? hex + " ..." : hex, 2);

            radPanel.AutoSize = false;
            radPanel.AutoSize = true;
            return radPanel;
        }

        private void DisposePanels()
        {
            // The list is copied first because removing controls from the collection it is
            // enumerating would break the loop.
            foreach (Control c in pnlContentContainer.Controls.Cast<Control>().ToList())
            {
                pnlContentContainer.Controls.Remove(c);
                c.Dispose();
            }
        }
    }
}
