using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using RestSharp;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Fixed.Model;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.DocEngines.Drarimex;
using DaldaLor.Code.Documents;
using DaldaLor.Code.Enterprise;
using DaldaLor.Code.Entities;
using DaldaLor.Utils;

namespace DaldaLor.Presenters
{
    /// <summary>
    /// Work the main form and the result panels hand off after a scan: transaction history and its
    /// purge, the transaction report and sample files, the DMV check, and the startup entry.
    /// </summary>
    public class MainPresenter : BasePresenter
    {
        /// <summary>
        /// Value name of the Run entry that starts the app with Windows.
        /// </summary>
        private const string STARTUP_VALUE_NAME = "PALIDIN";
        private const string STARTUP_RUN_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        public MainPresenter()
        { }

        /// <summary>
        /// The open main window; null before it is created (a settings panel may make its own
        /// presenter).
        /// </summary>
        public MainForm2 MainForm2Var
        {
            get { return Application.OpenForms.OfType<MainForm2>().FirstOrDefault(); }
        }

        #region Transaction history

        /// <summary>
        /// Deletes the history older than the profile's range when the purge is switched on.
        /// </summary>
        public void PurgeHistoryData()
        {
            if (!SettingsManager.SETTINGS.DoHistoryPurge)
                return;

            try
            {
                int purged = UVDBMgr.PurgeTransactionData(SettingsManager.SETTINGS.TransactionHistoryRange.GetValueOrDefault(),
                    SettingsManager.SETTINGS.TransactionHistoryRangeType);
                Logger.Info($"History purge: {purged} transactions older than {SettingsManager.SETTINGS.TransactionHistoryRange} {SettingsManager.SETTINGS.TransactionHistoryRangeType} removed.");
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "History purge failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Counts the scan for the recalibration warning and the health check, then records it at
        /// the profile's history level with its fields and custom-field answers.
        /// </summary>
        public void DoTransactionHistorySave()
        {
            try
            {
                SettingsManager.TOPSETTINGS.TransactionCount++;
                UVSettingMgr.Save(SettingsManager.TOPSETTINGS, false);

                if (!Program.ENGINE.InsertTransaction(SettingsManager.SETTINGS.TransactionHistorySaveLevel,
                    SettingsManager.SETTINGS.HistoryFields, Program.CustomFieldAnswers ?? new List<CustomFieldAnswer>()))
                {
                    Logger.Warn("The transaction was not saved to the history.");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Error saving transaction history: " + ex.Message);
                MainForm2Var?.ShowStatusBarMessage("Unable to save transaction history: " + ex.Message);
            }
        }

        #endregion

        #region Report and sample files

        /// <summary>
        /// Writes the transaction report PDF, encrypted with the profile's password when asked. An
        /// empty path saves it in the report folder under the naming pattern's name (or fileName)
        /// and records it for the purge; a given path is the file the user chose. Returns the
        /// message to show.
        /// </summary>
        public string SaveXactReport(string path, string fileName)
        {
            try
            {
                using (TransactionReport transactionReport = new TransactionReport())
                {
                    string name = string.IsNullOrEmpty(fileName) ? transactionReport.CalculatedReportFileName : fileName;
                    string target = string.IsNullOrEmpty(path)
                        ? FileName.PrepareDirectoryAndFilename(SettingsManager.SETTINGS.ReportSaveToPath, name, fallbackToPersonalFolderOnInvalid: true).FullName
                        : (string.IsNullOrEmpty(fileName) ? path : Path.Combine(path, fileName));

                    RadFixedDocument pdf = transactionReport.GeneratePDF();
                    if (pdf == null)
                    {
                        return "No document to report.";
                    }

                    PdfFormatProvider provider = new PdfFormatProvider();
                    if (SettingsManager.SETTINGS.UseEncryptedPDF && !string.IsNullOrEmpty(SettingsManager.SETTINGS.PdfPassword))
                    {
                        provider.ExportSettings = new PdfExportSettings { IsEncrypted = true, UserPassword = SettingsManager.SETTINGS.PdfPassword };
                    }

                    using (FileStream output = File.Create(target))
                    {
                        provider.Export(pdf, output);
                    }

                    if (string.IsNullOrEmpty(path))
                    {
                        RecordSavedDocument(target, "TransactionReport");
                    }

                    Logger.Info("Transaction report saved: " + target);
                    return $"Transaction Report saved to {target}.";
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Error saving transaction report: " + ex.Message);
                return "Unable to save report: " + ex.Message;
            }
        }

        /// <summary>
        /// Writes the engine's sample of the current document (.sample for Sentinel, .vpk for the
        /// others). An empty path saves it in the sample folder under the naming pattern's name and
        /// records it for the purge. Returns the message to show.
        /// </summary>
        public string SaveSample(string path)
        {
            try
            {
                bool manual = !string.IsNullOrEmpty(path);
                string target = path;
                if (!manual)
                {
                    string extension = Program.ENGINE.GetEngineName() == "sentinel" ? ".sample" : ".vpk";
                    string name = DocumentSettingsBehaviors.ApplyNamingConvention(SettingsManager.SETTINGS.ReportNamingElements, extension);
                    target = FileName.PrepareDirectoryAndFilename(SettingsManager.SETTINGS.SampleSaveToPath, name, fallbackToPersonalFolderOnInvalid: true).FullName;
                }

                // Drarimex keeps the engine's last sample and writes it to a file itself; the
                // other engines write theirs to a stream.
                if (Program.ENGINE is Drarimex drarimex)
                {
                    if (manual)
                        drarimex.SaveSampleManual(target);
                    else
                        drarimex.SaveSampleAuto(target);
                }
                else
                {
                    using (FileStream output = File.Create(target))
                    {
                        Program.ENGINE.SaveSample(output);
                    }
                }

                FileInfo saved = new FileInfo(target);
                if (!saved.Exists || saved.Length == 0)
                {
                    if (saved.Exists)
                        saved.Delete();
                    return "Sample unavailable.";
                }

                if (!manual)
                {
                    RecordSavedDocument(target, "Sample");
                }

                Logger.Info("Sample saved: " + target);
                return $"Sample saved to {target}.";
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Error saving sample: " + ex.Message);
                return "Unable to save sample: " + ex.Message;
            }
        }

        /// <summary>
        /// The row the startup purges read (by DocType) to find old files.
        /// </summary>
        private static void RecordSavedDocument(string path, string docType)
        {
            new PurgeDataAcces().InsertDocument(new SavedDocuments
            {
                Path = path,
                CreationDate = DateTime.Now,
                DocType = docType
            }, null);
        }

        #endregion

        #region DMV

        /// <summary>
        /// Asks the portal to verify the uploaded document with the issuing state's DMV and keeps
        /// the answer in EnterpriseInfo.DMVModels. True only when every service answered without
        /// error and no verified field of any profile failed to match.
        /// </summary>
        public bool DMVApiCall(string documentId)
        {
            EnterpriseInfo.DMVModels = null;
            if (string.IsNullOrEmpty(documentId))
            {
                Logger.Warn("DMV check skipped: the document has no PALIDIN document id.");
                return false;
            }

            try
            {
                RestRequest request = new RestRequest($"api/documents/dmv/{documentId}?state={EnterpriseInfo.PalidinStateId}", Method.Post);
                request.AddJsonBody(EnterpriseInfo.Dmv_transaction ?? new HistoryDocument());
                RestResponse response = FFDataAPIService.SendFFAPIRequest(request);
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Logger.Warn($"DMV check failed: {response.StatusCode}::{response.Content}");
                    return false;
                }

                List<DMVModel> models = JsonConvert.DeserializeObject<List<DMVModel>>(response.Content) ?? new List<DMVModel>();
                foreach (DMVModel model in models)
                {
                    model.Profiles = model.Profiles ?? new List<DMV_Profiles>();
                    foreach (DMV_Profiles profile in model.Profiles.Where(p => p.FirstName != null))
                    {
                        profile.FNameConverter();
                    }
                }
                EnterpriseInfo.DMVModels = models;

                return models.Any() && models.All(m => string.IsNullOrEmpty(m.Error) && m.Profiles.Any()
                    && m.Profiles.All(p => p.DriverLicenseVerificationResult != null
                        && !typeof(DMV_DriverLicenseVerificationResult).GetProperties().Any(f => false.Equals(f.GetValue(p.DriverLicenseVerificationResult)))));
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "DMV check failed: " + ex.Message);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Adds or removes the machine's Run entry that starts PALIDIN with Windows. False when the
        /// registry cannot be written (no administrator rights).
        /// </summary>
        public bool SetWindowsStartup(bool launchAtStartup)
        {
            try
            {
                using (RegistryKey run = Registry.LocalMachine.CreateSubKey(STARTUP_RUN_KEY))
                {
                    if (launchAtStartup)
                        run.SetValue(STARTUP_VALUE_NAME, $"\"{Application.ExecutablePath}\"");
                    else
                        run.DeleteValue(STARTUP_VALUE_NAME, false);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Unable to set the startup registry entry: " + ex.Message);
                return false;
            }
        }
    }
}
