using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.Documents;
using DaldaLor.Code.Entities;

namespace DaldaLor
{
    /// <summary>
    /// Runs the export of a template (Exports ▸ Export) over a date range. The range starts from
    /// the template: its last export when it runs since the last export, otherwise its default
    /// start and end, which the chosen range then replaces.
    /// </summary>
    public partial class FrmExportDialog : ShapedForm
    {
        private readonly string templateId;
        private ExportTemplate template;

        public FrmExportDialog(string templateId)
        {
            this.templateId = templateId;
            InitializeComponent();
            ThemeResolutionService.ApplyThemeToControlTree(this, Program.ThemeName);
        }

        private void FrmExportDialog_Load(object sender, EventArgs e)
        {
            template = string.IsNullOrEmpty(templateId) ? null : UVDBMgr.GetExportTemplateById(templateId);
            if (template == null)
            {
                lblTemplate.Text = "Select an export template first.";
                btnExport.Enabled = false;
                return;
            }

            lblTemplate.Text = $"{template.Name} ({template.ExportFormat}) to {template.SaveToLocation}";
            chkSinceLastExport.Text = template.LastExportedOn == DateTime.MinValue
                ? "Since the last export (never exported: all records)"
                : $"Since the last export ({template.LastExportedOn:g})";
            dtpStart.Value = (template.DefaultStart ?? DateTime.Today).Date;
            // An export since the last one runs up to today.
            dtpEnd.Value = template.RunSinceLastExport ? DateTime.Today : (template.DefaultEnd ?? DateTime.Today).Date;
            chkSinceLastExport.Checked = template.RunSinceLastExport;
            dtpStart.Enabled = !template.RunSinceLastExport;
            chkSinceLastExport.CheckedChanged += ChkSinceLastExport_CheckedChanged;
        }

        private void ChkSinceLastExport_CheckedChanged(object sender, EventArgs e)
        {
            dtpStart.Enabled = !chkSinceLastExport.Checked;
            if (chkSinceLastExport.Checked)
            {
                dtpEnd.Value = DateTime.Today;
            }
        }

        /// <summary>
        /// The first moment exported: the last export itself (DateTime.MinValue, all records, when
        /// there was none) or the start of the chosen day.
        /// </summary>
        internal static DateTime RangeStart(ExportTemplate t, bool sinceLastExport, DateTime chosenStart)
        {
            return sinceLastExport ? t.LastExportedOn : chosenStart.Date;
        }

        /// <summary>
        /// Keeps the chosen range as the template's defaults, then exports the records of the
        /// range (the end day included) into the template's folder.
        /// </summary>
        internal TransactionExportResult Export()
        {
            bool sinceLast = chkSinceLastExport.Checked;
            DateTime start = RangeStart(template, sinceLast, dtpStart.Value);
            DateTime end = dtpEnd.Value.Date;
            if (end < start.Date)
            {
                throw new ApplicationException("The end date is before the start date.");
            }

            template.RunSinceLastExport = sinceLast;
            template.DefaultStart = dtpStart.Value.Date;
            template.DefaultEnd = end;
            UVDBMgr.UpsertExportTemplate(template);

            var result = TransactionExport.ExportTransactionData(templateId, start, end);
            template = UVDBMgr.GetExportTemplateById(templateId);
            return result;
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                var result = Export();
                lblResult.Text = $"{result.ExportedRecordCount} record(s) exported to {result.ExportedFile.FullName}";
            }
            catch (ApplicationException validation)
            {
                MessageBox.Show(validation.Message, "Export", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                lblResult.Text = "The export failed: " + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
