/*
 * Shows the outcome of one document scan in a user control: an authentication status with
 * attention messages, the holder's biographic fields and document images, and an optional DMV
 * verification section. SetResults is the entry point. It loads the overridden result from the
 * engine, starts background polling that decides whether the DMV button appears, fills the
 * attention and biographic panels, and disables menu items according to settings. The DMV button's
 * handler calls the presenter synchronously, fills a second grid from reflected boolean properties
 * and records the outcome in shared enterprise state. The menu handlers save or print a
 * transaction report, or save a sample file, through the presenter, and each saved file is
 * recorded with InsertDocument.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.Windows.Documents.Fixed;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.Documents;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.Entities;
using DaldaLor.Presenters;
using DaldaLor.Utils;

namespace DaldaLor.Panels
{
    /// <summary>
    /// Rows are appended to both grids and never cleared, so each instance is meant to be filled by
    /// one SetResults call and at most one DMV check.
    /// </summary>
    public class ResultsGeneral : UserControl
    {
        /// <summary>
        /// Null until SetResults assigns it. ShowAttentionPanel, SetResultIndicators and
        /// ShowBiographicsPanel all read it and assume it is set.
        /// </summary>
        private RuleOverrideResult RESULTS;

        /// <summary>
        /// Taken from the hosting form in SetResults. The menu and DMV handlers dereference it, so
        /// they only work after SetResults has run.
        /// </summary>
        private MainPresenter presenter;

        /// <summary>
        /// Stays false until the DMV check handler assigns it.
        /// </summary>
        private bool dmvResult;

        /// <summary>
        /// Designer container. It owns roundRectShape1, which was constructed with it, and Dispose
        /// releases it.
        /// </summary>
        private IContainer components;

        private RadPanel panelResultsAttention;

        private RadPanel panelResultsDMV;

        public RadGridView gridAttentionMessages;

        public RadGridView gridAttentionMessagesDMV;

        private PictureBox imgAttention;

        private RadPanel panelResultsBiographic;

        private RadLabel lblBirthDate;

        private RadLabel lblAge;

        private RadLabel radLabel6;

        public RadLabel lblFullName;

        private RadLabel radLabel3;

        private RadLabel lblDocumentType;

        private RadLabel lblDateExpired;

        private RadLabel lblExDateCaption;

        private RadLabel lblDateIssued;

        private RadLabel radLabel8;

        private RadLabel radLabel4;

        private PictureBox picPicture1;

        private PictureBox picPicture2;

        private PictureBox imgPassed;

        /// <summary>
        /// Shares one spot with imgFailedDMV. SetResultIndicatorsDMV makes exactly one of the two
        /// visible.
        /// </summary>
        private PictureBox imgPassedDMV;

        private PictureBox imgFailed;

        private PictureBox imgFailedDMV;

        private RadLabel lblStatus;
        private RadLabel lblStatusDMV;

        private RadLabel lblGender;

        private RadLabel radLabel1;

        private RadLabel radLabel2;

        private RadLabel lblDocNumber;

        private RadLabel lblWeight;

        private RadLabel lblHeight;

        private RadLabel lblEyes;

        private RadLabel lblHair;

        private RadLabel radLabel11;

        private RadLabel radLabel10;

        private RadLabel radLabel5;

        /// <summary>
        /// Radius 12 in the designer. ShowField passes it to the decoration helper for every value
        /// label it shows.
        /// </summary>
        private RoundRectShape roundRectShape1;

        private PictureBox imgUnknown;

        private RadLabel radLabel13;

        private FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Each pnl panel and panel1/panel2 holds one caption and one value label. ShowField hides
        /// the whole panel, so the flow layout closes the gap.
        /// </summary>
        private Panel pnlFullName;

        private Panel pnlBirthDate;

        private Panel pnlAge;

        private Panel pnlGender;

        private Panel pnlHeight;

        private Panel pnlWeight;

        private Panel panel1;

        private Panel pnlEyes;

        private Panel pnlExpireDate;

        private Panel pnlIssued;

        private Panel pnlDocumentNumber;

        private Panel panel2;

        private RadLabel lblFullAddress;

        private RadLabel radLabel9;

        private RadLabel radLabel15;

        private RadLabel radLabel14;

        private RadSplitButton radSplitButton1;

        /// <summary>
        /// Hidden by the designer. Its Click runs MnuDMVCall_Click, and only the polling in
        /// WaitForDocument can make it visible.
        /// </summary>
        private RadButton dMVCheckBtn;

        private RadMenuItem mnuSaveReport;

        private RadMenuItem mnuSaveSample;

        private RadLabel radLabel12;

        private RadLabel DMVLabel;

        private RadLabel DMVLoadingLabel;

        private RadMenuItem mnuPrintReport;

        private RadMenuItem mnuDMVCall;

        private RadLabel lblDocLocator;

        public ResultsGeneral()
        {
            // Only builds the controls. No scan data is shown until SetResults is called.
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the UI thread and blocks it for at least 250 ms, because ShowBiographicsPanel
        /// sleeps there.
        /// </summary>
        public void SetResults()
        {
            // RESULTS must be loaded before the attention and biographic panels are filled,
            // because both read it.
            RESULTS = Program.ENGINE.GetOverriddenResult();
            // Returns at once. Its polling task runs alongside the panel filling below and reaches
            // back to the UI thread through Invoke.
            WaitForDocument();
            // SetResults must run only after the control is hosted in a MainForm2. The cast fails
            // otherwise, and the menu handlers rely on presenter being set here.
            presenter = ((MainForm2)TopLevelControl).Presenter;
            ShowAttentionPanel();
            ShowBiographicsPanel();
            bool flag = false;
            // The AAMVA button stays hidden until a DMV check completes; MnuDMVCall_Click shows it
            // again.
            presenter.MainForm2Var.ChangeAAMVABtnVisibility(flag);
            // Menu items are only ever disabled here, never re-enabled, so a settings change
            // applies to a new instance.
            if (!SettingsManager.SETTINGS.EnableSampleCollection)
            {
                mnuSaveSample.Enabled = false;
            }

            if (!SettingsManager.SETTINGS.EnableReportCollection)
            {
                mnuSaveReport.Enabled = false;
                mnuPrintReport.Enabled = false;
            }

            // The warning fires only when the scan counter equals exactly 24 and the key date has
            // passed. The counter is then reset to 0 and incremented to 1 below, so an expired key
            // warns again on every 24th call after that.
            if (LicenseSettings.AcuantLicenseKeyExpirationDateGlobal < DateTime.Now && LicenseSettings.AcuantLicenseKeyScanCounter == 24)
            {
                MessageBox.Show("Your License has EXPIRED. Please contact Example Vendor at: 1 (800) 555-0100 to renew your license.", "Alert", MessageBoxButtons.OK);
                LicenseSettings.AcuantLicenseKeyScanCounter = 0;
            }

            LicenseSettings.AcuantLicenseKeyScanCounter++;
        }

        private void WaitForDocument()
        {
            // Background polling runs only for enterprise tenants with DMV checks enabled.
            // Otherwise the DMV button keeps its designer default.
            if (!TenantDetailsManager.IsEnterprise || !EnterpriseInfo.DMVCheckEnabled)
            {
                return;
            }

            // Polls up to 60 times at 350 ms, about 21 seconds, until both the document id and the
            // state id are set. It stops after the first time both are present, whether or not the
            // update succeeded. If they never arrive, the button keeps its designer default of
            // hidden.
            Task.Run(delegate
            {
                for (int i = 0; i < 60; i++)
                {
                    // Sleeping before the first check means the button can change no sooner than
                    // 350 ms after SetResults.
                    System.Threading.Thread.Sleep(350);
                    // Both ids are read from shared static state on the worker thread. The loop
                    // ends early only if something else sets both.
                    if (EnterpriseInfo.PalidinDocumentId != null && EnterpriseInfo.PalidinStateId != null)
                    {
                        try
                        {
                            // Visible must be set on the UI thread, so the change is marshalled
                            // with Invoke. If the control's handle is gone or not yet created,
                            // Invoke throws; the exception is logged and the loop still ends.
                            Invoke((MethodInvoker)delegate
                            {
                                // The button is hidden when the check returns true, which means
                                // the state code is not in the list. It is shown for listed codes.
                                if (CheckStateDMVAvailability(EnterpriseInfo.PalidinStateId))
                                {
                                    dMVCheckBtn.Visible = false;
                                }
                                else
                                {
                                    dMVCheckBtn.Visible = true;
                                }
                            });
                        }
                        catch (Exception ex)
                        {
                            NLog.LogManager.GetCurrentClassLogger().Warn("There was an error trying to update DMV availability:" + ex.Message);
                        }

                        break;
                    }
                }
            });
        }

        /// <summary>
        /// Returns false for the listed two-letter codes and true for every other string, including
        /// empty or unrecognised codes. Matching is exact and case-sensitive.
        /// </summary>
        private bool CheckStateDMVAvailability(string state)
        {
            // For example, "TX" returns false, so WaitForDocument shows the button. "tx" or an
            // empty string returns true and hides it.
            if (state == "WA" || state == "OR" || state == "ID" || state == "MT" || state == "WY" || state == "VA" || state == "ND" || state == "SD" || state == "WI" || state == "NC" || state == "MI" || state == "ME" || state == "VT" || state == "DC" || state == "MA" || state == "RI" || state == "CT" || state == "FL" || state == "NJ" || state == "DE" || state == "OH" || state == "MD" || state == "KY" || state == "TN" || state == "MS" || state == "IN" || state == "GA" || state == "MO" || state == "AR" || state == "IE" || state == "SD" || state == "NE" || state == "KS" || state == "TX" || state == "CO" || state == "NM" || state == "IL" || state == "HI" || state == "AZ")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the status icon and label first, then lists attention messages under them.
        /// </summary>
        private void ShowAttentionPanel()
        {
            SetResultIndicators();
            // One row is added per override attention, formatted as "Result - Description". A
            // single placeholder row stands in when there are none.
            if (RESULTS.OVERRIDE_ATTENTIONS.Any())
            {
                foreach (ResultOverrideDescriptor attention in RESULTS.OVERRIDE_ATTENTIONS)
                {
                    // For example, a descriptor whose Result prints as "Attention" and whose
                    // Description is "Photo mismatch" gives the row "Attention - Photo mismatch".
                    gridAttentionMessages.Rows.Add($"{attention.Result} - {attention.Description}");
                }
            }
            else
            {
                gridAttentionMessages.Rows.Add("No attention items found.");
            }
        }

        /// <summary>
        /// Called only from MnuDMVCall_Click, after dmvResult has been assigned from the presenter
        /// call.
        /// </summary>
        private void ShowAttentionPanelDMV()
        {
            SetResultIndicatorsDMV();
            // Read from shared state after the presenter's DMV call, so the rows reflect whatever
            // that call left there.
            List<DMVModel> dMVModels = EnterpriseInfo.DMVModels;
            // When no DMV models are present, the indicators are still set from dmvResult but the
            // grid gets no rows.
            if (dMVModels == null)
            {
                return;
            }

            foreach (DMVModel item in dMVModels)
            {
                // Each model may hold several profiles. Every profile is listed in turn, so
                // failures from different profiles end up in one grid.
                foreach (DMV_Profiles profile in item.Profiles)
                {
                    // GetProperties returns the public instance properties of the runtime type.
                    // Their order is not guaranteed, so row order can differ from declaration
                    // order.
                    PropertyInfo[] properties = profile.DriverLicenseVerificationResult.GetType().GetProperties();
                    // Counts the false values found for the current profile only.
                    int num = 0;
                    PropertyInfo[] array = properties;
                    foreach (PropertyInfo propertyInfo in array)
                    {
                        // The try wraps each property, so a getter that throws skips only that
                        // property and the remaining ones are still checked.
                        try
                        {
                            object value = propertyInfo.GetValue(profile.DriverLicenseVerificationResult, null);
                            // Only a value that boxes to bool false counts as a failure. Null,
                            // true and non-boolean properties are ignored, and a nullable bool
                            // holding false is included.
                            if (value != null && value.Equals(false))
                            {
                                // The property name is turned into a label. The first letter is
                                // uppercased, then a space goes before any capital that follows a
                                // lowercase letter or precedes one, and the result is trimmed.
                                // Example: "DOBMatch" becomes "DOB Match".
                                gridAttentionMessagesDMV.Rows.Add(new object[1] { "Failed - " + Regex.Replace(char.ToUpper(propertyInfo.Name[0]) + propertyInfo.Name.Substring(1), "((?<=[a-z])[A-Z]|[A-Z](?=[a-z]))", " $1").Trim() });
                                num++;
                            }
                        }
                        catch (Exception ex)
                        {
                            NLog.LogManager.GetCurrentClassLogger().Warn("There was an exception displaying information for the DMV panel - " + ex.Message);
                        }
                    }

                    // The counter is per profile, so each profile whose results contain no false
                    // value adds its own placeholder row.
                    if (num == 0)
                    {
                        gridAttentionMessagesDMV.Rows.Add("No attention items found.");
                    }
                }
            }
        }

        /// <summary>
        /// The four status icons sit at the same designer location, so each listed case leaves
        /// exactly one icon visible.
        /// </summary>
        private void SetResultIndicators()
        {
            // Unknown, Skipped and Caution all show the unknown icon and label. A value not listed
            // here leaves the indicators as they were.
            switch (RESULTS.OverrideResult)
            {
                case PalidinAuthResult.Unknown:
                case PalidinAuthResult.Skipped:
                case PalidinAuthResult.Caution:
                    imgAttention.Visible = false;
                    imgFailed.Visible = false;
                    imgPassed.Visible = false;
                    imgUnknown.Visible = true;
                    lblStatus.Text = "Result: Unknown Document";
                    break;
                case PalidinAuthResult.Passed:
                    imgAttention.Visible = false;
                    imgFailed.Visible = false;
                    imgPassed.Visible = true;
                    imgUnknown.Visible = false;
                    lblStatus.Text = "Result: Passed";
                    break;
                case PalidinAuthResult.Failed:
                    imgAttention.Visible = false;
                    imgFailed.Visible = true;
                    imgPassed.Visible = false;
                    imgUnknown.Visible = false;
                    lblStatus.Text = "Result: Failed";
                    break;
                case PalidinAuthResult.Attention:
                    lblStatus.Text = "Result: Attention";
                    imgAttention.Visible = true;
                    imgFailed.Visible = false;
                    imgPassed.Visible = false;
                    imgUnknown.Visible = false;
                    break;
            }
        }

        private void SetResultIndicatorsDMV()
        {
            // Besides the icons, this records the DMV outcome in EnterpriseInfo.AAMVAScanResult.
            // Any false dmvResult, including the default before a call, is recorded as Failed.
            if (dmvResult)
            {
                imgFailedDMV.Visible = false;
                imgPassedDMV.Visible = true;
                lblStatusDMV.Text = "DMV Result: Passed";
                EnterpriseInfo.AAMVAScanResult = PalidinAuthResult.Passed;
            }
            else
            {
                imgFailedDMV.Visible = true;
                imgPassedDMV.Visible = false;
                lblStatusDMV.Text = "DMV Result: Failed";
                EnterpriseInfo.AAMVAScanResult = PalidinAuthResult.Failed;
            }
        }

        private void ShowBiographicsPanel()
        {
            // The document type label is filled regardless of the display-field flags, unlike the
            // fields set through ShowField.
            lblDocumentType.Text = Program.ENGINE.GetFullDocumentTypeString();
            // For example, a locator value of 123 gives "Document Locator# 123".
            lblDocLocator.Text = "Document Locator# " + RESULTS.DocumentLocator;
            // This blocks the UI thread: 250 ms, then up to 51 polls of 50 ms, about 2.8 seconds
            // in all, waiting for ImagesInUse to clear. After that it proceeds even if the images
            // are still in use.
            Thread.Sleep(250);
            if (SettingsManager.ImagesInUse)
            {
                for (short num = 0; num <= 50; num++)
                {
                    if (!SettingsManager.ImagesInUse)
                    {
                        break;
                    }

                    Thread.Sleep(50);
                }
            }

            // Fetched after the wait, so the images are read once ImagesInUse has cleared or the
            // wait has run out.
            List<BasicImage> allDocumentImages = Program.ENGINE.GetAllDocumentImages(true);
            ShowField(lblFullName, EnumUVFields.Fullname, Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.FullName));
            DateTime? fieldValueDate = Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.DateOfBirth);
            if (fieldValueDate.HasValue)
            {
                ShowField(lblBirthDate, EnumUVFields.DateOfBirth, fieldValueDate.Value.ToShortDateString());
                // Builds text such as "34 years" from the parsed birth date. It shares the
                // DateOfBirth flag, so age and birth date show or hide together.
                ShowField(lblAge, EnumUVFields.DateOfBirth, $"{SystemExtensions.Age(fieldValueDate.Value)} years");
            }
            else
            {
                // With no parsed birth date, both labels get empty text but stay visible if the
                // DateOfBirth flag is set.
                ShowField(lblBirthDate, EnumUVFields.DateOfBirth, string.Empty);
                ShowField(lblAge, EnumUVFields.DateOfBirth, string.Empty);
            }

            DateTime? fieldValueDate2 = Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.ExpirationDate);
            if (fieldValueDate2.HasValue)
            {
                // "d" is the short date pattern, so this gives the same format as
                // ToShortDateString on the birth date.
                ShowField(lblDateExpired, EnumUVFields.ExpirationDate, fieldValueDate2.Value.ToString("d"));
            }
            else
            {
                ShowField(lblDateExpired, EnumUVFields.ExpirationDate, string.Empty);
            }

            // The expiry date is compared with the current date and time. An expiry parsed at
            // midnight therefore counts as expired from the start of that day.
            if (fieldValueDate2.HasValue && fieldValueDate2.Value <= DateTime.Now)
            {
                // Red is set only in this branch. The else branch changes the caption text but not
                // the colour.
                lblDateExpired.ForeColor = Color.Red;
                lblExDateCaption.ForeColor = Color.Red;
                lblExDateCaption.Text = "Expired:";
            }
            else
            {
                lblExDateCaption.Text = "Expires:";
            }

            // The issue date's visibility follows the ExpirationDate display flag, not a flag of
            // its own. A missing issue date passes null as the text.
            ShowField(lblDateIssued, EnumUVFields.ExpirationDate, Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.IssueDate)?.ToShortDateString());
            ShowField(lblGender, EnumUVFields.Sex, Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.Sex));
            ShowField(lblDocNumber, EnumUVFields.DocumentNumber, Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.DocumentNumber));
            // Hair and eyes share the HairAndEye flag, so they are shown or hidden together.
            ShowField(lblHair, EnumUVFields.HairAndEye, Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.HairColor));
            ShowField(lblEyes, EnumUVFields.HairAndEye, Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.EyeColor));
            // Height and weight share the HeightAndWeight flag in the same way.
            ShowField(lblHeight, EnumUVFields.HeightAndWeight, Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.Height));
            ShowField(lblWeight, EnumUVFields.HeightAndWeight, Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.Weight));
            // The address is passed as six parts, with the second street line always empty.
            ShowField(lblFullAddress, EnumUVFields.Address, QUATAVOUtility.FormatAddressWithNewLines(Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressLine1), string.Empty, Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressCity), Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressState), Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressPostalCode), Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressCountry)));

            // With no images, both picture boxes are left untouched.
            if (allDocumentImages.Count <= 0)
            {
                return;
            }

            // Both picture boxes are given the same Name, "image", here and on the portrait box
            // below.
            picPicture1.Name = "image";
            // Matches are exact and case-sensitive. The front image is the first white-light front
            // side, and the portrait is the first image named "Photo".
            BasicImage basicImage = allDocumentImages.FirstOrDefault((BasicImage i) => i.Lighting == "White" && i.Side == "Front");
            // If no image matches, the box keeps its designer state: visible and empty.
            if (basicImage != null)
            {
                if (SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.IDFrontImage))
                {
                    picPicture1.Visible = true;
                    picPicture1.Image = basicImage.Bmp;
                    picPicture1.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    picPicture1.Visible = false;
                }
            }

            picPicture2.Name = "image";
            // Taken from the same list, so one image can't fill both boxes unless it also matches
            // the front-side filter.
            BasicImage basicImage2 = allDocumentImages.FirstOrDefault((BasicImage f) => f.Name == "Photo");
            if (basicImage2 != null)
            {
                if (SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(EnumUVFields.PortraitImage))
                {
                    picPicture2.Visible = true;
                    picPicture2.Image = basicImage2.Bmp;
                    picPicture2.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    picPicture2.Visible = false;
                }
            }
        }

        /// <summary>
        /// Shows or hides a field by toggling the label's parent panel. Each label must sit alone
        /// in its own panel, so that hiding the panel closes the gap in the flow layout without
        /// hiding other fields.
        /// </summary>
        private void ShowField(RadLabel l, EnumUVFields f, string val)
        {
            // Showing makes the parent panel visible but leaves the label's own Visible as it is.
            // A label hidden by an earlier call stays hidden.
            if (SettingsManager.SETTINGS.SelectedDisplayFields.HasFlag(f))
            {
                l.Parent.Visible = true;
                l.Text = val;
                // The rounded decoration is applied each time the field is shown, using the shared
                // roundRectShape1.
                QUATAVOUtility.Deco_TransRounded(l, roundRectShape1);
            }
            else
            {
                l.Parent.Visible = false;
                // The label is hidden as well as its panel.
                l.Visible = false;
            }
        }

        private void MnuSaveReport_Click(object sender, EventArgs e)
        {
            // The using block disposes the report object once the handler finishes, whether or not
            // the dialog is confirmed.
            using (TransactionReport transactionReport = new TransactionReport())
            {
                string calculatedReportFileName = transactionReport.CalculatedReportFileName;
                SaveFileDialog saveFileDialog = PrepareSaveDialog(SaveToType.TransactionReport);
                // Only the Name part of the prepared path becomes the file name. The folder comes
                // from the InitialDirectory that PrepareSaveDialog set.
                saveFileDialog.FileName = FileName.PrepareDirectoryAndFilename(SettingsManager.SETTINGS.ReportSaveToPath, calculatedReportFileName, fallbackToPersonalFolderOnInvalid: false).Name;
                saveFileDialog.Filter = "PDF files (*.pdf)|*.pdf|All files (*.*)|*.*";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The presenter writes the file itself and returns the text shown in the
                    // message box below.
                    string text = presenter.SaveXactReport(saveFileDialog.FileName, "");
                    SavedDocuments document = new SavedDocuments
                    {
                        Path = saveFileDialog.FileName,
                        CreationDate = DateTime.Now,
                        DocType = "TransactionReport"
                    };
                    // The saved-document record is inserted once the dialog is confirmed, whatever
                    // message SaveXactReport returns.
                    new PurgeDataAcces().InsertDocument(document, null);
                    MessageBox.Show(text, "Transaction Report", MessageBoxButtons.OK);
                }
            }
        }

        private void MnuPrintReport_Click(object sender, EventArgs e)
        {
            // The PDF is exported into this stream and the viewer loads from it, so the stream has
            // to stay open until Print returns.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The report is disposed before the stream, because its using block sits inside
                // the stream's.
                using (TransactionReport transactionReport = new TransactionReport())
                {
                    RadPrintDocument radPrintDocument = new RadPrintDocument();
                    RadPdfViewer radPdfViewer = new RadPdfViewer();
                    // The report is generated freshly on each print, so it reflects state at the
                    // time of the click.
                    RadFixedDocument src = transactionReport.GeneratePDF();
                    // A null document prints nothing and shows no message.
                    if (src != null)
                    {
                        new PdfFormatProvider().Export(src, memoryStream);
                        radPdfViewer.LoadDocument(memoryStream);
                        try
                        {
                            radPrintDocument.DocumentName = transactionReport.CalculatedReportFileName;
                        }
                        catch (Exception)
                        {
                            // Fallback when the calculated name throws. The name is
                            // "TransactionReport_" plus today's date as yyyy-MM-dd and ".pdf".
                            radPrintDocument.DocumentName = string.Format("TransactionReport_{0:yyyy-MM-dd}.pdf", DateTime.Now);
                        }

                        // Zero margins let the PDF page layout decide the printed edges.
                        radPrintDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                        // Links the print document to the viewer that holds the loaded PDF.
                        radPrintDocument.AssociatedObject = radPdfViewer;
                        radPdfViewer.Print(true, radPrintDocument);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the DMV button. The whole check, from the presenter call to the report reprint,
        /// runs synchronously on the UI thread.
        /// </summary>
        private void MnuDMVCall_Click(object sender, EventArgs e)
        {
            DMVLabel.Visible = false;
            DMVLoadingLabel.Visible = true;
            // The DMV panel is hidden by the designer and becomes visible only here.
            panelResultsDMV.Visible = true;
            lblStatusDMV.Visible = true;
            // dmvResult must be assigned before ShowAttentionPanelDMV, because the indicators read
            // it. The call runs synchronously on the UI thread.
            dmvResult = presenter.DMVApiCall(EnterpriseInfo.PalidinDocumentId);
            ShowAttentionPanelDMV();
            // The caption is shown again only after the grid has been filled.
            DMVLabel.Visible = true;
            bool flag = true;
            presenter.MainForm2Var.ChangeAAMVABtnVisibility(flag);
            // Disabling the button allows one DMV check per results panel.
            dMVCheckBtn.Enabled = false;
            new TransactionReport();
            // Runs after ShowAttentionPanelDMV has set AAMVAScanResult, so the reprint sees the
            // recorded DMV outcome.
            presenter.MainForm2Var.RePrintPDF();
            // The loading label is hidden only at the end. An exception in the calls above leaves
            // it showing.
            DMVLoadingLabel.Visible = false;
        }

        private void MnuSaveSample_Click(object sender, EventArgs e)
        {
            string text = "";
            // PrepareSaveDialog may write a default sample folder into settings and save them
            // before the dialog opens.
            SaveFileDialog saveFileDialog = PrepareSaveDialog(SaveToType.SampleFile);
            // The engine name match is case-sensitive. "sentinel" saves a .sample file, and any
            // other engine saves a .vpk file.
            if (Program.ENGINE.GetEngineName() == "sentinel")
            {
                // Both branches name the file from ReportNamingElements. They differ only in the
                // extension and the dialog filter.
                text = DocumentSettingsBehaviors.ApplyNamingConvention(SettingsManager.SETTINGS.ReportNamingElements, ".sample");
                saveFileDialog.FileName = FileName.PrepareDirectoryAndFilename(SettingsManager.SETTINGS.SampleSaveToPath, text, fallbackToPersonalFolderOnInvalid: false).Name;
                saveFileDialog.Filter = "Emulator SAMPLE files (*.sample)|*.sample";
            }
            else
            {
                text = DocumentSettingsBehaviors.ApplyNamingConvention(SettingsManager.SETTINGS.ReportNamingElements, ".vpk");
                saveFileDialog.FileName = FileName.PrepareDirectoryAndFilename(SettingsManager.SETTINGS.SampleSaveToPath, text, fallbackToPersonalFolderOnInvalid: false).Name;
                saveFileDialog.Filter = "Emulator SAMPLE files (*.vpk)|*.vpk";
            }

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Unlike the report handler, this shows the presenter's message before the
                // saved-document record is inserted.
                MessageBox.Show(presenter.SaveSample(saveFileDialog.FileName), "Transaction Sample", MessageBoxButtons.OK);
                SavedDocuments document = new SavedDocuments
                {
                    Path = saveFileDialog.FileName,
                    CreationDate = DateTime.Now,
                    DocType = "Sample"
                };
                new PurgeDataAcces().InsertDocument(document, null);
            }
        }

        /// <summary>
        /// When the configured folder is empty, the default folder is the Personal folder plus the
        /// SystemFolders entry. It is also written back to settings and saved, so this dialog setup
        /// persists a setting as a side effect.
        /// </summary>
        private SaveFileDialog PrepareSaveDialog(SaveToType rtype)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // This Personal-folder value is replaced in every branch below.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Any type other than SampleFile is treated as a report and uses ReportSaveToPath.
            if (rtype == SaveToType.SampleFile)
            {
                if (string.IsNullOrEmpty(SettingsManager.SETTINGS.SampleSaveToPath))
                {
                    // The paths are joined by plain concatenation, so the SystemFolders entry must
                    // begin with a path separator to form a subfolder.
                    path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + UVGlobals.SystemFolders[rtype];
                    SettingsManager.SETTINGS.SampleSaveToPath = path;
                    UVSettingMgr.Save(SettingsManager.SETTINGS, true);
                }
                else
                {
                    path = SettingsManager.SETTINGS.SampleSaveToPath;
                }
            }
            else if (string.IsNullOrEmpty(SettingsManager.SETTINGS.ReportSaveToPath))
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + UVGlobals.SystemFolders[rtype];
                SettingsManager.SETTINGS.ReportSaveToPath = path;
                UVSettingMgr.Save(SettingsManager.SETTINGS, true);
            }
            else
            {
                path = SettingsManager.SETTINGS.ReportSaveToPath;
            }

            // Only the initial folder is set here. Callers set FileName and Filter.
            saveFileDialog.InitialDirectory = path;
            return saveFileDialog;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Releases container-owned components such as roundRectShape1. Child controls are
                // disposed by the base class through the Controls collection.
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The biographic panel hosts the attention panel, the hidden DMV
        /// panel, the flow panel of field panels and both picture boxes. The status labels, loading
        /// label, split button and DMV button sit directly on the control. The DMV button's Click
        /// is wired to MnuDMVCall_Click here, and both grids share one table view definition.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaldaLor.Panels.ResultsGeneral));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.panelResultsBiographic = new Telerik.WinControls.UI.RadPanel();
            this.lblDocLocator = new Telerik.WinControls.UI.RadLabel();
            this.lblDocumentType = new Telerik.WinControls.UI.RadLabel();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFullName = new System.Windows.Forms.Panel();
            this.lblFullName = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblFullAddress = new Telerik.WinControls.UI.RadLabel();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.pnlBirthDate = new System.Windows.Forms.Panel();
            this.lblBirthDate = new Telerik.WinControls.UI.RadLabel();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.pnlAge = new System.Windows.Forms.Panel();
            this.lblAge = new Telerik.WinControls.UI.RadLabel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.pnlGender = new System.Windows.Forms.Panel();
            this.lblGender = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.pnlHeight = new System.Windows.Forms.Panel();
            this.lblHeight = new Telerik.WinControls.UI.RadLabel();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.pnlWeight = new System.Windows.Forms.Panel();
            this.lblWeight = new Telerik.WinControls.UI.RadLabel();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblHair = new Telerik.WinControls.UI.RadLabel();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.pnlEyes = new System.Windows.Forms.Panel();
            this.lblEyes = new Telerik.WinControls.UI.RadLabel();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.pnlExpireDate = new System.Windows.Forms.Panel();
            this.lblDateExpired = new Telerik.WinControls.UI.RadLabel();
            this.lblExDateCaption = new Telerik.WinControls.UI.RadLabel();
            this.pnlIssued = new System.Windows.Forms.Panel();
            this.lblDateIssued = new Telerik.WinControls.UI.RadLabel();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.pnlDocumentNumber = new System.Windows.Forms.Panel();
            this.lblDocNumber = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.panelResultsAttention = new Telerik.WinControls.UI.RadPanel();
            this.panelResultsDMV = new Telerik.WinControls.UI.RadPanel();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.DMVLabel = new Telerik.WinControls.UI.RadLabel();
            this.DMVLoadingLabel = new Telerik.WinControls.UI.RadLabel();
            this.imgUnknown = new System.Windows.Forms.PictureBox();
            this.gridAttentionMessages = new Telerik.WinControls.UI.RadGridView();
            this.gridAttentionMessagesDMV = new Telerik.WinControls.UI.RadGridView();
            this.imgFailed = new System.Windows.Forms.PictureBox();
            this.imgFailedDMV = new System.Windows.Forms.PictureBox();
            this.imgAttention = new System.Windows.Forms.PictureBox();
            this.imgPassed = new System.Windows.Forms.PictureBox();
            this.imgPassedDMV = new System.Windows.Forms.PictureBox();
            this.picPicture1 = new System.Windows.Forms.PictureBox();
            this.picPicture2 = new System.Windows.Forms.PictureBox();
            this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
            this.lblStatus = new Telerik.WinControls.UI.RadLabel();
            this.lblStatusDMV = new Telerik.WinControls.UI.RadLabel();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.radSplitButton1 = new Telerik.WinControls.UI.RadSplitButton();
            this.dMVCheckBtn = new Telerik.WinControls.UI.RadButton();
            this.mnuSaveReport = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuSaveSample = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuPrintReport = new Telerik.WinControls.UI.RadMenuItem();
            this.mnuDMVCall = new Telerik.WinControls.UI.RadMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelResultsBiographic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocLocator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlFullName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblFullAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).BeginInit();
            this.pnlBirthDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblBirthDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).BeginInit();
            this.pnlAge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            this.pnlGender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblGender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.pnlHeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).BeginInit();
            this.pnlWeight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblHair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).BeginInit();
            this.pnlEyes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblEyes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).BeginInit();
            this.pnlExpireDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateExpired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExDateCaption)).BeginInit();
            this.pnlIssued.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateIssued)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).BeginInit();
            this.pnlDocumentNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelResultsAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelResultsDMV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DMVLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DMVLoadingLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgUnknown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttentionMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttentionMessagesDMV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttentionMessages.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttentionMessagesDMV.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFailedDMV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAttention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPassed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPassedDMV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusDMV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dMVCheckBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // panelResultsBiographic
            // 
            this.panelResultsBiographic.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelResultsBiographic.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelResultsBiographic.Controls.Add(this.lblDocLocator);
            this.panelResultsBiographic.Controls.Add(this.lblDocumentType);
            this.panelResultsBiographic.Controls.Add(this.radLabel13);
            this.panelResultsBiographic.Controls.Add(this.flowLayoutPanel1);
            this.panelResultsBiographic.Controls.Add(this.panelResultsAttention);
            this.panelResultsBiographic.Controls.Add(this.panelResultsDMV);
            this.panelResultsBiographic.Controls.Add(this.picPicture1);
            this.panelResultsBiographic.Controls.Add(this.picPicture2);
            this.panelResultsBiographic.Location = new System.Drawing.Point(0, 51);
            this.panelResultsBiographic.Name = "panelResultsBiographic";
            // 
            // 
            // 
            this.panelResultsBiographic.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 200, 100);
            this.panelResultsBiographic.Size = new System.Drawing.Size(841, 576);
            this.panelResultsBiographic.TabIndex = 4;
            // 
            // lblDocLocator
            // 
            this.lblDocLocator.AutoSize = false;
            this.lblDocLocator.BackColor = System.Drawing.Color.Transparent;
            this.lblDocLocator.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.lblDocLocator.Location = new System.Drawing.Point(0, 0);
            this.lblDocLocator.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblDocLocator.Name = "lblDocLocator";
            this.lblDocLocator.Size = new System.Drawing.Size(474, 28);
            this.lblDocLocator.TabIndex = 32;
            // 
            // lblDocumentType
            // 
            this.lblDocumentType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblDocumentType.AutoSize = false;
            this.lblDocumentType.BackColor = System.Drawing.Color.Transparent;
            this.lblDocumentType.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lblDocumentType.Location = new System.Drawing.Point(27, 311);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Size = new System.Drawing.Size(406, 32);
            this.lblDocumentType.TabIndex = 1;
            // 
            // radLabel13
            // 
            this.radLabel13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radLabel13.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel13.Location = new System.Drawing.Point(27, 294);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.radLabel13.Size = new System.Drawing.Size(97, 18);
            this.radLabel13.TabIndex = 28;
            this.radLabel13.Text = "Document Type:";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.pnlFullName);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.pnlBirthDate);
            this.flowLayoutPanel1.Controls.Add(this.pnlAge);
            this.flowLayoutPanel1.Controls.Add(this.pnlGender);
            this.flowLayoutPanel1.Controls.Add(this.pnlHeight);
            this.flowLayoutPanel1.Controls.Add(this.pnlWeight);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.pnlEyes);
            this.flowLayoutPanel1.Controls.Add(this.pnlExpireDate);
            this.flowLayoutPanel1.Controls.Add(this.pnlIssued);
            this.flowLayoutPanel1.Controls.Add(this.pnlDocumentNumber);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(24, 340);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(415, 235);
            this.flowLayoutPanel1.TabIndex = 30;
            // 
            // pnlFullName
            // 
            this.pnlFullName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlFullName.Controls.Add(this.lblFullName);
            this.pnlFullName.Controls.Add(this.radLabel3);
            this.pnlFullName.Location = new System.Drawing.Point(0, 0);
            this.pnlFullName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFullName.Name = "pnlFullName";
            this.pnlFullName.Size = new System.Drawing.Size(415, 44);
            this.pnlFullName.TabIndex = 0;
            // 
            // lblFullName
            // 
            this.lblFullName.AutoSize = false;
            this.lblFullName.Font = new System.Drawing.Font("Verdana", 10F);
            this.lblFullName.Location = new System.Drawing.Point(3, 17);
            this.lblFullName.Margin = new System.Windows.Forms.Padding(0);
            this.lblFullName.MinimumSize = new System.Drawing.Size(400, 25);
            this.lblFullName.Name = "lblFullName";
            // 
            // 
            // 
            this.lblFullName.RootElement.MinSize = new System.Drawing.Size(400, 25);
            this.lblFullName.Size = new System.Drawing.Size(406, 22);
            this.lblFullName.TabIndex = 3;
            this.lblFullName.TextWrap = false;
            this.lblFullName.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel3
            // 
            this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel3.Location = new System.Drawing.Point(3, 0);
            this.radLabel3.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.radLabel3.Size = new System.Drawing.Size(48, 18);
            this.radLabel3.TabIndex = 2;
            this.radLabel3.Text = "Name:";
            // 
            // panel2
            // 
            this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel2.Controls.Add(this.lblFullAddress);
            this.panel2.Controls.Add(this.radLabel9);
            this.panel2.Location = new System.Drawing.Point(0, 62);
            this.panel2.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(250, 63);
            this.panel2.TabIndex = 41;
            // 
            // lblFullAddress
            // 
            this.lblFullAddress.AutoSize = false;
            this.lblFullAddress.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblFullAddress.Location = new System.Drawing.Point(3, 17);
            this.lblFullAddress.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblFullAddress.Name = "lblFullAddress";
            // 
            // 
            // 
            this.lblFullAddress.RootElement.MinSize = new System.Drawing.Size(100, 0);
            this.lblFullAddress.Size = new System.Drawing.Size(246, 43);
            this.lblFullAddress.TabIndex = 20;
            this.lblFullAddress.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel9
            // 
            this.radLabel9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel9.Location = new System.Drawing.Point(3, 0);
            this.radLabel9.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.radLabel9.Size = new System.Drawing.Size(58, 18);
            this.radLabel9.TabIndex = 0;
            this.radLabel9.Text = "Address:";
            // 
            // pnlBirthDate
            // 
            this.pnlBirthDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlBirthDate.Controls.Add(this.lblBirthDate);
            this.pnlBirthDate.Controls.Add(this.radLabel6);
            this.pnlBirthDate.Location = new System.Drawing.Point(252, 62);
            this.pnlBirthDate.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlBirthDate.Name = "pnlBirthDate";
            this.pnlBirthDate.Size = new System.Drawing.Size(125, 44);
            this.pnlBirthDate.TabIndex = 32;
            // 
            // lblBirthDate
            // 
            this.lblBirthDate.AutoSize = false;
            this.lblBirthDate.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblBirthDate.Location = new System.Drawing.Point(3, 17);
            this.lblBirthDate.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblBirthDate.Name = "lblBirthDate";
            // 
            // 
            // 
            this.lblBirthDate.RootElement.MinSize = new System.Drawing.Size(100, 0);
            this.lblBirthDate.Size = new System.Drawing.Size(120, 22);
            this.lblBirthDate.TabIndex = 7;
            this.lblBirthDate.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel6
            // 
            this.radLabel6.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel6.Location = new System.Drawing.Point(3, 0);
            this.radLabel6.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radLabel6.MaximumSize = new System.Drawing.Size(0, 18);
            this.radLabel6.MinimumSize = new System.Drawing.Size(40, 18);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            // 
            // 
            // 
            this.radLabel6.RootElement.MaxSize = new System.Drawing.Size(0, 18);
            this.radLabel6.RootElement.MinSize = new System.Drawing.Size(40, 18);
            this.radLabel6.Size = new System.Drawing.Size(68, 18);
            this.radLabel6.TabIndex = 5;
            this.radLabel6.Text = "Birth Date:";
            // 
            // pnlAge
            // 
            this.pnlAge.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlAge.Controls.Add(this.lblAge);
            this.pnlAge.Controls.Add(this.radLabel4);
            this.pnlAge.Location = new System.Drawing.Point(0, 143);
            this.pnlAge.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlAge.Name = "pnlAge";
            this.pnlAge.Size = new System.Drawing.Size(94, 44);
            this.pnlAge.TabIndex = 31;
            // 
            // lblAge
            // 
            this.lblAge.AutoSize = false;
            this.lblAge.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblAge.Location = new System.Drawing.Point(3, 17);
            this.lblAge.MinimumSize = new System.Drawing.Size(90, 20);
            this.lblAge.Name = "lblAge";
            // 
            // 
            // 
            this.lblAge.RootElement.MinSize = new System.Drawing.Size(90, 20);
            this.lblAge.Size = new System.Drawing.Size(90, 22);
            this.lblAge.TabIndex = 6;
            this.lblAge.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel4
            // 
            this.radLabel4.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel4.Location = new System.Drawing.Point(3, 0);
            this.radLabel4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radLabel4.MaximumSize = new System.Drawing.Size(0, 18);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            // 
            // 
            // 
            this.radLabel4.RootElement.MaxSize = new System.Drawing.Size(0, 18);
            this.radLabel4.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.radLabel4.Size = new System.Drawing.Size(38, 18);
            this.radLabel4.TabIndex = 13;
            this.radLabel4.Text = "Age:";
            // 
            // pnlGender
            // 
            this.pnlGender.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlGender.Controls.Add(this.lblGender);
            this.pnlGender.Controls.Add(this.radLabel1);
            this.pnlGender.Location = new System.Drawing.Point(96, 143);
            this.pnlGender.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlGender.Name = "pnlGender";
            this.pnlGender.Size = new System.Drawing.Size(84, 44);
            this.pnlGender.TabIndex = 33;
            // 
            // lblGender
            // 
            this.lblGender.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblGender.AutoSize = false;
            this.lblGender.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblGender.Location = new System.Drawing.Point(3, 17);
            this.lblGender.MinimumSize = new System.Drawing.Size(60, 20);
            this.lblGender.Name = "lblGender";
            // 
            // 
            // 
            this.lblGender.RootElement.MinSize = new System.Drawing.Size(60, 20);
            this.lblGender.Size = new System.Drawing.Size(80, 22);
            this.lblGender.TabIndex = 17;
            this.lblGender.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel1.Location = new System.Drawing.Point(3, 0);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radLabel1.MaximumSize = new System.Drawing.Size(0, 18);
            this.radLabel1.MinimumSize = new System.Drawing.Size(40, 18);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            // 
            // 
            // 
            this.radLabel1.RootElement.MaxSize = new System.Drawing.Size(0, 18);
            this.radLabel1.RootElement.MinSize = new System.Drawing.Size(40, 18);
            this.radLabel1.Size = new System.Drawing.Size(54, 18);
            this.radLabel1.TabIndex = 16;
            this.radLabel1.Text = "Gender:";
            // 
            // pnlHeight
            // 
            this.pnlHeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlHeight.Controls.Add(this.lblHeight);
            this.pnlHeight.Controls.Add(this.radLabel11);
            this.pnlHeight.Location = new System.Drawing.Point(182, 143);
            this.pnlHeight.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlHeight.Name = "pnlHeight";
            this.pnlHeight.Size = new System.Drawing.Size(94, 44);
            this.pnlHeight.TabIndex = 36;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = false;
            this.lblHeight.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblHeight.Location = new System.Drawing.Point(3, 17);
            this.lblHeight.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblHeight.Name = "lblHeight";
            // 
            // 
            // 
            this.lblHeight.RootElement.MinSize = new System.Drawing.Size(0, 20);
            this.lblHeight.Size = new System.Drawing.Size(90, 22);
            this.lblHeight.TabIndex = 26;
            this.lblHeight.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel11
            // 
            this.radLabel11.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel11.Location = new System.Drawing.Point(3, 1);
            this.radLabel11.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radLabel11.MaximumSize = new System.Drawing.Size(0, 18);
            this.radLabel11.MinimumSize = new System.Drawing.Size(40, 18);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            // 
            // 
            // 
            this.radLabel11.RootElement.MaxSize = new System.Drawing.Size(0, 18);
            this.radLabel11.RootElement.MinSize = new System.Drawing.Size(40, 18);
            this.radLabel11.Size = new System.Drawing.Size(51, 18);
            this.radLabel11.TabIndex = 22;
            this.radLabel11.Text = "Height:";
            // 
            // pnlWeight
            // 
            this.pnlWeight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlWeight.Controls.Add(this.lblWeight);
            this.pnlWeight.Controls.Add(this.radLabel14);
            this.pnlWeight.Location = new System.Drawing.Point(278, 143);
            this.pnlWeight.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlWeight.Name = "pnlWeight";
            this.pnlWeight.Size = new System.Drawing.Size(94, 44);
            this.pnlWeight.TabIndex = 37;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = false;
            this.lblWeight.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblWeight.Location = new System.Drawing.Point(3, 17);
            this.lblWeight.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblWeight.Name = "lblWeight";
            // 
            // 
            // 
            this.lblWeight.RootElement.MinSize = new System.Drawing.Size(0, 20);
            this.lblWeight.Size = new System.Drawing.Size(90, 22);
            this.lblWeight.TabIndex = 27;
            this.lblWeight.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel14
            // 
            this.radLabel14.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel14.Location = new System.Drawing.Point(3, 0);
            this.radLabel14.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radLabel14.MaximumSize = new System.Drawing.Size(0, 18);
            this.radLabel14.MinimumSize = new System.Drawing.Size(40, 18);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            // 
            // 
            // 
            this.radLabel14.RootElement.MaxSize = new System.Drawing.Size(0, 18);
            this.radLabel14.RootElement.MinSize = new System.Drawing.Size(40, 18);
            this.radLabel14.Size = new System.Drawing.Size(54, 18);
            this.radLabel14.TabIndex = 23;
            this.radLabel14.Text = "Weight:";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.Controls.Add(this.lblHair);
            this.panel1.Controls.Add(this.radLabel5);
            this.panel1.Location = new System.Drawing.Point(0, 205);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 44);
            this.panel1.TabIndex = 34;
            // 
            // lblHair
            // 
            this.lblHair.AutoSize = false;
            this.lblHair.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblHair.Location = new System.Drawing.Point(3, 17);
            this.lblHair.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblHair.Name = "lblHair";
            // 
            // 
            // 
            this.lblHair.RootElement.MinSize = new System.Drawing.Size(0, 20);
            this.lblHair.Size = new System.Drawing.Size(90, 22);
            this.lblHair.TabIndex = 24;
            this.lblHair.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel5
            // 
            this.radLabel5.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel5.Location = new System.Drawing.Point(3, 0);
            this.radLabel5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radLabel5.MaximumSize = new System.Drawing.Size(0, 18);
            this.radLabel5.MinimumSize = new System.Drawing.Size(40, 18);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            // 
            // 
            // 
            this.radLabel5.RootElement.MaxSize = new System.Drawing.Size(0, 18);
            this.radLabel5.RootElement.MinSize = new System.Drawing.Size(40, 18);
            this.radLabel5.Size = new System.Drawing.Size(40, 18);
            this.radLabel5.TabIndex = 20;
            this.radLabel5.Text = "Hair:";
            // 
            // pnlEyes
            // 
            this.pnlEyes.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlEyes.Controls.Add(this.lblEyes);
            this.pnlEyes.Controls.Add(this.radLabel10);
            this.pnlEyes.Location = new System.Drawing.Point(96, 205);
            this.pnlEyes.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlEyes.Name = "pnlEyes";
            this.pnlEyes.Size = new System.Drawing.Size(94, 44);
            this.pnlEyes.TabIndex = 35;
            // 
            // lblEyes
            // 
            this.lblEyes.AutoSize = false;
            this.lblEyes.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblEyes.Location = new System.Drawing.Point(3, 17);
            this.lblEyes.MinimumSize = new System.Drawing.Size(0, 20);
            this.lblEyes.Name = "lblEyes";
            // 
            // 
            // 
            this.lblEyes.RootElement.MinSize = new System.Drawing.Size(0, 20);
            this.lblEyes.Size = new System.Drawing.Size(90, 22);
            this.lblEyes.TabIndex = 25;
            this.lblEyes.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel10
            // 
            this.radLabel10.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel10.Location = new System.Drawing.Point(3, 0);
            this.radLabel10.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radLabel10.MaximumSize = new System.Drawing.Size(0, 18);
            this.radLabel10.MinimumSize = new System.Drawing.Size(40, 18);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            // 
            // 
            // 
            this.radLabel10.RootElement.MaxSize = new System.Drawing.Size(0, 18);
            this.radLabel10.RootElement.MinSize = new System.Drawing.Size(40, 18);
            this.radLabel10.Size = new System.Drawing.Size(40, 18);
            this.radLabel10.TabIndex = 21;
            this.radLabel10.Text = "Eyes:";
            // 
            // pnlExpireDate
            // 
            this.pnlExpireDate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlExpireDate.Controls.Add(this.lblDateExpired);
            this.pnlExpireDate.Controls.Add(this.lblExDateCaption);
            this.pnlExpireDate.Location = new System.Drawing.Point(192, 205);
            this.pnlExpireDate.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlExpireDate.Name = "pnlExpireDate";
            this.pnlExpireDate.Size = new System.Drawing.Size(125, 44);
            this.pnlExpireDate.TabIndex = 38;
            // 
            // lblDateExpired
            // 
            this.lblDateExpired.AutoSize = false;
            this.lblDateExpired.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDateExpired.Location = new System.Drawing.Point(3, 17);
            this.lblDateExpired.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblDateExpired.Name = "lblDateExpired";
            // 
            // 
            // 
            this.lblDateExpired.RootElement.MinSize = new System.Drawing.Size(100, 0);
            this.lblDateExpired.Size = new System.Drawing.Size(120, 22);
            this.lblDateExpired.TabIndex = 9;
            this.lblDateExpired.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // lblExDateCaption
            // 
            this.lblExDateCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblExDateCaption.Location = new System.Drawing.Point(3, 0);
            this.lblExDateCaption.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.lblExDateCaption.MaximumSize = new System.Drawing.Size(0, 18);
            this.lblExDateCaption.MinimumSize = new System.Drawing.Size(40, 18);
            this.lblExDateCaption.Name = "lblExDateCaption";
            this.lblExDateCaption.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            // 
            // 
            // 
            this.lblExDateCaption.RootElement.MaxSize = new System.Drawing.Size(0, 18);
            this.lblExDateCaption.RootElement.MinSize = new System.Drawing.Size(40, 18);
            this.lblExDateCaption.Size = new System.Drawing.Size(54, 18);
            this.lblExDateCaption.TabIndex = 8;
            this.lblExDateCaption.Text = "Expired:";
            // 
            // pnlIssued
            // 
            this.pnlIssued.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlIssued.Controls.Add(this.lblDateIssued);
            this.pnlIssued.Controls.Add(this.radLabel8);
            this.pnlIssued.Location = new System.Drawing.Point(0, 267);
            this.pnlIssued.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlIssued.Name = "pnlIssued";
            this.pnlIssued.Size = new System.Drawing.Size(125, 44);
            this.pnlIssued.TabIndex = 39;
            // 
            // lblDateIssued
            // 
            this.lblDateIssued.AutoSize = false;
            this.lblDateIssued.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDateIssued.Location = new System.Drawing.Point(3, 17);
            this.lblDateIssued.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblDateIssued.Name = "lblDateIssued";
            // 
            // 
            // 
            this.lblDateIssued.RootElement.MinSize = new System.Drawing.Size(100, 0);
            this.lblDateIssued.Size = new System.Drawing.Size(120, 22);
            this.lblDateIssued.TabIndex = 11;
            this.lblDateIssued.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel8
            // 
            this.radLabel8.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel8.Location = new System.Drawing.Point(3, 0);
            this.radLabel8.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radLabel8.MaximumSize = new System.Drawing.Size(0, 18);
            this.radLabel8.MinimumSize = new System.Drawing.Size(40, 18);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            // 
            // 
            // 
            this.radLabel8.RootElement.MaxSize = new System.Drawing.Size(0, 18);
            this.radLabel8.RootElement.MinSize = new System.Drawing.Size(40, 18);
            this.radLabel8.Size = new System.Drawing.Size(49, 18);
            this.radLabel8.TabIndex = 10;
            this.radLabel8.Text = "Issued:";
            // 
            // pnlDocumentNumber
            // 
            this.pnlDocumentNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlDocumentNumber.Controls.Add(this.lblDocNumber);
            this.pnlDocumentNumber.Controls.Add(this.radLabel2);
            this.pnlDocumentNumber.Location = new System.Drawing.Point(127, 267);
            this.pnlDocumentNumber.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pnlDocumentNumber.Name = "pnlDocumentNumber";
            this.pnlDocumentNumber.Size = new System.Drawing.Size(145, 44);
            this.pnlDocumentNumber.TabIndex = 40;
            // 
            // lblDocNumber
            // 
            this.lblDocNumber.AutoSize = false;
            this.lblDocNumber.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDocNumber.Location = new System.Drawing.Point(3, 17);
            this.lblDocNumber.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblDocNumber.Name = "lblDocNumber";
            // 
            // 
            // 
            this.lblDocNumber.RootElement.MinSize = new System.Drawing.Size(100, 0);
            this.lblDocNumber.Size = new System.Drawing.Size(140, 22);
            this.lblDocNumber.TabIndex = 19;
            this.lblDocNumber.ThemeName = "QUATAVOMetroBlue-lbls";
            // 
            // radLabel2
            // 
            this.radLabel2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.radLabel2.Location = new System.Drawing.Point(3, 0);
            this.radLabel2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.radLabel2.MaximumSize = new System.Drawing.Size(0, 18);
            this.radLabel2.MinimumSize = new System.Drawing.Size(40, 18);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            // 
            // 
            // 
            this.radLabel2.RootElement.MaxSize = new System.Drawing.Size(0, 18);
            this.radLabel2.RootElement.MinSize = new System.Drawing.Size(40, 18);
            this.radLabel2.Size = new System.Drawing.Size(114, 18);
            this.radLabel2.TabIndex = 18;
            this.radLabel2.Text = "Document Number:";
            // 
            // panelResultsAttention
            // 
            this.panelResultsAttention.Controls.Add(this.radLabel12);
            this.panelResultsAttention.Controls.Add(this.imgUnknown);
            this.panelResultsAttention.Controls.Add(this.gridAttentionMessages);
            this.panelResultsAttention.Controls.Add(this.imgFailed);
            this.panelResultsAttention.Controls.Add(this.imgAttention);
            this.panelResultsAttention.Controls.Add(this.imgPassed);
            this.panelResultsAttention.Location = new System.Drawing.Point(0, 36);
            this.panelResultsAttention.Name = "panelResultsAttention";
            // 
            // 
            // 
            this.panelResultsAttention.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 200, 100);
            this.panelResultsAttention.Size = new System.Drawing.Size(482, 111);
            this.panelResultsAttention.TabIndex = 3;
            // 
            // panelResultsDMV
            // 
            this.panelResultsDMV.Controls.Add(this.DMVLabel);
            this.panelResultsDMV.Controls.Add(this.gridAttentionMessagesDMV);
            this.panelResultsDMV.Controls.Add(this.imgFailedDMV);
            this.panelResultsDMV.Controls.Add(this.imgPassedDMV);
            this.panelResultsDMV.Location = new System.Drawing.Point(0, 175);
            this.panelResultsDMV.Name = "panelResultsDMV";
            // 
            // 
            // 
            this.panelResultsDMV.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 200, 100);
            this.panelResultsDMV.Size = new System.Drawing.Size(482, 111);
            this.panelResultsDMV.TabIndex = 2;
            this.panelResultsDMV.Visible = false;
            // 
            // radLabel12
            // 
            this.radLabel12.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel12.Location = new System.Drawing.Point(128, 0);
            this.radLabel12.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.radLabel12.MinimumSize = new System.Drawing.Size(40, 20);
            this.radLabel12.Name = "radLabel12";
            // 
            // 
            // 
            this.radLabel12.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.radLabel12.Size = new System.Drawing.Size(149, 20);
            this.radLabel12.TabIndex = 29;
            this.radLabel12.Text = "Inspection Result Detail(s):";
            // 
            // DMVLabel
            // 
            this.DMVLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DMVLabel.Location = new System.Drawing.Point(128, 0);
            this.DMVLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.DMVLabel.MinimumSize = new System.Drawing.Size(40, 20);
            this.DMVLabel.Name = "DMVLabel";
            // 
            // 
            // 
            this.DMVLabel.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.DMVLabel.Size = new System.Drawing.Size(149, 20);
            this.DMVLabel.TabIndex = 29;
            this.DMVLabel.Text = "DMV Result Detail(s):";
            // 
            // DMVLoadingLabel
            // 
            this.DMVLoadingLabel.Font = new System.Drawing.Font("Segoe UI", 18.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DMVLoadingLabel.Location = new System.Drawing.Point(30, 260);
            this.DMVLoadingLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.DMVLoadingLabel.MinimumSize = new System.Drawing.Size(40, 100);
            this.DMVLoadingLabel.Name = "DMVLoadingLabel";
            // 
            // 
            // 
            this.DMVLoadingLabel.RootElement.MinSize = new System.Drawing.Size(40, 20);
            this.DMVLoadingLabel.Size = new System.Drawing.Size(149, 100);
            this.DMVLoadingLabel.TabIndex = 29;
            this.DMVLoadingLabel.Visible = false;
            this.DMVLoadingLabel.Text = "DMV Verification Processing";
            // 
            // imgUnknown
            // 
            this.imgUnknown.Image = ((System.Drawing.Image)(resources.GetObject("imgUnknown.Image")));
            this.imgUnknown.Location = new System.Drawing.Point(10, 5);
            this.imgUnknown.Margin = new System.Windows.Forms.Padding(8);
            this.imgUnknown.Name = "imgUnknown";
            this.imgUnknown.Padding = new System.Windows.Forms.Padding(8);
            this.imgUnknown.Size = new System.Drawing.Size(100, 100);
            this.imgUnknown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgUnknown.TabIndex = 28;
            this.imgUnknown.TabStop = false;
            this.imgUnknown.Visible = false;
            // 
            // gridAttentionMessages
            // 
            this.gridAttentionMessages.AutoSizeRows = true;
            this.gridAttentionMessages.EnableHotTracking = false;
            this.gridAttentionMessages.HideSelection = true;
            this.gridAttentionMessages.Location = new System.Drawing.Point(128, 26);
            // 
            // 
            // 
            this.gridAttentionMessages.MasterTemplate.AllowAddNewRow = false;
            this.gridAttentionMessages.MasterTemplate.AllowCellContextMenu = false;
            this.gridAttentionMessages.MasterTemplate.AllowColumnChooser = false;
            this.gridAttentionMessages.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridAttentionMessages.MasterTemplate.AllowColumnReorder = false;
            this.gridAttentionMessages.MasterTemplate.AllowColumnResize = false;
            this.gridAttentionMessages.MasterTemplate.AllowDeleteRow = false;
            this.gridAttentionMessages.MasterTemplate.AllowDragToGroup = false;
            this.gridAttentionMessages.MasterTemplate.AllowEditRow = false;
            this.gridAttentionMessages.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gridAttentionMessages.MasterTemplate.AllowRowResize = false;
            this.gridAttentionMessages.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.HeaderText = "column1";
            gridViewTextBoxColumn1.MaxWidth = 690;
            gridViewTextBoxColumn1.Name = "Message";
            gridViewTextBoxColumn1.Width = 347;
            gridViewTextBoxColumn1.WrapText = true;
            this.gridAttentionMessages.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.gridAttentionMessages.MasterTemplate.EnableGrouping = false;
            this.gridAttentionMessages.MasterTemplate.EnableSorting = false;
            this.gridAttentionMessages.MasterTemplate.HorizontalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.gridAttentionMessages.MasterTemplate.ShowColumnHeaders = false;
            this.gridAttentionMessages.MasterTemplate.ShowFilteringRow = false;
            this.gridAttentionMessages.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridAttentionMessages.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridAttentionMessages.Name = "gridAttentionMessages";
            this.gridAttentionMessages.ReadOnly = true;
            // 
            // 
            // 
            this.gridAttentionMessages.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.gridAttentionMessages.ShowGroupPanel = false;
            this.gridAttentionMessages.ShowGroupPanelScrollbars = false;
            this.gridAttentionMessages.ShowItemToolTips = false;
            this.gridAttentionMessages.ShowNoDataText = false;
            this.gridAttentionMessages.ShowRowErrors = false;
            this.gridAttentionMessages.Size = new System.Drawing.Size(348, 84);
            this.gridAttentionMessages.TabIndex = 5;
            // 
            // gridAttentionMessagesDMV
            // 
            this.gridAttentionMessagesDMV.AutoSizeRows = true;
            this.gridAttentionMessagesDMV.EnableHotTracking = false;
            this.gridAttentionMessagesDMV.HideSelection = true;
            this.gridAttentionMessagesDMV.Location = new System.Drawing.Point(128, 26);
            // 
            // 
            // 
            this.gridAttentionMessagesDMV.MasterTemplate.AllowAddNewRow = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AllowCellContextMenu = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AllowColumnChooser = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AllowColumnReorder = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AllowColumnResize = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AllowDeleteRow = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AllowDragToGroup = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AllowEditRow = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AllowRowResize = false;
            this.gridAttentionMessagesDMV.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn2.HeaderText = "column1";
            gridViewTextBoxColumn2.MaxWidth = 690;
            gridViewTextBoxColumn2.Name = "Message";
            gridViewTextBoxColumn2.Width = 347;
            gridViewTextBoxColumn2.WrapText = true;
            this.gridAttentionMessagesDMV.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.gridAttentionMessagesDMV.MasterTemplate.EnableGrouping = false;
            this.gridAttentionMessagesDMV.MasterTemplate.EnableSorting = false;
            this.gridAttentionMessagesDMV.MasterTemplate.HorizontalScrollState = Telerik.WinControls.UI.ScrollState.AlwaysHide;
            this.gridAttentionMessagesDMV.MasterTemplate.ShowColumnHeaders = false;
            this.gridAttentionMessagesDMV.MasterTemplate.ShowFilteringRow = false;
            this.gridAttentionMessagesDMV.MasterTemplate.ShowRowHeaderColumn = false;
            this.gridAttentionMessagesDMV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.gridAttentionMessagesDMV.Name = "gridAttentionMessagesDMV";
            this.gridAttentionMessagesDMV.ReadOnly = true;
            // 
            // 
            // 
            this.gridAttentionMessagesDMV.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.gridAttentionMessagesDMV.ShowGroupPanel = false;
            this.gridAttentionMessagesDMV.ShowGroupPanelScrollbars = false;
            this.gridAttentionMessagesDMV.ShowItemToolTips = false;
            this.gridAttentionMessagesDMV.ShowNoDataText = false;
            this.gridAttentionMessagesDMV.ShowRowErrors = false;
            this.gridAttentionMessagesDMV.Size = new System.Drawing.Size(348, 84);
            this.gridAttentionMessagesDMV.TabIndex = 5;
            // 
            // imgFailed
            // 
            this.imgFailed.Image = ((System.Drawing.Image)(resources.GetObject("imgFailed.Image")));
            this.imgFailed.Location = new System.Drawing.Point(10, 5);
            this.imgFailed.Margin = new System.Windows.Forms.Padding(8);
            this.imgFailed.Name = "imgFailed";
            this.imgFailed.Padding = new System.Windows.Forms.Padding(8);
            this.imgFailed.Size = new System.Drawing.Size(100, 100);
            this.imgFailed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgFailed.TabIndex = 8;
            this.imgFailed.TabStop = false;
            this.imgFailed.Visible = false;
            // 
            // imgFailedDMV
            // 
            this.imgFailedDMV.Image = ((System.Drawing.Image)(resources.GetObject("imgFailed.Image")));
            this.imgFailedDMV.Location = new System.Drawing.Point(10, 5);
            this.imgFailedDMV.Margin = new System.Windows.Forms.Padding(8);
            this.imgFailedDMV.Name = "imgFailedDMV";
            this.imgFailedDMV.Padding = new System.Windows.Forms.Padding(8);
            this.imgFailedDMV.Size = new System.Drawing.Size(100, 100);
            this.imgFailedDMV.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgFailedDMV.TabIndex = 8;
            this.imgFailedDMV.TabStop = false;
            this.imgFailedDMV.Visible = false;
            // 
            // imgAttention
            // 
            this.imgAttention.Image = ((System.Drawing.Image)(resources.GetObject("imgAttention.Image")));
            this.imgAttention.Location = new System.Drawing.Point(10, 5);
            this.imgAttention.Margin = new System.Windows.Forms.Padding(8);
            this.imgAttention.Name = "imgAttention";
            this.imgAttention.Padding = new System.Windows.Forms.Padding(8);
            this.imgAttention.Size = new System.Drawing.Size(100, 100);
            this.imgAttention.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgAttention.TabIndex = 3;
            this.imgAttention.TabStop = false;
            this.imgAttention.Visible = false;
            // 
            // imgPassed
            // 
            this.imgPassed.Image = ((System.Drawing.Image)(resources.GetObject("imgPassed.Image")));
            this.imgPassed.Location = new System.Drawing.Point(10, 5);
            this.imgPassed.Margin = new System.Windows.Forms.Padding(8);
            this.imgPassed.Name = "imgPassed";
            this.imgPassed.Padding = new System.Windows.Forms.Padding(8);
            this.imgPassed.Size = new System.Drawing.Size(100, 100);
            this.imgPassed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgPassed.TabIndex = 7;
            this.imgPassed.TabStop = false;
            this.imgPassed.Visible = false;
            // 
            // imgPassedDMV
            // 
            this.imgPassedDMV.Image = ((System.Drawing.Image)(resources.GetObject("imgPassed.Image")));
            this.imgPassedDMV.Location = new System.Drawing.Point(10, 5);
            this.imgPassedDMV.Margin = new System.Windows.Forms.Padding(8);
            this.imgPassedDMV.Name = "imgPassedDMV";
            this.imgPassedDMV.Padding = new System.Windows.Forms.Padding(8);
            this.imgPassedDMV.Size = new System.Drawing.Size(100, 100);
            this.imgPassedDMV.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgPassedDMV.TabIndex = 7;
            this.imgPassedDMV.TabStop = false;
            this.imgPassedDMV.Visible = false;
            // 
            // picPicture1
            // 
            this.picPicture1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picPicture1.Location = new System.Drawing.Point(545, 421);
            this.picPicture1.Name = "picPicture1";
            this.picPicture1.Size = new System.Drawing.Size(223, 126);
            this.picPicture1.TabIndex = 14;
            this.picPicture1.TabStop = false;
            // 
            // picPicture2
            // 
            this.picPicture2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picPicture2.Location = new System.Drawing.Point(482, 36);
            this.picPicture2.Name = "picPicture2";
            this.picPicture2.Size = new System.Drawing.Size(356, 378);
            this.picPicture2.TabIndex = 15;
            this.picPicture2.TabStop = false;
            // 
            // roundRectShape1
            // 
            this.roundRectShape1.Radius = 12;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Location = new System.Drawing.Point(0, 0);
            this.lblStatus.MinimumSize = new System.Drawing.Size(40, 40);
            this.lblStatus.Name = "lblStatus";
            // 
            // 
            // 
            this.lblStatus.RootElement.MinSize = new System.Drawing.Size(40, 40);
            this.lblStatus.Size = new System.Drawing.Size(267, 45);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "Validation Results";
            // 
            // lblStatusDMV
            // 
            this.lblStatusDMV.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblStatusDMV.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.lblStatusDMV.Location = new System.Drawing.Point(3, 198);
            this.lblStatusDMV.MinimumSize = new System.Drawing.Size(0, 0);
            this.lblStatusDMV.Name = "lblStatusDMV";
            // 
            // 
            // 
            this.lblStatusDMV.RootElement.MinSize = new System.Drawing.Size(0, 0);
            this.lblStatusDMV.Size = new System.Drawing.Size(267, 5);
            this.lblStatusDMV.TabIndex = 5;
            this.lblStatusDMV.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusDMV.Text = "";
            this.lblStatusDMV.Visible = false;
            // 
            // radLabel15
            // 
            this.radLabel15.Location = new System.Drawing.Point(0, 0);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.TabIndex = 0;
            // 
            // radSplitButton1
            // 
            this.radSplitButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.radSplitButton1.AutoSize = true;
            this.radSplitButton1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.mnuSaveReport,
            this.mnuSaveSample,
            this.mnuPrintReport});
            this.radSplitButton1.Location = new System.Drawing.Point(736, 11);
            this.radSplitButton1.Name = "radSplitButton1";
            // 
            // 
            // 
            this.radSplitButton1.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 110, 24);
            this.radSplitButton1.Size = new System.Drawing.Size(67, 20);
            this.radSplitButton1.TabIndex = 6;
            this.radSplitButton1.Text = "Actions...";
            // 
            // dMVCheckBtn
            // 
            this.dMVCheckBtn.AutoSize = true;
            this.dMVCheckBtn.Visible = false;
            this.dMVCheckBtn.Location = new System.Drawing.Point(586, 11);
            this.dMVCheckBtn.Name = "dMVCheckBtn";
            this.dMVCheckBtn.Size = new System.Drawing.Size(67, 20);
            this.dMVCheckBtn.Text = "DMV Verification";
            // 
            // mnuSaveReport
            // 
            this.mnuSaveReport.Name = "mnuSaveReport";
            this.mnuSaveReport.Text = "Save Transaction Report";
            this.mnuSaveReport.Click += new System.EventHandler(this.MnuSaveReport_Click);
            // 
            // mnuSaveSample
            // 
            this.mnuSaveSample.Name = "mnuSaveSample";
            this.mnuSaveSample.Text = "Save Sample";
            this.mnuSaveSample.Click += new System.EventHandler(this.MnuSaveSample_Click);
            // 
            // mnuPrintReport
            // 
            this.mnuPrintReport.Name = "mnuPrintReport";
            this.mnuPrintReport.Text = "Print Transaction Report";
            this.mnuPrintReport.Click += new System.EventHandler(this.MnuPrintReport_Click);
            //
            // ResultsGeneral
            // 
            this.dMVCheckBtn.Click += new System.EventHandler(this.MnuDMVCall_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.radSplitButton1);
            this.Controls.Add(this.dMVCheckBtn);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblStatusDMV);
            this.Controls.Add(this.DMVLoadingLabel);
            this.Controls.Add(this.panelResultsBiographic);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ResultsGeneral";
            this.Size = new System.Drawing.Size(844, 640);
            ((System.ComponentModel.ISupportInitialize)(this.panelResultsBiographic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocLocator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocumentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel13)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlFullName.ResumeLayout(false);
            this.pnlFullName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblFullAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel9)).EndInit();
            this.pnlBirthDate.ResumeLayout(false);
            this.pnlBirthDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblBirthDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel6)).EndInit();
            this.pnlAge.ResumeLayout(false);
            this.pnlAge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            this.pnlGender.ResumeLayout(false);
            this.pnlGender.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblGender)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.pnlHeight.ResumeLayout(false);
            this.pnlHeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel11)).EndInit();
            this.pnlWeight.ResumeLayout(false);
            this.pnlWeight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel14)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblHair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel5)).EndInit();
            this.pnlEyes.ResumeLayout(false);
            this.pnlEyes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblEyes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel10)).EndInit();
            this.pnlExpireDate.ResumeLayout(false);
            this.pnlExpireDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateExpired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExDateCaption)).EndInit();
            this.pnlIssued.ResumeLayout(false);
            this.pnlIssued.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateIssued)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel8)).EndInit();
            this.pnlDocumentNumber.ResumeLayout(false);
            this.pnlDocumentNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDocNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelResultsAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelResultsDMV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DMVLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DMVLoadingLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgUnknown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttentionMessages.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttentionMessagesDMV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttentionMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAttentionMessagesDMV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgFailedDMV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgAttention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPassed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPassedDMV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStatusDMV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dMVCheckBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
