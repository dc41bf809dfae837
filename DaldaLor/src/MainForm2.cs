/*
 * Runs the main window of a document-scanning desktop app built on Telerik WinForms controls. It
 * purges old saved files, chooses and opens a document engine, and shows each scanned document's
 * results across tab panels that are built when first opened. Construction runs the auto-purges
 * and the unit deactivation check. Load handles the single-instance guard, applies any
 * command-line registration, creates Program.ENGINE and opens its session. Shown fills default
 * folders, reads licence data and refreshes the reader. Engine callbacks lead to
 * ProcessDocumentComplete, which fills results and saves sample and report on a worker task; the
 * static Program.ENGINE, SettingsManager settings and logger are shared across the form.
 */
using AssureTec.AssureID.SDK;
using LiteDB;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using Timer = System.Windows.Forms.Timer;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.DocEngines.Drarimex;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enums;
using DaldaLor.Forms;
using DaldaLor.Panels;
using DaldaLor.Presenters;
using DaldaLor.Properties;
using DaldaLor.Utils;

namespace DaldaLor
{
    public partial class MainForm2 : ShapedForm
    {
        /// <summary>
        /// Created in the constructor, before any event handler runs. Several handlers return early
        /// while it is null, and it saves samples, reports and transaction history.
        /// </summary>
        public MainPresenter Presenter;
        public FrmFlipDoc DocumentFlipForm;
        /// <summary>
        /// Static and reassigned. Each purge method points it at its own named logger, and
        /// MainForm2_Load then sets the file logger, so members that log after construction depend
        /// on Load having run.
        /// </summary>
        private static Logger logger;
        /// <summary>
        /// January 1 of year 1, equal to DateTime.MinValue. A licence date equal to it is treated
        /// as no date at all rather than as an expired one.
        /// </summary>
        private readonly DateTime dt2 = new DateTime(1, 1, 1);
        /// <summary>
        /// Its library version and licence information feed the version and expiry labels when the
        /// Sentinel engine is in use.
        /// </summary>
        private readonly AssureIDSession assureSession = new AssureIDSession();
        /// <summary>
        /// Settings pages on which the profile dropdown is enabled. ControlProfileSelector compares
        /// page names against this list exactly, so a renamed page drops out.
        /// </summary>
        private readonly List<string> profilePages = new List<string> { "pvpDataManagement", "pvpSettingsDisplay", "pvpCustomFields", "pvpSettingsReport" };
        protected Guid UnitKey { get; set; }
        /// <summary>
        /// Created on first use by ProcessDocumentComplete. When it fires it clears the results and
        /// returns to the home tab, and any change of results tab stops it.
        /// </summary>
        private Timer autoClearTimer;
        /// <summary>
        /// Minimises the window once after the popup auto-hide duration. It is started only when
        /// the popup is enabled and the duration is positive.
        /// </summary>
        private Timer autoHideTimer;
        /// <summary>
        /// Held in a field so the named mutex stays open for the life of the form. While it exists,
        /// a second instance finds the name already created.
        /// </summary>
        private System.Threading.Mutex mutex;

        /// <summary>
        /// These static paths are computed once from the user's Documents folder when the type is
        /// first used, and CreateDefaultFolders builds the folders they name.
        /// </summary>
        public static string DocumentsPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        public static string PalidinDocFolderPath = Path.Combine(DocumentsPath, "Palidin");
        public static string SamplesPath = Path.Combine(DocumentsPath, @"Palidin\Samples");
        public static string TransRepPath = Path.Combine(DocumentsPath, @"Palidin\Reports");

        //panels
        private ResultsGeneral generalResultsPanel;
        /// <summary>
        /// Result panels are created when their tab is first shown with an empty page and are
        /// disposed by ResetAllResults, so between documents each may be null or already disposed.
        /// </summary>
        private ResultsImages2 imagesResultsPanel;
        private ResultsBiographicDynamic bioResultsPanel;
        private ResultsDMV dmvResultsPanel;
        private ResultsAuthentication authResultsPanel;
        private ResultsTransactionReport transReportViewerPanel;
        private ResultsChipData ChipDataPanel;
        /// <summary>
        /// Assigned only in the constructor. When true, the main tabs are disabled and the app
        /// stays open showing a licence message.
        /// </summary>
        public readonly bool UnitMustBeDeactivated;
        /// <summary>
        /// Set false before each document's save task starts and set true by DoWorkSample.
        /// DoWorkReport polls it so the sample is saved before the report.
        /// </summary>
        public bool isSampleSaved;
        public bool isReportSaved;
        /// <summary>
        /// Tracks whether the DMV page is already out of the results view, so a second hide does
        /// not remove or dispose it again.
        /// </summary>
        private bool removed;

        /// <summary>
        /// Container of designer-created components, disposed in Dispose. The controls below are
        /// built by InitializeComponent.
        /// </summary>
        private IContainer components;
        private RadTitleBar radTitleBar1;
        private RadPageView rpvTop;
        private RadPageViewPage pvpResultsParent;
        private RadPageViewPage pvpSettingsParent;
        private RadPageViewPage pvpExportsParent;
        private RadPageViewPage pvpSupportParent;
        private RadPageView rpvResults;
        private RadPageViewPage pvpResultsMain;
        private RadPageViewPage pvpResultsImages;
        private RadPageViewPage pvpResultsBiographic;
        private RadPageViewPage pvpResultsDMV;
        private RadPageViewPage pvpResultsAuthentication;
        private RadPageViewPage pvpResultsChip;
        private RadPageViewPage pvpResultsReport;
        private RadPageViewPage pvpHomeParent;
        private RadStatusStrip radStatusStrip1;
        private RadLabelElement lblExceptionMessage;
        private RadPageView rpvSettings;
        private RadPageViewPage pvpSettingsAuth;
        private RadPageViewPage pvpSettingsExpired;
        private RadPageViewPage pvpAgeVerification;
        private RadPageViewPage pvpSettingsPopup;
        private RadPageViewPage pvpSettingsDisplay;
        private RadPageViewPage pvpSettingsSampling;
        private RadPageViewPage pvpSettingsReport;
        private RadPageViewPage pvpCustomFields;
        private SettingsAuth _settingsAuth1;
        private SettingsExpired _settingsExpired1;
        private SettingsAgeVerification _settingsAgeVerification1;
        private SettingsCustomFields _settingsCustomFields1;
        private SettingsPopup _settingsPopup1;
        private SettingsDisplay _settingsDisplay1;
        private SettingsSampleCollection _settingsSampleCollection1;
        private SettingsTransactionReport _settingsTransactionReport1;
        private RoundRectShape roundRectShape1;
        private SettingsExports _settingsExports1;
        private SupportPanel supportPanel;
        private RadLabel lblVersion;
        private RadLabel lblAssureVersion;
        private RadLabel lblExpDate;
        private RadLabel lblMachineName;
        private TelerikMetroBlueTheme telerikMetroBlueTheme1;
        private RadThemeManager radThemeManager1;
        private RadLabel lblScannerStatus;
        private RadLabel lblEventMessages;
        private RadLabel lblUnitId;
        private RadLabel lblUnitIdAbout;
        private RadLabel lblAcuLicenseKeyAbout;
        private TableLayoutPanel tableLayoutPanel1;
        private BackgroundWorker backgroundWorkerSample;
        private BackgroundWorker backgroundWorkerReport;
        private RadPageViewPage pvpDataManagement;
        private SettingsDataManagement _settingsDataManagement1;
        private RadPageViewPage pvpEnterprise;
        private SettingsEnterprise _settingsEnterprise1;
        private RadPanel radPanel1;
        private RadPageViewPage pvpSettingsGeneral;
        private SettingsGeneral _settingsGeneral1;
        private RadButton btnAbout;
        private RadDropDownList ddlSettingsProfile;
        private RadLabel radLabel1;
        private RadPageViewPage pvpScanProfiles;
        private SettingsProfiles _settingsProfiles1;

