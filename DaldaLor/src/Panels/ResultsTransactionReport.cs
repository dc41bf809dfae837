using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model;
using DaldaLor.Code.Documents;

namespace DaldaLor.Panels
{
    /// <summary>
    /// Results ▸ Report: the transaction report of the current document, built as the saved and
    /// printed reports are (TransactionReport.GeneratePDF), shown in a PDF viewer, with a print
    /// preview (QuatavoPrintViewDialog) to print it.
    /// </summary>
    public partial class ResultsTransactionReport : UserControl
    {
        protected static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>The exported PDF the viewer shows; kept until ClearMemory.</summary>
        private MemoryStream reportStream;
        private string reportFileName;

        public ResultsTransactionReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the report of the engine's current document and shows it. Without a document
        /// the viewer stays empty and printing is off.
        /// </summary>
        public void SetResults()
        {
            if (radPdfViewer1.IsDisposed)
            {
                return;
            }

            try
            {
                using (TransactionReport transactionReport = new TransactionReport())
                {
                    RadFixedDocument src = transactionReport.GeneratePDF();
                    if (src == null)
                    {
                        btnPrint.Enabled = false;
                        return;
                    }

                    reportStream?.Dispose();
                    reportStream = new MemoryStream();
                    new PdfFormatProvider().Export(src, reportStream);
                    radPdfViewer1.LoadDocument(reportStream);
                    try
                    {
                        reportFileName = transactionReport.CalculatedReportFileName;
                    }
                    catch (Exception)
                    {
                        // Same fallback name as the print of the general results.
                        reportFileName = string.Format("TransactionReport_{0:yyyy-MM-dd}.pdf", DateTime.Now);
                    }
                    btnPrint.Enabled = true;
                    lblMessage.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Transaction report could not be shown");
                btnPrint.Enabled = false;
                lblMessage.Text = "The transaction report could not be built: " + ex.Message;
            }
        }

        /// <summary>
        /// Releases the viewer and the report it shows; the panel is disposed after this.
        /// </summary>
        public void ClearMemory()
        {
            Controls.Remove(radPdfViewer1);
            radPdfViewer1.Dispose();
            reportStream?.Dispose();
            reportStream = null;
        }

        private void BtnPrint_Click(object sender, EventArgs e)
        {
            RadPrintDocument radPrintDocument = new RadPrintDocument();
            radPrintDocument.DocumentName = reportFileName;
            radPrintDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            radPrintDocument.AssociatedObject = radPdfViewer1;
            using (QuatavoPrintViewDialog printPreview = new QuatavoPrintViewDialog(radPrintDocument))
            {
                printPreview.ShowDialog(this);
            }
        }
    }
}
