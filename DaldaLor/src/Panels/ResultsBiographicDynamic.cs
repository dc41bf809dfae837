/*
 * Builds the biographic result view with one panel per distinct field display name from the loaded
 * document. Each panel shows that name's value from every data source and, under the Fensanix
 * engine, the matching region bitmap. SetResults fills the RESULT_FIELDS and RESULT_REGIONS lists
 * that CreateBiographicPanel reads, so the panels can only be built after them. Panels for names
 * absent from UVGlobals.PanelOrder come first, then the listed ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using DaldaLor.Code;
using DaldaLor.Code.DocEngines;
using Telerik.WinControls;

namespace DaldaLor.Panels
{
	public partial class ResultsBiographicDynamic : UserControl
	{
		/// <summary>
		/// Set once SetResults finishes, so repeated calls do not add the panels again.
		/// </summary>
		private bool hasResults;

		private List<ZenvilixResultField> RESULT_FIELDS;
        private List<ZenvilixDocRegion> RESULT_REGIONS;

        private IContainer components;
        private RadScrollablePanelContainer PanelContainer;
        private RadScrollablePanel pnlContentContainer;
        private RoundRectShape roundRectShape1;

        // Telerik说明：页面 《结果-生物信息》
        public ResultsBiographicDynamic()
		{
			InitializeComponent();
			hasResults = false;
		}

		private void ResultsBiographicDynamic_Load(object sender, EventArgs e)
		{
		}

        public void SetResults()
        {
            if (hasResults)
            {
                return;
            }
            //If there is no Document Object, return.
            if (!Program.ENGINE.HasDocument())
            {
                return;
            }

            RESULT_FIELDS = Program.ENGINE.GetDocumentFields();
            // Regions are fetched only for the Fensanix engine. Otherwise RESULT_REGIONS stays null
            // and is read only under the same check.
            if (Program.ENGINE.EngineType == enumEngines.FensanixEngine)
            {
                RESULT_REGIONS = Program.ENGINE.GetDocumentRegions();
            }

            // Distinct keeps the first-seen order of names, and that order decides the order of
            // the panels not listed in PanelOrder.
            var panelNames = RESULT_FIELDS.Select(f => f.DisplayName).Distinct().ToList();
            foreach (var pn in panelNames.Where(pn => !UVGlobals.PanelOrder.ContainsKey(pn)))
            {
                pnlContentContainer.Controls.Add(CreateBiographicPanel(pn));
            }
            // Example: names A, B and D with PanelOrder {B:1, D:2} add A first, then D, then B;
            // keys of PanelOrder that no field uses are skipped.
            foreach (var pn in UVGlobals.PanelOrder.Where(pn => panelNames.Contains(pn.Key)).OrderByDescending(o => o.Value))
            {
                string key = pn.Key;
                pnlContentContainer.Controls.Add(CreateBiographicPanel(key));
                panelNames.Remove(key);
            }

            this.hasResults = true;
        }

        private RadPanel CreateBiographicPanel(string fName)
        {
            // The distinct data sources for this name, in first-seen order; their count goes to
            // the base panel factory.
            var sources = RESULT_FIELDS.Where(f => f.DisplayName == fName).Select(f => f.DataSource).Distinct();

            RadPanel radPanel = ResultsPanelFactory.CreateBaseContentPanel(fName, sources.Count(), "");
            TableLayoutPanel layoutPanel = (TableLayoutPanel)radPanel.Controls.Find("__UVTable", false).First();

            // The engine's value for the name is shown as a primary value only when it is not null
            // or empty.
            var primaryDisplayName = Program.ENGINE.GetFieldValue(fName);
            if (!string.IsNullOrEmpty(primaryDisplayName))
            {
                ResultsPanelFactory.AddPrimaryValue(primaryDisplayName, layoutPanel);
            }

            List<Control> controls = new List<Control>();
            // Each source takes the next row starting at 1, so the region image lands after the
            // last source; three sources fill rows 1 to 3 and put the image in row 4.
            int row = 1;
            foreach (var src in sources)
            {
                try
                {
                    Control control = ResultsPanelFactory.AddContentValue(radPanel, src.ToString(),
                        RESULT_FIELDS.FirstOrDefault(f => f.DataSource == src && f.DisplayName == fName)?.Value?.ToString(), row++);
                    if (control != null)
                    {
                        controls.Add(control);
                    }
                }
                catch (Exception)
                {
                }
            }

            if (Program.ENGINE.EngineType == enumEngines.FensanixEngine)
            {
                // The region is matched by a Name equal to the display name, and a name with no
                // region simply gets no image.
                ZenvilixDocRegion region = RESULT_REGIONS.FirstOrDefault(r => r.Name == fName);
                if (null != region)
                {
                    controls.Add(ResultsPanelFactory.AddContentImage(new BasicImage(region.Bitmap, "White", fName), row, layoutPanel));
                }
            }

            radPanel.AutoSize = false;
            radPanel.AutoSize = true;

            return radPanel;
        }

        /// <summary>
        /// Disposes the components container only when disposing explicitly, then defers to the
        /// base class.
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