        public MainForm2()
        {
            // Builds the designer controls first, because the deactivation branch below writes to
            // labels and pages it creates.
            InitializeComponent();

            Presenter = new MainPresenter();

            StartPosition = FormStartPosition.CenterScreen;
            // Stored globally before Load, which passes it to the settings-file download for a new
            // registration.
            LicenseSettings.GlobalUnitId = QUATAVOUtility.GetPALIDINUnitKey();

            // The purges run once per start, at construction, before any engine exists. Each only
            // touches files that the database lists for its kind.
            if (SettingsManager.SETTINGS.TransactionPurgeToggle == true)
            {
                EraseDocTransaction();
            }

            if (SettingsManager.SETTINGS.SamplePurgeToggle == true)
            {
                EraseDocSample();
            }

            //Before loading the application, we have to check if the the license is in grace period
            DeactivateUnitDataAcces da = new DeactivateUnitDataAcces("");
            try
            {
                // Any exception from this lookup is only written to the console and leaves the
                // flag false, so the app opens normally.
                UnitMustBeDeactivated = da.CheckStatusCodeMustDeactivateUnit(TenantDetailsManager.TenantId.Value);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // The home, results, settings and exports tabs are disabled. The support tab and the
            // About button are not touched here.
            if (UnitMustBeDeactivated)
            {
                lblEventMessages.Text = "Palidin license expired, contact support for more information.";
                pvpHomeParent.Enabled = false;
                pvpResultsParent.Enabled = false;
                pvpSettingsParent.Enabled = false;
                pvpExportsParent.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes saved transaction-report files older than the configured age and stamps each
        /// deleted record with the deletion time.
        /// </summary>
        private void EraseDocTransaction()
        {
            logger = LogManager.GetLogger("TransactionRep AutoPurge");
            // The unit text must be exactly Days, Weeks, Months or Years. Any other value,
            // including null, matches no branch and nothing is deleted.
            string purgeDocsTransactionTimeLapse = SettingsManager.SETTINGS.PurgeDocsTransactionTimeLapse;
            int purgeDocsTransactionTimeNum = SettingsManager.SETTINGS.PurgeDocsTransactionTimeNum;
            PurgeDataAcces da = new PurgeDataAcces();
            logger.Info("Obtaining Files");
            // Each record's Path is checked on disk. FileInfo reports a missing file's creation
            // time as a very early date, so a missing file counts as old. Delete on a missing file
            // does not throw, so its record is still stamped.
            List<SavedDocuments> purgeDocsTransactionlist = da.GetSavedDocuments("TransactionReport");

            if (purgeDocsTransactionTimeLapse == "Days")
            {
                logger.Info("Timelapse in Days");
                foreach (SavedDocuments purgeDocsTransaction in purgeDocsTransactionlist)
                {
                    ObjectId purgeDocsTransactionId = purgeDocsTransaction.Id;
                    FileInfo file = new FileInfo(purgeDocsTransaction.Path);
                    // The cutoff is now minus the count. With 30 days, a file created 31 days ago
                    // is deleted and one created 29 days ago is kept.
                    if (file.CreationTime < DateTime.Now.AddDays(-purgeDocsTransactionTimeNum))
                    {
                        try
                        {
                            file.Delete();
                            // The stamp comes only after Delete succeeds. A failed delete skips
                            // the stamp, is logged, and the loop moves on to the next file.
                            da.SetDeletionDate(purgeDocsTransactionId, DateTime.Now);
                        }
                        catch (Exception ex)
                        {
                            logger.Info("There was a problem deleting the file");
                            logger.Warn(ex.Message);
                        }
                    }
                }
            }
            else if (purgeDocsTransactionTimeLapse == "Weeks")
            {
                logger.Info("Timelapse in Weeks");
                foreach (SavedDocuments purgeDocsTransaction in purgeDocsTransactionlist)
                {
                    ObjectId purgeDocsTransactionId = purgeDocsTransaction.Id;
                    FileInfo file = new FileInfo(purgeDocsTransaction.Path);
                    // A week count becomes days: 2 weeks gives 14, so the cutoff is 14 days before
                    // now.
                    int daysBack = purgeDocsTransactionTimeNum * 7;
                    if (file.CreationTime < DateTime.Now.AddDays(-daysBack))
                    {
                        try
                        {
                            file.Delete();
                            da.SetDeletionDate(purgeDocsTransactionId, DateTime.Now);
                        }
                        catch (Exception ex)
                        {
                            logger.Info("There was a problem deleting the file");
                            logger.Warn(ex.Message);
                        }
                    }
                }
            }
            else if (purgeDocsTransactionTimeLapse == "Months")
            {
                logger.Info("Timelapse in Months");
                foreach (SavedDocuments purgeDocsTransaction in purgeDocsTransactionlist)
                {
                    ObjectId purgeDocsTransactionId = purgeDocsTransaction.Id;
                    FileInfo file = new FileInfo(purgeDocsTransaction.Path);
                    // Calendar months are used, so one month back from the 31st lands on the last
                    // day of a shorter month.
                    if (file.CreationTime < DateTime.Now.AddMonths(-purgeDocsTransactionTimeNum))
                    {
                        try
                        {
                            file.Delete();
                            da.SetDeletionDate(purgeDocsTransactionId, DateTime.Now);
                        }
                        catch (Exception ex)
                        {
                            logger.Info("There was a problem deleting the file");
                            logger.Warn(ex.Message);
                        }
                    }
                }
            }
            else if (purgeDocsTransactionTimeLapse == "Years")
            {
                logger.Info("Timelapse in Years");
                foreach (SavedDocuments purgeDocsTransaction in purgeDocsTransactionlist)
                {
                    ObjectId purgeDocsTransactionId = purgeDocsTransaction.Id;
                    FileInfo file = new FileInfo(purgeDocsTransaction.Path);
                    // A count of 1 removes files created more than one calendar year before now.
                    if (file.CreationTime < DateTime.Now.AddYears(-purgeDocsTransactionTimeNum))
                    {
                        try
                        {
                            file.Delete();
                            da.SetDeletionDate(purgeDocsTransactionId, DateTime.Now);
                        }
                        catch (Exception ex)
                        {
                            logger.Info("There was a problem deleting the file");
                            logger.Warn(ex.Message);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Follows the same per-unit branches as EraseDocTransaction, but for records of kind
        /// Sample, with the sample age settings and its own logger name.
        /// </summary>
        private void EraseDocSample()
        {
            logger = LogManager.GetLogger("SampleAutoPurge");
            string purgeDocsSampleTimeLapse = SettingsManager.SETTINGS.PurgeDocsSampleTimeLapse;
            int purgeDocsSampleTimeNum = SettingsManager.SETTINGS.PurgeDocsSampleTimeNum;
            PurgeDataAcces da = new PurgeDataAcces();
            logger.Info("Obtaining Sample Files");
            List<SavedDocuments> purgeDocsSamplelist = da.GetSavedDocuments("Sample");

            // As with transaction reports, an unrecognised unit text deletes nothing.
            if (purgeDocsSampleTimeLapse == "Days")
            {
                logger.Info("Timelapse in days");
                foreach (SavedDocuments purgeDocsSample in purgeDocsSamplelist)
                {
                    ObjectId purgeDocsSampleId = purgeDocsSample.Id;
                    FileInfo file = new FileInfo(purgeDocsSample.Path);
                    if (file.CreationTime < DateTime.Now.AddDays(-purgeDocsSampleTimeNum))
                    {
                        try
                        {
                            // Only a file that was actually deleted has its deletion date written.
                            file.Delete();
                            da.SetDeletionDate(purgeDocsSampleId, DateTime.Now);
                        }
                        catch (Exception ex)
                        {
                            logger.Info("There was a problem deleting the file");
                            logger.Warn(ex.Message);
                        }
                    }
                }
            }
            else if (purgeDocsSampleTimeLapse == "Weeks")
            {
                logger.Info("Timelapse in Weeks");
                foreach (SavedDocuments purgeDocsSample in purgeDocsSamplelist)
                {
                    ObjectId purgeDocsSampleId = purgeDocsSample.Id;
                    FileInfo file = new FileInfo(purgeDocsSample.Path);
                    // For example, 3 weeks becomes 21 days back from now.
                    int daysBack = purgeDocsSampleTimeNum * 7;
                    if (file.CreationTime < DateTime.Now.AddDays(-daysBack))
                    {
                        try
                        {
                            file.Delete();
                            da.SetDeletionDate(purgeDocsSampleId, DateTime.Now);
                        }
                        catch (Exception ex)
                        {
                            logger.Info("There was a problem deleting the file");
                            logger.Warn(ex.Message);
                        }
                    }
                }
            }
            else if (purgeDocsSampleTimeLapse == "Months")
            {
                logger.Info("Timelapse in Months");
                foreach (SavedDocuments purgeDocsSample in purgeDocsSamplelist)
                {
                    ObjectId purgeDocsSampleId = purgeDocsSample.Id;
                    FileInfo file = new FileInfo(purgeDocsSample.Path);
                    if (file.CreationTime < DateTime.Now.AddMonths(-purgeDocsSampleTimeNum))
                    {
                        try
                        {
                            file.Delete();
                            da.SetDeletionDate(purgeDocsSampleId, DateTime.Now);
                        }
                        catch (Exception ex)
                        {
                            logger.Info("There was a problem deleting the file");
                            logger.Warn(ex.Message);
                        }
                    }
                }
            }
            else if (purgeDocsSampleTimeLapse == "Years")
            {
                logger.Info("Timelapse in Years");
                foreach (SavedDocuments purgeDocsSample in purgeDocsSamplelist)
                {
                    ObjectId purgeDocsSampleId = purgeDocsSample.Id;
                    FileInfo file = new FileInfo(purgeDocsSample.Path);
                    if (file.CreationTime < DateTime.Now.AddYears(-purgeDocsSampleTimeNum))
                    {
                        try
                        {
                            file.Delete();
                            da.SetDeletionDate(purgeDocsSampleId, DateTime.Now);
                        }
                        catch (Exception ex)
                        {
                            logger.Info("There was a problem deleting the file");
                            logger.Warn(ex.Message);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// This check is made when we have to apply a settings file that maybe needs Sentinel reader connection.
        /// So far this method only works for Sentinel Engine, since the settings file is completely related to the IDGnostics reader.
        /// </summary>
        /// <returns>True if engine in use is Sentinel and can connect with the reader, False is Drarimex or the connection with sentinle engine fails.</returns>
        private bool CheckEngineOnRegistration(bool needsRegistration)
        {
            // Logs through the file logger, so this must run after MainForm2_Load has set it.
            logger.Info($"Checking engine: [REGISTRATION] - {needsRegistration}");

            // Returns true only for Sentinel with registration requested. Drarimex, or no
            // registration needed, gives false.
            if (Program.ENGINE.EngineType == enumEngines.Acuant && needsRegistration)
            {
                logger.Info("Engine in use: Sentinel");
                return true;
            }
            else if (Program.ENGINE.EngineType == enumEngines.Drarimex && needsRegistration)
            {
                // Drarimex logs its own name but still returns false, so a registration on that
                // engine never downloads a settings file.
                logger.Info("Engine in use: Drarimex");
                return false;
            }
            return false;
        }

        /// <summary>
        /// Create the default folders in a new location for auto update feature
        /// </summary>
        private void CreateDefaultFolders()
        {
            try
            {
                // All work happens only when the Palidin folder is missing. If it already exists,
                // absent Samples or Reports subfolders are not created here.
                if (!Directory.Exists(PalidinDocFolderPath))
                {
                    
                    // The path is rebuilt from the Documents folder instead of read from the
                    // static fields; both name the same place.
                    Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), @"Palidin"));
                    logger.Trace("[PalidinDocuments] PalidinDocuments folder created in Documents folder");

                    // Confirms the create worked before building subfolders inside it.
                    if (Directory.Exists(PalidinDocFolderPath))
                    {
                        if (!Directory.Exists(SamplesPath))
                        {
                            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), @"Palidin\Samples"));
                            logger.Trace("[PalidinDocuments] Samples folder created in Documents folder");

                            // Only a save path still at the relative default is redirected; a
                            // user-chosen path is kept. For example, ./ becomes
                            // Documents\Palidin\Samples and is saved at once.
                            if (SettingsManager.SETTINGS.SampleSaveToPath == "./")
                            {
                                SettingsManager.SETTINGS.SampleSaveToPath = SamplesPath;
                                UVSettingMgr.Save(SettingsManager.SETTINGS, true);
                                logger.Trace("[PalidinDocuments] Samples save path set to Samples folder in Documents folder");
                            }
                        }

                        if (!Directory.Exists(TransRepPath))
                        {
                            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), @"Palidin\Reports"));
                            logger.Trace("[PalidinDocuments] TransactionReports folder created in Documents folder");

                            if (SettingsManager.SETTINGS.ReportSaveToPath == "./")
                            {
                                SettingsManager.SETTINGS.ReportSaveToPath = TransRepPath;
                                UVSettingMgr.Save(SettingsManager.SETTINGS, true);
                                logger.Trace("[PalidinDocuments] Transaction Reports save path set to Transaction Reports folder in Documents folder");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and startup continues, and the save paths then keep their
                // previous values.
                logger.Error(ex, "[PalidinDocuments] Error creating PalidinDocuments folder in Documents folder: " + ex.Message);
            }
        }

        /// <summary>
        /// Check from the registry what Engine we have to use, and Initialize it. 
        /// If the engine in the registry has something else we default it to Sentinel (obsulete after 2021).
        /// </summary>
        private void InitializeDocEngine()
        {
            // The engine text comes from the registry. The service is asked only when that read
            // fails or gives an empty or placeholder value.
            EngineService es = new EngineService("");
            
            string docEngine;
            try
            {
                docEngine = QUATAVOUtility.GetDocEngine();
            }
            catch (Exception)
            {
                // No DOCENGINE value in the registry.
                docEngine = "ERROR";
            }
            // For example, a missing registry value sets ERROR, and the API answer for the unit
            // key then replaces it. If the API also answers ERROR or ENGINE, the switch ends the
            // app.
            if(docEngine == "ERROR" || string.IsNullOrEmpty(docEngine) || docEngine == "ENGINE")
            {
                docEngine = es.CheckEngineByApi(QUATAVOUtility.GetPALIDINUnitKey());
            }
            
            logger.Trace($"[InitializeDocEngine] - Doc Engine found: {docEngine}.");
            // DRARIMEX and VS2 map to Drarimex, and ACUANT and AT1 map to Sentinel. Any other
            // unknown text falls back to Sentinel.
            switch (docEngine)
            {
                case "DRARIMEX":
                    Program.ENGINE = new Drarimex(this, Presenter);
                    break;
                case "VS2":
                    Program.ENGINE = new Drarimex(this, Presenter);
                    break;
                case "ACUANT":
                    Program.ENGINE = new Sentinel(this, Presenter);
                    break;
                case "AT1":
                    Program.ENGINE = new Sentinel(this, Presenter);
                    break;
                // These two cases create no engine. They show an error and request application
                // exit.
                case "ENGINE":
                    logger.Error($"[InitializeDocEngine] - Error reading Engine from Registry. TenantId: {TenantDetailsManager.TenantDetails.TenantId}. Machine name: {Environment.MachineName}");
                    MessageBox.Show("There was an error while loading the ENGINE, please contact support.", "Error loading ENGINE", MessageBoxButtons.OK);
                    Application.Exit();
                    break;
                case "ERROR":
                    logger.Error($"[InitializeDocEngine] - Error reading Engine from Registry. TenantId: {TenantDetailsManager.TenantDetails.TenantId}. Machine name: {Environment.MachineName}");
                    MessageBox.Show("There was an error while loading the ENGINE, please contact support.", "Error loading ENGINE", MessageBoxButtons.OK);
                    Application.Exit();
                    break;
                // Any other text still creates a Sentinel engine, but it is logged as an error
                // together with the tenant and machine.
                default:
                    Program.ENGINE = new Sentinel(this, Presenter);
                    logger.Error($"[InitializeDocEngine] - Error reading Engine from Registry. Defaulted to Sentinel. TenantId: {TenantDetailsManager.TenantDetails.TenantId}. Machine name: {Environment.MachineName}");
                    break;
            }
        }

        private void Check_Permissions()
        {
            QUATAVOUtility.SetCurrentUser(new List<string>(), string.Empty);

            // When only admins may change settings and the current user is not one, the settings
            // tab is removed rather than hidden. Nothing in this form adds it back.
            if (((SettingsManager.SETTINGS.AllowAnyUserToModify == false) && (UVSettingMgr.IsUserAdmin == false)))
            {
                // Layout is suspended around the removal so the tab strip lays out once.
                this.SuspendLayout();
                rpvTop.Pages.Remove(rpvTop.Pages["pvpSettingsParent"]);
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Runs before the window is first shown: it chooses the engine and opens its session, so
        /// MainForm2_Shown and the engine events can use Program.ENGINE.
        /// </summary>
        private void MainForm2_Load(object sender, EventArgs e)
        {
            // The file logger is set first because every later startup step logs through it.
            logger = LogManager.GetLogger("file");

            // Runs before registration and engine setup, so a second instance is reported before
            // anything else.
            Check_Instances();

            // The command-line registration is written when the unit has no tenant yet, or over the
            // stored one with -o. A start without arguments, or with a bad one, has none (null).
            var appArgTenant = TenantDetailsManager.AppArg_TenantDetail;
            // With arguments and no stored tenant, this is true. With arguments and a stored
            // tenant, it is true only with the force flag. Without arguments, it is false.
            bool needsRegistration = appArgTenant != null && (TenantDetailsManager.TenantId == null || Program.AppArg_ForceRegistration);
            if (needsRegistration)
            {
                // Starts from the stored details so other fields survive. Edition is always
                // replaced, and TenantId only when the argument carries a non-empty one.
                var t = TenantDetailsManager.GetPALIDINTenantDetails();
                t.Edition = appArgTenant.Edition;
                if (appArgTenant.TenantId != Guid.Empty)
                {
                    t.TenantId = appArgTenant.TenantId;
                }
                TenantDetailsManager.SavePALIDINTenantDetails(t, logger);
                // Re-read after saving so the cached details match what was written.
                TenantDetailsManager.TenantDetails = TenantDetailsManager.GetPALIDINTenantDetails();
            }

            // Program.ENGINE must exist before setup and open, because Shown and the engine event
            // handlers all call it.
            InitializeDocEngine();
            Program.ENGINE.SetupEngineSession();
            Program.ENGINE.OpenSession();

            // A new registration takes the settings file assigned to the unit, before the settings
            // are used below.
            if (CheckEngineOnRegistration(needsRegistration) && UVSettingMgr.GetNewSettingsFile(LicenseSettings.GlobalUnitId) == 1)
            {
                SettingsManager.TOPSETTINGS = UVSettingMgr.LoadGroup();
            }

            // Permissions and folders come after a possible settings download, so they act on the
            // new settings.
            Check_Permissions();
            CreateDefaultFolders();

            lblVersion.Text = $"PALIDIN v.{Program.RELEASE_VERSION}";
        }

        private void MainForm2_Shown(object sender, EventArgs e)
        {
            QUATAVOUtility.SetCurrentUser(new List<string>(), string.Empty);

            // Clears leftover status text. The helper uses Invoke, which needs the window handle
            // that exists once the form is shown.
            ShowStatusBarMessage(string.Empty);

            // Runs on every start, before the save-path defaults are filled, so the counter prompt
            // can appear right at startup.
            Presenter.PurgeHistoryData();
            WarnTransactionCounter();

            // An empty sample path gets the Documents folder plus the system folder entry. The two
            // are joined by plain concatenation, so any separator must come from the entry.
            if (string.IsNullOrEmpty(SettingsManager.SETTINGS.SampleSaveToPath))
            {
                string defaultSampleFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) +
                         UVGlobals.SystemFolders[SaveToType.SampleFile];

                // Prepares the folder before the setting points at it, then saves the settings.
                FileName.PrepareDirectoryAndFilename(defaultSampleFolder, string.Empty);
                SettingsManager.SETTINGS.SampleSaveToPath = defaultSampleFolder;
                UVSettingMgr.Save(SettingsManager.SETTINGS);
            }

            if (string.IsNullOrEmpty(SettingsManager.SETTINGS.ReportSaveToPath))
            {
                string defaultReportFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) +
                         UVGlobals.SystemFolders[SaveToType.TransactionReport];

                // Same default handling as the sample path, using the transaction-report entry.
                FileName.PrepareDirectoryAndFilename(defaultReportFolder, string.Empty);
                SettingsManager.SETTINGS.ReportSaveToPath = defaultReportFolder;
                UVSettingMgr.Save(SettingsManager.SETTINGS);
            }

                // The Sentinel engine cannot work without the AssureID library file, so its
                // absence ends the app. Drarimex skips this check.
                if (Program.ENGINE.EngineType == enumEngines.Acuant && (!SettingsManager.ValidateFile(KeyStrings.LIBRARY_PATH)))
                {
                    MessageBox.Show("PALIDIN was unable to find AssureID library. Please verify the installation.");
                    logger.Error("[Error reading AssureID library] Library not found.");
                    Application.Exit();
                }

            // Licence expiry and key come from the active engine and are stored globally for the
            // health check, the labels and the About box.
            LicenseSettings.AcuantLicenseKeyExpirationDateGlobal = Program.ENGINE.GetLicenseExpirationDate();
            LicenseSettings.AcuantLicenseKey = Program.ENGINE.GetLicenseKey();
            
            // A tenant is looked up and stored only when none is stored yet.
            GetTenantId(LicenseSettings.AcuantLicenseKey, Program.ENGINE.ToString());

            UVHealthChecker.DoUnitHealthCheck(Program.ENGINE.GetEngineLibraryVersion(), Program.ENGINE.GetEngineServiceVersion(), LicenseSettings.AcuantLicenseKey, Program.ENGINE.EngineType.ToString(), LicenseSettings.AcuantLicenseKeyExpirationDateGlobal);
            GetLicenseExpirationDate(); // Upserts the expiration date into the local database

            // Sentinel labels are built from the local AssureID session; other engines supply
            // their own label text.
            if (Program.ENGINE.EngineType == enumEngines.Acuant)
            {
                SetAssureVersionStrings();
            }
            else
            {
                SetEngineVersionLabels();
            }

            // A past expiry date shows an alert once per start. The minimum date means no date was
            // read, and it gives no alert.
            if((LicenseSettings.AcuantLicenseKeyExpirationDateGlobal< DateTime.Now) && (LicenseSettings.AcuantLicenseKeyExpirationDateGlobal != dt2))
            {
                // Only the label's text is used; the label itself is never added to the form.
                Label lblExpired = new Label { Text = "EXPIRED", ForeColor = System.Drawing.Color.Red, BackColor = System.Drawing.Color.Red };
                MessageBox.Show("Your License has " + lblExpired.Text+ ". Please contact Solteto at: 1 (800) 555-0100 to renew your license.", "Alert", MessageBoxButtons.OK);
            }
           
            // Runs last, after all license and version labels are set.
            Program.ENGINE.RefreshReaderStatus();
           
        }

        /// <summary>
        /// Get TenantId from NEW endpoint in FF API. If the TenantId does not exist in the CurrentMachine/TenantDetails registry,
        /// it consume the endpoint and saves the data into the registry with the tenantid given in the api response.
        /// </summary>
        /// <param name="acuantLicenseKey"></param>
        /// <param name="doc_engine"></param>
        public void GetTenantId(string acuantLicenseKey, string doc_engine)
        {
            try
            {
                var t = TenantDetailsManager.GetPALIDINTenantDetails();
                // This reads as TenantId == null, so an already stored tenant skips the lookup
                // entirely.
                if (!(t.TenantId != null))
                { // Looks the tenant up by the engine licence key
                    Guid ffcustomerId = QUATAVOUtility.GetRalvaZaCustomerByDocEngineKey(acuantLicenseKey, doc_engine);

                    // An empty Guid means no match. Nothing is saved, and the unit keeps no tenant
                    // until a later start finds one.
                    if (ffcustomerId != Guid.Empty)
                    {
                        t.TenantId = ffcustomerId;
                        TenantDetailsManager.SavePALIDINTenantDetails(t, logger);
                                TenantDetailsManager.TenantDetails = TenantDetailsManager.GetPALIDINTenantDetails();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged as warnings, so startup carries on without a tenant.
                logger.Warn("Error retriving Tenant Id " + ex.Message);
            }
        }

        private void GetLicenseExpirationDate()
        {
            // Reads the stored record, overwrites its expiry, version, unit and auto-update fields
            // with current values, and writes it back. Fields not set here keep their stored
            // values.
            LocalDataAccess localData = new LocalDataAccess();
            ExpirationDate expirationDate = localData.GetLicenseExpiration();
            expirationDate.ExpirationDateValue = LicenseSettings.AcuantLicenseKeyExpirationDateGlobal;
            expirationDate.PalidinVersion = Program.RELEASE_VERSION;
            expirationDate.UnitId = QUATAVOUtility.GetPALIDINUnitKey();
            expirationDate.AutoUpdatesEnabled = SettingsManager.SETTINGS.EnableAutoUpdate;
            localData.UpsertExpirationDate(expirationDate);
        }

        /// <summary>
        /// to check if there's another instance of this app
        /// </summary>
        private void Check_Instances()
        {
            try
            {
                bool createdNew;
                // The Global prefix shares the name across all user sessions on the machine, so a
                // second login also finds the first instance.
                string exclusiveAppAssemblyName = @"Global\PALIDIN-DESKTOP-APP-MUTEX";
                // The mutex is not owned at creation. Detection relies only on createdNew, which
                // is false when the name already exists.
                mutex = new System.Threading.Mutex(false, exclusiveAppAssemblyName, out createdNew);

                if (!createdNew)
                //another instance is running
                {
                    MessageBox.Show("There is another Instance of PALIDIN running on this machine");
                    Application.Exit();
                }
                //make sure of mutex is not cleaned up early by unmanaged optimization
                System.GC.KeepAlive(mutex);
            }
            catch (Exception)
            {
                // Any failure while creating the mutex is treated like a second instance and
                // requests exit.
                MessageBox.Show("There is another Instance of PALIDIN running on this machine");
                Application.Exit();
            }
        }

        private void SetAssureVersionStrings()
        {
            lblExpDate.ForeColor = Color.Black;

            //Set AssureID version label
            if (assureSession.LibraryVersion.Major != 0)
            {
                lblAssureVersion.Text = $" v.{GetSentinelFileVersion()}" + $"            Library v.{(assureSession.LibraryVersion)} ";

                // The minimum date is always before now, so this test reduces to the date being
                // the minimum, which is shown as offline. A real past date falls through to the
                // expired branch.
                if (assureSession.LicenseInfo.MaintenanceExpirationDate < DateTime.Now && assureSession.LicenseInfo.MaintenanceExpirationDate == dt2)
                {
                    lblExpDate.Text = "  DOC AUTH ENGINE OFFLINE";
                    lblExpDate.ForeColor = Color.Red;

                    lblUnitId.Text = "      Device: " + Environment.MachineName;
                    // Offline and expired both move the unit label to a fixed spot, so the device
                    // name sits beside the red text.
                    lblUnitId.Location = new System.Drawing.Point(585, 8); 

                }
                 //Set the expiration date label and checking if the date is expired
                else if (assureSession.LicenseInfo.MaintenanceExpirationDate < DateTime.Now)
                {
                    lblExpDate.Text = "  LICENSE EXPIRED!";
                    lblExpDate.ForeColor = Color.Red;

                    lblUnitId.Text = "      Device: " + Environment.MachineName;
                    lblUnitId.Location = new System.Drawing.Point(585, 8); 

                }
                else
                {
                    // A valid date shows expiry and device in one label, so the unit label is
                    // emptied.
                    lblExpDate.Text = $"  Lic. Expiration: {assureSession.LicenseInfo.MaintenanceExpirationDate:MMM dd, yyyy}          Device: {System.Environment.MachineName}";
                    lblUnitId.Text = "";

                    lblExpDate.ForeColor = Color.Black;
                }

            }

            else
            {
                lblAssureVersion.Text = "AssureID v." + GetSentinelFileVersion() + "    Library version: not connected";

                //Set the expiration date label and checking if the date is expired
                if ((LicenseSettings.AcuantLicenseKeyExpirationDateGlobal < DateTime.Now) && (LicenseSettings.AcuantLicenseKeyExpirationDateGlobal == dt2))
                {
                    lblExpDate.Text = "  DOC AUTH ENGINE OFFLINE";
                    lblExpDate.ForeColor = Color.Red;

                    lblUnitId.Text = "      Device: " + Environment.MachineName;
                    // In this branch the version label is moved instead of the unit label.
                    lblVersion.Location = new System.Drawing.Point(450, 8); 
                }
                else if (LicenseSettings.AcuantLicenseKeyExpirationDateGlobal < DateTime.Now)
                {
                    lblExpDate.Text = "  LICENSE EXPIRED!";
                    lblExpDate.ForeColor = Color.Red;

                    lblUnitId.Text = "      Device: " + Environment.MachineName;
                    lblVersion.Location = new System.Drawing.Point(450, 8); 
                }
                else
                {
                    lblExpDate.Text = $"  Lic. Expiration: {LicenseSettings.AcuantLicenseKeyExpirationDateGlobal:MMM dd, yyyy}          Device: {System.Environment.MachineName}";
                    lblUnitId.Text = "";

                    lblExpDate.ForeColor = Color.Black;
                }
            }

            // Stored globally on every call, whether or not a library is connected.
            TenantDetailsManager.LibraryVersion = assureSession.LibraryVersion.ToString();
        }

        private string GetSentinelFileVersion()
        {
            try
            {
                // Reads the version from the service executable under the 64-bit Program Files
                // folder. Any failure, such as a missing file, falls back to the legacy location.
                return AssemblyName.GetAssemblyName(GetSentinelFileLocationSetting()).Version.ToString();
            }
            catch (Exception)
            {
               return GetSentinelFileVersionLegacy();
            }
        }

        private string GetSentinelFileVersionLegacy()
        {
            try
            {
                // If the legacy path also fails, the error text itself is returned and ends up in
                // the version label.
                return AssemblyName.GetAssemblyName(GetSentinelFileLocationLegacy()).Version.ToString();
            }
            catch (Exception ex)
            {
                logger.Error(ex, $"Cannot read Sentinel location");
                return $"Cannot read Sentinel location";
            }
        }

        private string GetSentinelFileLocationLegacy()
        {
            // Uses the design-time default of the Sentinel_Location setting, not a user-saved
            // value. When no such setting exists, the 32-bit Program Files path is used and a
            // warning is logged.
            foreach (SettingsProperty space in Settings.Default.Properties)
            {
                if (space.Name == "Sentinel_Location")
                {
                    return space.DefaultValue.ToString();
                }
            }

            string path = $"{Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86)}\\Acuant\\AssureID\\bin\\AssureTec.AssureID.Platform.Service.exe";
            logger.Warn($"Customer with Tenant ID: {TenantDetailsManager.TenantId} has a previous version of Sentinel 6.0.6");

            return path;
        }

        private string GetSentinelFileLocationSetting()
        {
            // ProgramW6432 names the 64-bit Program Files folder even in a 32-bit process. If the
            // variable is absent it stays unexpanded, and the version read fails over to the
            // legacy path.
            return $"{Environment.ExpandEnvironmentVariables("%ProgramW6432%")}\\Acuant\\AssureID\\bin\\AssureTec.AssureID.Platform.Service.exe";
        }

        private void ResetAllResults()
        {
            // The DMV answer belongs to the last document, so its report page is not repeated.
            EnterpriseInfo.DMVModels = null;
            // The report viewer gets its own memory release and disposal before the general sweep.
            // The field is nulled so later code builds a new one.
            if (transReportViewerPanel != null)
            {
                transReportViewerPanel.ClearMemory();
                transReportViewerPanel.Dispose();
                transReportViewerPanel = null;
            }

            // Every results page is emptied. The tab handler builds a page's panel again when that
            // page is next shown with no controls.
            DisposeAll(pvpResultsMain);
            DisposeAll(pvpResultsImages);
            DisposeAll(pvpResultsBiographic);
            DisposeAll(pvpResultsDMV);
            DisposeAll(pvpResultsAuthentication);
            DisposeAll(pvpResultsReport);
            DisposeAll(pvpResultsChip);

            generalResultsPanel = new ResultsGeneral();
            bioResultsPanel = new ResultsBiographicDynamic();

            // Only the general panel is placed back, so the main results page is never blank.
            pvpResultsMain.Controls.Add(generalResultsPanel);
            generalResultsPanel.Dock = DockStyle.Fill;

            // Results stay disabled until ProcessDocumentComplete enables them for a finished
            // document.
            pvpResultsParent.Enabled = false;

            ShowStatusBarMessage(string.Empty);

            // New controls need the theme applied explicitly.
            ThemeResolutionService.ApplyThemeToControlTree(generalResultsPanel, Program.ThemeName);
        }

        public void ShowStatusBarMessage(string msg)
        {
            // Invoke runs the update on the UI thread and waits for it, so engine threads can call
            // these helpers. From the UI thread it runs directly.
            Invoke((MethodInvoker)(() =>
            {
                lblExceptionMessage.Text = msg;
            }));
        }

        public void ShowMainFormMessage(string msg)
        {
            Invoke((MethodInvoker)(() =>
            {
                lblEventMessages.Text = msg;
            }));
        }

        public void ShowScannerStatusMessage(string msg)
        {
            Invoke((MethodInvoker)(() =>
            {
                lblScannerStatus.Text = msg;
            }));
        }

        public void SetEngineVersionLabels()
        {
            Invoke((MethodInvoker)(() =>
            {
                // The whole label text comes from the engine.
                lblAssureVersion.Text = Program.ENGINE.GetEngineVersionLabels();
            }));
        }

        private void WarnTransactionCounter()
        {
            // A reset date older than the cutoff is replaced with now and saved, so the prompt
            // quotes a recent start date.
            if (SettingsManager.TOPSETTINGS.TransactionResetDate != null
                && SettingsManager.TOPSETTINGS.TransactionResetDate < new DateTime(2016, 01, 01))
            {
                SettingsManager.TOPSETTINGS.TransactionResetDate = DateTime.Now;
                UVSettingMgr.Save(SettingsManager.TOPSETTINGS);
            }

            // A threshold of zero or less disables the warning. For example, with a threshold of 500
            // the prompt first appears at 501 scans, and answering Yes resets the count to 0.
            if (((SettingsManager.TOPSETTINGS.ScannerUsageThreshold) > 0) &&
                ((SettingsManager.TOPSETTINGS.TransactionCount) >
                 (SettingsManager.TOPSETTINGS.ScannerUsageThreshold)))
            {
                if (MessageBox.Show(
                    string.Format(
                        "This unit has completed {0} scans since {1}, and should now be re-calibrated. Do you want to reset the counter now?",
                        SettingsManager.TOPSETTINGS.TransactionCount,
                        SettingsManager.TOPSETTINGS.TransactionResetDate.GetValueOrDefault().ToShortDateString()),
                    "Scanner Transaction Counter",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SettingsManager.TOPSETTINGS.TransactionCount = 0;
                    SettingsManager.TOPSETTINGS.TransactionResetDate = DateTime.Now;
                    UVSettingMgr.Save(SettingsManager.TOPSETTINGS);
                }
            }
        }

        public void HandleCustomFieldFormClose(object sender, FormClosedEventArgs e)
        {
            // Wired to the custom-field form closing. When neither flag is set, nothing happens
            // and the results stay as they were.
            if (Program.ValidCustomFields)
            {
                ProcessDocumentComplete();
            }
            else if (Program.SkippedReqdCustomFields)
            {
                ShowMainFormMessage("Insert a document to begin scanning.");
                MessageBox.Show("Required custom field was skipped.", "Warning", MessageBoxButtons.OK);
                // The status bar keeps this warning because no results are built for the document.
                ShowStatusBarMessage("Warning : Required custom field was skipped. Cannot display document results.");
            }
        }

        public void HandleResultReady()
        {
            // Moves the whole completion onto the UI thread, because it rebuilds controls.
            Invoke((MethodInvoker)(() =>
            {
                ProcessDocumentComplete();
            }));
        }

        public void ProcessDocumentComplete()
        {
            // Disposes the old panels, then forces a collection and waits for finalizers, so
            // memory from those panels is reclaimed before new ones are built.
            ResetAllResults();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // A cancelled flip skips all results work. The flag is reset at the end either way, so
            // the next document starts fresh.
            if (!EngineSettingsManager.DocumentCancelledFlip)
            {
                pvpResultsParent.Enabled = true;

                if (Program.ENGINE.DocumentHasChip())
                {
                    // The chip panel is created here only if its page is empty, and the chip tab
                    // is shown only for documents that report a chip.
                    if (pvpResultsChip.Controls.Count == 0)
                    {
                        ChipDataPanel = new ResultsChipData();
                        pvpResultsChip.Controls.Add(ChipDataPanel);
                        ChipDataPanel.Dock = DockStyle.Fill;
                    }

                    pvpResultsChip.Item.Visibility = ElementVisibility.Visible;
                }
                else
                {
                    pvpResultsChip.Item.Visibility = ElementVisibility.Collapsed;
                }

                if (SettingsManager.SETTINGS.EnableReportCollection)
                {
                    pvpResultsReport.Item.Visibility = ElementVisibility.Visible;
                }
                else
                {
                    pvpResultsReport.Item.Visibility = ElementVisibility.Collapsed;
                }

                ShowStatusBarMessage(string.Empty);
                ShowMainFormMessage("Insert a document to begin scanning.");
                StringBuilder errMsg = new StringBuilder();

                // Both flags are reset before the task starts, so DoWorkReport waits for this
                // document's sample and not an earlier one.
                isSampleSaved = false;
                isReportSaved = false;

                // Sample and report are saved off the UI thread, in that order. The report step
                // waits on isSampleSaved, and its exception is caught into errMsg.
                Task.Factory.StartNew(() =>
                {
                    if (Program.ENGINE.GetIsSampleAvailable())
                    {
                        // A missing transaction date becomes the minimum date.
                        DoWorkSample(Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.TransactionDate).GetValueOrDefault(),
                                    Program.ENGINE.GetOverriddenResult().OverrideResult,
                                    SettingsManager.SETTINGS.SampleAutoCollect,
                                    SettingsManager.SETTINGS.SampleFilters);
                    }
                    else
                    {
                        if (SettingsManager.SETTINGS.SampleAutoCollect)
                        {
                            errMsg.Append("Sample unavailable with this source. ");
                        }
                    }

                    try
                    {
                        DoWorkReport(Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.TransactionDate).GetValueOrDefault(),
                                        Program.ENGINE.GetOverriddenResult().OverrideResult,
                                        SettingsManager.SETTINGS.ReportAutoCollect,
                                        SettingsManager.SETTINGS.ReportFilters);
                    }
                    catch (Exception e1)
                    {
                        errMsg.Append("Unable to save report: [" + e1.Message + "]. ");
                    }
                });

                // The general panel built by ResetAllResults is replaced with a new one, which
                // SetResults then fills.
                generalResultsPanel.Dispose();
                generalResultsPanel = new ResultsGeneral();
                pvpResultsMain.Controls.Add(generalResultsPanel);
                generalResultsPanel.Dock = DockStyle.Fill;
                generalResultsPanel.SetResults();

                ThemeResolutionService.ApplyThemeToControlTree(rpvResults, Program.ThemeName);

                // History is saved on the UI thread while the sample and report task may still be
                // running.
                Presenter.DoTransactionHistorySave();

                rpvTop.SelectedPage = pvpResultsParent;
                rpvResults.SelectedPage = pvpResultsMain;

                // errMsg is filled by the task, so only messages already appended when this line
                // runs are shown here. The save helpers add their own summaries later through
                // Invoke.
                if (errMsg.Length > 0)
                {
                    lblExceptionMessage.Text += errMsg;
                }

                if (SettingsManager.SETTINGS.EnableAutoClearTransactionResult)
                {
                    // A stopped timer is reused. A running one is disposed and replaced, so the
                    // countdown starts over for this document.
                    if (autoClearTimer == null)
                    {
                        autoClearTimer = new Timer();
                    }

                    if (autoClearTimer.Enabled == true)
                    {
                        autoClearTimer.Dispose();
                        autoClearTimer = new Timer();
                    }

                    // Converts seconds to milliseconds. With no configured value it uses 120 s,
                    // that is 120000 ms.
                    autoClearTimer.Interval = (SettingsManager.SETTINGS.AutoClearTransactionResult.GetValueOrDefault(120) * 1000);
                    autoClearTimer.Tick += OnAutoCloseTimerTick;
                    autoClearTimer.Start();
                }

                if (SettingsManager.SETTINGS.EnablePopup)
                {
                    // A zero or missing duration leaves the window as it is, with no auto-hide.
                    if (SettingsManager.SETTINGS.PopupAutoHideDuration.GetValueOrDefault(0) > 0)
                    {
                        if (autoHideTimer == null)
                        {
                            autoHideTimer = new Timer();
                        }

                        // For example, a duration of 5 fires after 5000 ms.
                        autoHideTimer.Interval = (SettingsManager.SETTINGS.PopupAutoHideDuration.Value * 1000);
                        autoHideTimer.Tick += OnAutoHideTimerTick;
                        autoHideTimer.Start();
                    }
                }
            }

            EngineSettingsManager.DocumentCancelledFlip = false;
            // Shown on both paths, after the cancelled-flip flag is cleared.
            ShowMainFormMessage("Insert a document to begin scanning.");
        }

        public void DocumentFlipForm_ContinueDocumentFlip(object sender, System.EventArgs e)
        {
            logger.Debug("DocumentFlipForm_ContinueDocumentFlip");
            // Only forwards the flip form's choice to the engine; no form state changes here.
            Program.ENGINE.ContinueAfterFlip();
        }

       public void DocumentFlipForm_CancelDocumentFlip(object sender, EventArgs e)
        {
            logger.Debug("DocumentFlipForm_CancelDocumentFlip");
            // Also only forwards; any follow-up comes from the engine.
            Program.ENGINE.CancelDocumentFlip();
        }

        public void ShowMainTab()
        {
            try
            {
                rpvTop.SelectedPage = pvpHomeParent;
            }
            catch (Exception)
            {
                //attempts to switch tabs before app is initialized will fail
            }
        }

        private void DisposeAll(Control C)
        {
            // Removes each child from the container and disposes it, then clears the collection so
            // the container ends empty.
            foreach (Control C1 in C.Controls)
            {
                C.Controls.Remove(C1);
                C1.Dispose();
            }
            C.Controls.Clear();
        }

        private void RpvResults_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            // Ignored while Presenter is still null.
            if (Presenter == null)
                return;

            // Any change of results tab stops the auto-clear countdown, so a user who browses
            // results keeps them on screen.
            if (autoClearTimer != null)
            {
                autoClearTimer.Stop();
            }

            RadPageViewPage oldPage = rpvResults.SelectedPage;
            RadPageViewPage newPage = null;
            var ppvItem = sender as RadPageView;
            // The target page is taken from the focused strip item. If there is none, the current
            // page is treated as the target and refreshed.
            var vTest = ((RadControl) ppvItem)?.FocusedElement as RadPageViewStripItem;
            if (vTest is RadPageViewItem)
            {
                newPage = ((RadPageViewItem)vTest).Page;
            }
            else
            {
                newPage = oldPage;
            }

            switch (newPage.Name)
            {
                case "pvpResultsMain":
                    // Each panel is created only when its page is empty, as after ResetAllResults.
                    // Most pages then refresh from the current document every time they open,
                    // while the main and images pages are only created.
                    if (newPage.Controls.Count == 0)
                    {
                        generalResultsPanel = new ResultsGeneral();
                        pvpResultsMain.Controls.Add(generalResultsPanel);
                        generalResultsPanel.Dock = DockStyle.Fill;
                    }
                    break;
                case "pvpResultsImages":
                    if (newPage.Controls.Count == 0)
                    {
                        imagesResultsPanel = new ResultsImages2();
                        pvpResultsImages.Controls.Add(imagesResultsPanel);
                        imagesResultsPanel.Dock = DockStyle.Fill;
                    }
                    break;
                case "pvpResultsBiographic":
                    if (newPage.Controls.Count == 0)
                    {
                        bioResultsPanel = new ResultsBiographicDynamic();
                        pvpResultsBiographic.Controls.Add(bioResultsPanel);
                        bioResultsPanel.Dock = DockStyle.Fill;
                    }
                    bioResultsPanel.SetResults();
                    break;
                case "pvpResultsDMV":
                    if (newPage.Controls.Count == 0)
                    {
                        dmvResultsPanel = new Panels.ResultsDMV();
                        pvpResultsDMV.Controls.Add(dmvResultsPanel);
                        dmvResultsPanel.Dock = DockStyle.Fill;
                    }
                    // Both detail pages pass the setting that decides whether passed checks are
                    // listed.
                    dmvResultsPanel.SetResults(SettingsManager.SETTINGS.ShowPassAuthInDetails);
                    break;
                case "pvpResultsAuthentication":
                    if (newPage.Controls.Count == 0)
                    {
                        authResultsPanel = new Panels.ResultsAuthentication();
                        pvpResultsAuthentication.Controls.Add(authResultsPanel);
                        authResultsPanel.Dock = DockStyle.Fill;
                    }
                    authResultsPanel.SetResults(SettingsManager.SETTINGS.ShowPassAuthInDetails);
                    break;
                case "pvpResultsChip":
                    if (pvpResultsChip.Controls.Count == 0)
                    {
                        ChipDataPanel = new ResultsChipData();
                        pvpResultsChip.Controls.Add(ChipDataPanel);
                        ChipDataPanel.Dock = DockStyle.Fill;
                    }
                    ChipDataPanel.SetResults();
                    break;
                case "pvpResultsReport":
                    if (newPage.Controls.Count == 0)
                    {
                        transReportViewerPanel = new ResultsTransactionReport();
                        pvpResultsReport.Controls.Add(transReportViewerPanel);
                        transReportViewerPanel.Dock = DockStyle.Fill;
                    }
                    transReportViewerPanel.SetResults();
                    break;
            }

            ThemeResolutionService.ApplyThemeToControlTree(rpvResults, Program.ThemeName);
        }
        public void RePrintPDF()
        {
            // Swaps a new report viewer onto the report page and loads it at once.
            pvpResultsReport.Controls.Remove(transReportViewerPanel);
            transReportViewerPanel = new ResultsTransactionReport();
            pvpResultsReport.Controls.Add(transReportViewerPanel);
            transReportViewerPanel.Dock = DockStyle.Fill;
            transReportViewerPanel.SetResults();
        }

        private void RpvTop_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            QUATAVOUtility.SetCurrentUser(new List<string>(), string.Empty);

            // The profile list is reloaded before the settings tab opens, so new or renamed
            // profiles appear.
            if (e.Page.Name == "pvpSettingsParent")
            {
                SetupProfileSelector();
            }
        }
        private void RpvTop_SelectedPageChanged(object sender, EventArgs e)
        {
            // Leaving for any tab other than results discards the results and the engine's
            // completed document, so returning to results needs a new scan.
            if ((rpvTop.SelectedPage.Name != "pvpResultsParent") && (Presenter != null))
            {
                ResetAllResults();
                Program.ENGINE.ClearCompletedDocument();
            }

            if (rpvTop.SelectedPage.Name == "pvpSettingsParent")
            {
                // Only the dropdown's list and enabled state are refreshed here; the page keeps
                // its panel.
                var currentPage = rpvSettings.SelectedPage;
                SetupProfileSelector();
                ControlProfileSelector(currentPage.Name);
            }
        }

        private void RpvSettings_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            if (Presenter == null)
                return;

            QUATAVOUtility.SetCurrentUser(new List<string>(), string.Empty);
            
            RadPageViewPage oldPage = rpvSettings.SelectedPage;
            RadPageViewPage newPage = null;
            var ppvItem = sender as RadPageView;
            var vTest = ((RadControl)ppvItem)?.FocusedElement as RadPageViewStripItem;
            if (vTest is RadPageViewItem)
            {
                newPage = ((RadPageViewItem)vTest).Page;
            }
            else
            {
                newPage = oldPage;
            }

            //manage exiting settings panel
            if (oldPage.Name == "pvpScanProfiles")
            {
                SetupProfileSelector();
            }
            
            //manage entering new settings panel
            ControlProfileSelector(newPage.Name);
            // The target page's panel is rebuilt each time it is entered, so it reads the settings
            // of the current profile.
            RePopulateSettingsPanels(newPage);
        }

        private void BackgroundWorkerReport_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is a tuple of scan date, result, auto-collect flag and filters, in the
            // order ShouldTakeReport takes them.
            var working = (Tuple<DateTime, PalidinAuthResult, bool, EnumSettingsFilters>)e.Argument;
            if (Program.ENGINE.DocumentSettingsBehaviors.ShouldTakeReport(working.Item1, working.Item2, working.Item3, working.Item4))
            {
                // Execute in a background thread
                // Then the event callback executes in the UI thread
                System.Threading.Tasks.Task.Run(() =>
                {
                    string resultText = Presenter.SaveXactReport("", "");

                    // async task done, jump back onto the main thread:
                    Invoke((MethodInvoker)(() =>
                    {
                        e.Result = resultText;
                    }));
                });
            }
            else
            {
                // No report wanted gives an empty summary.
                e.Result = string.Empty;
            }
        }

        private void DoWorkReport(DateTime scanDate, PalidinAuthResult result, bool reportAutoCollect, EnumSettingsFilters reportFilters)
        {
            int i = 0;
            // Polls every 500 ms. i passes 5 after the sixth sleep, so the wait ends after about
            // three seconds even if the sample is not saved.
            while (!isSampleSaved)
            {
                logger.Info($"Waiting for sample to be saved");
                Thread.Sleep(500);
                i++;
                if (i > 5)
                {
                    logger.Warn("Waiting time exeeded while saving sample");
                    break;
                }
            }

            logger.Info($"Now saving transaction report");

            string workingReport = "";
            // Only the behaviour rules decide whether a report is saved, and the returned text
            // becomes the status summary.
            if (Program.ENGINE.DocumentSettingsBehaviors.ShouldTakeReport(scanDate, result, reportAutoCollect, reportFilters)) {
                workingReport = Presenter.SaveXactReport("", "");
            }
            else { workingReport = string.Empty;}

            string summary = " " + workingReport + " ";
            // Appends to the status bar on the UI thread. The padding keeps this summary apart
            // from the sample's.
            Invoke((MethodInvoker)(() =>
            {
                lblExceptionMessage.Text += summary;
            }));
        }

        private void BackgroundWorkerReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string summary = string.Empty;
            // An error takes precedence over cancellation, which takes precedence over the result.
            // e.Result is read only when neither happened.
            if (e.Error != null)
            {
                summary = " There was an error creating the report: " + e.Error.Message + ". ";
            }
            else if (e.Cancelled)
            {
                summary = " Transaction Report canceled. ";
            }
            else
            {
                summary = " " + e.Result.ToString() + " ";
            }

            lblExceptionMessage.Text += summary;
        }

        private void BackgroundWorkerSample_DoWork(object sender, DoWorkEventArgs e)
        {
            var working = (Tuple<DateTime, PalidinAuthResult, bool, EnumSettingsFilters>)e.Argument;
            // Same tuple order as the report worker, checked against the sample rules.
            if (Program.ENGINE.DocumentSettingsBehaviors.ShouldTakeSample(working.Item1, working.Item2, working.Item3, working.Item4))
            {
                string resultText = Presenter.SaveSample(string.Empty);
                e.Result = resultText;
            }
            else
            {
                e.Result = string.Empty;
            }
        }

        private void BackgroundWorkerSample_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string summary = string.Empty;
            // Same precedence as the report handler: error, then cancellation, then result text.
            if (e.Error != null)
            {
                summary = " There was an error saving the sample: " + e.Error.Message + ". ";
            }
            else if (e.Cancelled)
            {
                summary = " Sample canceled. ";
            }
            else
            {
                summary = " " + e.Result.ToString() + " ";
            }

            lblExceptionMessage.Text += summary;

        }

        private void DoWorkSample(DateTime scanDate, PalidinAuthResult result, bool reportAutoCollect, EnumSettingsFilters reportFilters)
        {
            string workingSample = "";
            if (Program.ENGINE.DocumentSettingsBehaviors.ShouldTakeSample(scanDate, result, reportAutoCollect, reportFilters))
            {
                workingSample = Presenter.SaveSample(string.Empty);
                // Set true in both branches, so a sample that is not taken still releases the
                // report's wait at once.
                isSampleSaved = true;
            }
            else { workingSample = string.Empty; isSampleSaved = true; }

            string summary = " " + workingSample + " ";
            Invoke((MethodInvoker)(() =>
            {
                lblExceptionMessage.Text += summary;
            }));
        }

        private void BtnAbout_Click(object sender, EventArgs e)
        {
            string nextSettVal, nextSettVal2;
            DateTime settingsFileAssignedDate;
            // A missing date becomes the minimum date. Its formatted text then equals that of dt2,
            // and it is shown as Not applied.
            settingsFileAssignedDate = (SettingsManager.TOPSETTINGS.SettingsFileAssignedDate ?? new DateTime(1, 1, 1));
            nextSettVal = $"{settingsFileAssignedDate:MMM dd,yyyy}";
            nextSettVal2 = dt2.ToString("MMM dd,yyyy");

            if (nextSettVal == nextSettVal2)
            {
                nextSettVal = "Not applied.";
            }

            string engineVersion = $"Engine v. {Program.ENGINE.GetEngineServiceVersion()}" + $"   Library v. {Program.ENGINE.GetEngineLibraryVersion()}";
            string palidinVersion = $"PALIDIN v.{Program.RELEASE_VERSION}";
            // These two lines also write the form's about labels as they build the strings.
            string unit = lblUnitIdAbout.Text = $"Unit ID: {QUATAVOUtility.GetPALIDINUnitKey()}";
            string acuantLicenseKey = lblAcuLicenseKeyAbout.Text = LicenseSettings.AcuantLicenseKey ?? "";
            string settingsFileId = $"Settings File ID: {SettingsManager.TOPSETTINGS.SettingsFileId}";
            string nextSettingsVersion = $"Settings Applied on: {nextSettVal}";

            FrmAbout frmA = new FrmAbout(engineVersion, palidinVersion, unit, acuantLicenseKey, settingsFileId, nextSettingsVersion);
            // Modal and owned by this form.
            frmA.ShowDialog(this);
        }

        internal void SetupProfileSelector()
        {
            var profiles = UVDBMgr.GetProfileList();
            // Display and value both use ProfileName. DdlSettingsProfile_SelectedIndexChanged
            // reads the name from the bound ScanProfile.
            ddlSettingsProfile.DataSource = profiles;
            ddlSettingsProfile.DisplayMember = "ProfileName";
            ddlSettingsProfile.ValueMember = "ProfileName";
        }

        private void ControlProfileSelector(string nextPage)
        {
            // Enabled only on the pages listed in profilePages, and disabled on every other
            // settings page.
            if (profilePages.Any(pp => pp == nextPage))
            {
                ddlSettingsProfile.Enabled = true;
            }
            else
            {
                ddlSettingsProfile.Enabled = false;
            }
        }

        private void MainForm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Program.ENGINE != null)
            {
                // The engine session is closed first. Environment.Exit then ends the process at
                // once with code 0, background task included.
                Program.ENGINE.CloseSession();
            }
            logger.Debug("Session FormClosing");
            Environment.Exit(0);
            
        }

        private void DdlSettingsProfile_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            // A selection that is not a ScanProfile leaves the current profile unchanged, yet the
            // page is still rebuilt.
            if (this.ddlSettingsProfile.SelectedItem?.DataBoundItem is ScanProfile thisProfile)
            {
                SettingsManager.CURRENT_PROFILE = thisProfile.ProfileName;
            }

            var oldPage = rpvSettings.SelectedPage;
            RePopulateSettingsPanels(oldPage);
        }

        private void RePopulateSettingsPanels(Control thePage)
        {
            Control newPanel = null;

            // The old panel is disposed first. thePage.Name must be one of the names below,
            // because the new panel is used without a null check.
            DisposeAll(thePage);
            switch (thePage.Name)
            {
                case "pvpSettingsGeneral":
                    newPanel = new Panels.SettingsGeneral();
                    break;
                case "pvpSettingsAuth":
                    newPanel = new Panels.SettingsAuth();
                    break;
                case "pvpSettingsExpired":
                    newPanel = new Panels.SettingsExpired();
                    break;
                case "pvpAgeVerification":
                    newPanel = new Panels.SettingsAgeVerification();
                    break;
                case "pvpSettingsPopup":
                    newPanel = new Panels.SettingsPopup();
                    break;
                case "pvpSettingsDisplay":
                    newPanel = new Panels.SettingsDisplay();
                    break;
                case "pvpSettingsSampling":
                    newPanel = new Panels.SettingsSampleCollection();
                    break;
                case "pvpSettingsReport":
                    newPanel = new Panels.SettingsTransactionReport();
                    break;
                case "pvpDataManagement":
                    newPanel = new Panels.SettingsDataManagement();
                    break;
                case "pvpCustomFields":
                    newPanel = new Panels.SettingsCustomFields();
                    break;
                case "pvpEnterprise":
                    newPanel = new Panels.SettingsEnterprise();
                    break;
                case "pvpScanProfiles":
                    newPanel = new Panels.SettingsProfiles();
                    break;
            }
            thePage.Controls.Add(newPanel);
            newPanel.Dock = DockStyle.Fill;

            // The new panel needs the theme applied explicitly.
            ThemeResolutionService.ApplyThemeToControlTree(thePage, Program.ThemeName);
        }

        public void ChangeAAMVABtnVisibility(bool dmvResult)
        {
            if (dmvResult)
            {
                removed = false;
                // Showing adds the page back and clears removed. The page comes back empty, and
                // its panel is built when it is opened.
                rpvResults.Controls.Add(pvpResultsDMV);
            }
            else
            {
                try
                {
                    // Hiding removes and empties the page only once, until it is shown again.
                    if (removed == false)
                    {
                        rpvResults.Controls.Remove(pvpResultsDMV);
                        DisposeAll(pvpResultsDMV);
                        removed = true;
                    }
                    
                }
                catch (Exception e) // The element may already have been removed from the tab view.
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }

        private void OnAutoCloseTimerTick(object sender, EventArgs e)
        {
            // Stopped first so the timer fires once per document. Switching to home also runs
            // RpvTop_SelectedPageChanged, which clears the engine's document.
            autoClearTimer.Stop();

            rpvTop.SelectedPage = pvpHomeParent;
            ResetAllResults();
        }

        private void OnAutoHideTimerTick(object sender, EventArgs e)
        {
            // Stopped first so the window is minimised only once per document.
            autoHideTimer.Stop();

            this.WindowState = FormWindowState.Minimized;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer pattern: managed components are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
