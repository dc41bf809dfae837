/*
 * Adapts an identification engine SDK to the application's document-engine contract.
 * SetupEngineSession creates one engine, subscribes to its scan lifecycle events and turns on
 * sample collection. The event handlers then drive the main form's messages, popups and dialogs as
 * a scan moves from start through classification and authentication to completion. Completion
 * stores the engine's Document in DOCUMENT, which most query methods read to expose fields, dates,
 * alerts, images and regions in the application's own types, while mapping methods translate
 * engine codes to application results. The engine must exist before the license, label and cancel
 * calls, and a document must be stored before the queries that read DOCUMENT unchecked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Engine.SDK;
using Engine.SDK.Args;
using Engine.SDK.UnifiedIdentificationDocument;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using Engine.SDK.UnifiedIdentificationDocument.Enums;
using NLog;
using Newtonsoft.Json;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enums;
using DaldaLor.Forms;
using DaldaLor.Presenters;
using DaldaLor.Properties;
using DaldaLor.Utils;

namespace DaldaLor.Code.DocEngines.Drarimex
{
    public class Drarimex : IDocEngine
    {
        /// <summary>
        /// Main form that every handler reports to; engine events are marshalled onto its UI thread
        /// through Invoke before dialogs are shown.
        /// </summary>
        private MainForm2 MAIN { get; set; }
        /// <summary>
        /// Stays null until SetupEngineSession runs, and that null check is what makes setup happen
        /// only once.
        /// </summary>
        private IdentificationEngine engine = null;
        /// <summary>
        /// Last completed document, set in engine_processingComplete and cleared by
        /// ClearCompletedDocument; HasDocument and the null-checked getters treat null as "no
        /// document".
        /// </summary>
        protected Document DOCUMENT;
        private bool docCancelVar;
        private Logger logger { get; set; }
        private MainPresenter PRESENTER { get; set; }

        /// <summary>
        /// A new fields object is built on every access, so GetFieldValue compares names against
        /// fresh string values each time.
        /// </summary>
        public override ZenvilixFields UVFields
        {
            get { return new DrarimexFields(); }
        }

        public override DocumentSettingsBehaviors DocumentSettingsBehaviors
        {
            get { return new DrarimexSettingsBehaviors(); }
        }

        public override enumEngines EngineType { get; } = enumEngines.Drarimex;

        /// <summary>
        /// Re-evaluated on every read: the first scanner the engine lists, or null when there is no
        /// engine, no collection or an empty one.
        /// </summary>
        private ScannerInfo CurrentReader
        {
            get
            {
                if (engine != null)
                {
                    ObservableCollection<ScannerInfo> scanners = engine.Scanners;
                    if (scanners != null)
                    {
                        if (scanners.Count > 0)
                        {
                            return scanners.First();
                        }
                    }
                }
                return null;
            }
        }

        public Drarimex(MainForm2 mainForm, MainPresenter P)
        {
            MAIN = mainForm;
            PRESENTER = P;
            // All debug output from the event handlers goes to the logger configured under the
            // name "file".
            logger = LogManager.GetLogger("file");
        }
        /// <summary>
        /// Runs only while engine is null, so repeated calls (for example from GetDocEngineKey)
        /// reuse the existing session instead of subscribing the handlers twice.
        /// </summary>
        public override void SetupEngineSession()
        {
            if (engine == null)
            {
                engine = new IdentificationEngine();
                // A failed initialisation ends the whole application rather than leaving a
                // half-built engine; engine is already assigned, so a later call will not retry.
                if (!engine.Initialize(null))
                {
                    Application.Exit();
                    return;
                }
                engine.EngineConnectionChanged += engine_connectionChanged;
                engine.ScannerConnected += engine_ScannerConnected;
                // Connect and disconnect share one handler because it simply re-reads
                // CurrentReader and repaints the scanner status either way.
                engine.ScannerDisconnected += engine_ScannerConnected;
                engine.ScanStarted += engine_scanStarted;
                engine.Classifying += engine_classifying;
                engine.ScanCompleted += engine_scanCompleted;
                engine.PromptAdditionalPages += Session_DocumentFlip;
                engine.Parsing += engine_parsing;
                engine.Authenticating += engine_authenticating;
                engine.ProcessingComplete += engine_processingComplete;
                engine.SampleProcessingComplete += Engine_SampleProccesingComplete;

                // Each collected sample is tagged with the application name, release version,
                // machine name and Windows user name so samples can be traced back to where they
                // were taken.
                SampleCollectionSettings sampleCollectionSettings = new SampleCollectionSettings()
                {
                    AdditionalSampleDetails = new List<AdditionalSampleDetail>()
                    {
                        new AdditionalSampleDetail("AppName", "Palidin", null),
                            new AdditionalSampleDetail("AppVersion", Program.RELEASE_VERSION, null),
                            new AdditionalSampleDetail("WorkStation", Environment.MachineName, null),
                            new AdditionalSampleDetail("UserName", Environment.UserName, null)
                    },
                };

                string passwd = KeyStrings.DRARIMEX_SAMPLE_PASSWORD;

                // The sample passphrase is handed to the engine as a JSON object with a single
                // Passphrase property under the key setting named PassphraseKey.
                List<SampleKeySetting> sampleSettings = new List<SampleKeySetting> {new SampleKeySetting("PassphraseKey", "{\"Passphrase\":\"" + passwd + "\"}") };

                sampleCollectionSettings.SampleKeySettings = sampleSettings;

                engine.EnableSamples(sampleCollectionSettings);
            }
        }

        /// <summary>
        /// Session control through these service calls is a no-op for this engine; the session
        /// lives inside the engine object instead.
        /// </summary>
        public override void RestServ() { }
        public override void StartServ() { }
        public override void StopServ() { }

        /// <summary>
        /// Raised when the engine asks for more pages, such as the other side of a card; the user
        /// answers through the flip form, whose events are wired to the main form.
        /// </summary>
        private void Session_DocumentFlip(object sender, EventArgs e)
        {
            try
            {
                logger.Debug("Session_DocumentFlip");
                // Invoke blocks the engine's thread until the modal dialog closes, since
                // ShowDialog does not return until then.
                MAIN.Invoke(new MethodInvoker(() =>
                {
                    // The flip form is created once and reused; handlers are attached only at
                    // creation so a second prompt does not fire them twice.
                    if (MAIN.DocumentFlipForm == null)
                    {
                        MAIN.DocumentFlipForm = new FrmFlipDoc() { Owner = MAIN };
                        MAIN.DocumentFlipForm.StartPosition = FormStartPosition.CenterParent;
                        MAIN.DocumentFlipForm.ContinueDocumentFlip += MAIN.DocumentFlipForm_ContinueDocumentFlip;
                        MAIN.DocumentFlipForm.CancelDocumentFlip += MAIN.DocumentFlipForm_CancelDocumentFlip;
                    }
                    MAIN.DocumentFlipForm.ShowDialog(MAIN);
                }));
            }
            catch (Exception ex)
            {
                // Any failure while showing the prompt is reported in the status bar instead of
                // escaping into the engine's event thread.
                MAIN.ShowStatusBarMessage(ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when an expiration date exists and lies before the local current time;
        /// a missing date or one still in the future gives false.
        /// </summary>
        public override bool ValidateExpDate()
        {
            DateTime? dateTime = DOCUMENT.GetExpirationDateBySource(DataSource.None);
            DateTime now = DateTime.Now;
            if (!dateTime.HasValue || dateTime.GetValueOrDefault() >= now)
            {
                return false;
            }
            return true;
        }

        public override void ClearCompletedDocument()
        {
            DOCUMENT = null;
        }

        /// <summary>
        /// Final step of a scan: stores the document, hides the flip prompt, then runs the optional
        /// profile and custom-field dialogs before the result is handed to the main form.
        /// </summary>
        private void engine_processingComplete(object sender, Document e)
        {
            logger.Debug("engine_processingComplete " + JsonConvert.SerializeObject(e));
            // Stored before anything else so every dialog and getter that follows reads this
            // document.
            DOCUMENT = e;

            MAIN.Invoke(new MethodInvoker(() =>
            {
                if (MAIN.DocumentFlipForm != null)
                {
                    MAIN.DocumentFlipForm.Hide();
                }
            }));

            MAIN.ShowStatusBarMessage(string.Empty);
            MAIN.ShowMainFormMessage("Processing Complete.");

            // Restores the main window at this point only when the popup trigger is set to
            // Completed; the Inserted and Classified triggers are handled in earlier events.
            if (SettingsManager.SETTINGS.EnablePopup && SettingsManager.SETTINGS.PopupEventTrigger == EnumEventSetting.Completed)
            {
                MAIN.Restore();
            }

            // With more than one profile the user must pick one; Invoke waits for that modal
            // choice, so it always finishes before the custom-field form appears.
            if(UVDBMgr.GetProfileList().Count > 1)
            {
                FrmChooseProfile chooseProfileForm = new FrmChooseProfile();
                chooseProfileForm.StartPosition = FormStartPosition.CenterParent;
                MAIN.Invoke(new MethodInvoker(() =>
                {
                    chooseProfileForm.ShowDialog(MAIN);
                }));
            }

            // Only the first enabled custom field gets a form, and the result is then finished by
            // the main form's close handler instead of HandleResultReady here.
            if (SettingsManager.SETTINGS.CustomFields.Any(f => f.Enabled))
            {
                FrmCustomField customFieldForm = new FrmCustomField(MAIN, SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Enabled));
                customFieldForm.FormClosed += new FormClosedEventHandler(MAIN.HandleCustomFieldFormClose);
                MAIN.Invoke(new MethodInvoker(() =>
                {
                    customFieldForm.ShowDialog(MAIN);
                }));
            }
            else
            {
                // With no enabled custom field there is nothing to ask, so the result goes
                // straight to the main form.
                MAIN.HandleResultReady();
            }
        }
        private void engine_scanCompleted(object sender, EventArgs e)
        {
            logger.Debug("engine_scanCompleted " + JsonConvert.SerializeObject(e));
            MAIN.ShowMainFormMessage("Scan completed, document may be removed.");
        }
        private void engine_parsing(object sender, EventArgs e)
        {
            logger.Debug("engine_parsing " + JsonConvert.SerializeObject(e));
            MAIN.ShowMainFormMessage("Engine is parsing document.");
        }
        private void engine_classifying(object sender, EventArgs e)
        {
            logger.Debug("engine_classifying " + JsonConvert.SerializeObject(e));
            MAIN.ShowMainFormMessage("Engine is classifying document.");
        }
        private void engine_authenticating(object sender, EventArgs e)
        {
            logger.Debug("engine_authenticating " + JsonConvert.SerializeObject(e));
            MAIN.ShowMainFormMessage("Engine is authenticating document.");

            // The Classified popup trigger fires here, on the authenticating event, after
            // classification has finished.
            if (SettingsManager.SETTINGS.EnablePopup && SettingsManager.SETTINGS.PopupEventTrigger == EnumEventSetting.Classified)
            {
                MAIN.Restore();
            }
        }
        private void engine_scanStarted(object sender, EventArgs e)
        {
            logger.Debug("engine_scanStarted " + JsonConvert.SerializeObject(e));
            // Clears the previous document's custom-field answers at the start of each scan so
            // they cannot be saved against the new document.
            Program.CustomFieldAnswers = new List<CustomFieldAnswer>();
            MAIN.ShowMainFormMessage("Now scanning a document...");
            MAIN.ShowMainTab();

            // Restores the main window as soon as a document is inserted when the popup trigger is
            // Inserted.
            if (SettingsManager.SETTINGS.EnablePopup && SettingsManager.SETTINGS.PopupEventTrigger == EnumEventSetting.Inserted)
            {
                MAIN.Restore();
            }
        }
        private void engine_connectionChanged(object sender, bool e)
        {
            // Engine settings are applied only on connect; an unset duplex setting counts as
            // false, and image quality is set to 75.
            if (e)
            {
                logger.Debug("engine_connectionChanged");
                logger.Debug(JsonConvert.SerializeObject(e));
                engine.DuplexModeEnabled = SettingsManager.SETTINGS.EnableDuplexCapture.GetValueOrDefault();
                engine.ImageQuality = 75;
            }
            // Labels are refreshed on disconnect too, so the offline message in
            // GetEngineVersionLabels appears.
            MAIN.SetEngineVersionLabels();
        }
        private void engine_ScannerConnected(object sender, ScannerInfo e)
        {
            RefreshReaderStatus();
        }

        /// <summary>
        /// Stops both the scan and the pending additional-page request, then sets a global flag so
        /// other code can tell the document was cancelled at the flip step.
        /// </summary>
        public override void CancelDocumentFlip()
        {
            engine.CancelScan();
            engine.CancelAdditionalPages();

            MAIN.ShowMainTab();

            EngineSettingsManager.DocumentCancelledFlip = true;
        }
        /// <summary>
        /// Requires a prior SetupEngineSession, since engine is used without a null check.
        /// </summary>
        public override void CloseSession()
        {
            engine.Shutdown();
        }
        public override void ContinueAfterFlip()
        {
        }
        public override bool CheckForWIS1000()
        {
            return false;
        }
        public override string GetEngineName()
        {
            return "drarimex";
        }
        public override string GetEngineLibraryVersion()
        {
            if(engine != null)
            {
                return engine.LibraryVersion;
            }
            return string.Empty;
        }
        public override string GetEngineServiceVersion()
        {
            if (engine != null)
            {
                return engine.Version;
            }
            return string.Empty;
        }
        public override string GetLicenseKey()
        {
            return engine.LicenseKey;
        }
        /// <summary>
        /// Builds the status-bar text in one of three forms, checked in order: engine offline,
        /// license already expired by local time, or a normal line showing the expiration date.
        /// </summary>
        public override string GetEngineVersionLabels()
        {
            string licExp = "LICENSE EXPIRED!";
            if (!engine.EngineProcessConnected)
            {
                return "Engine  v. " + GetEngineServiceVersion() + " |  PALIDIN v." + Program.RELEASE_VERSION + "  |    " +
                    "DOC AUTH ENGINE OFFLINE, PLEASE TURN ON YOUR ENGINE AND RESTART THE APP" + "   |   " +
                    "Device: " + Environment.MachineName;
            }
            else if (engine.LicenseExpirationDate < DateTime.Now)
            {
                return "Engine  v. " + GetEngineServiceVersion()
                    + "    Library v. " + GetEngineLibraryVersion() + "    PALIDIN v." + Program.RELEASE_VERSION
                    + "             Lic. Expiration: " + licExp + "                    Device: " + Environment.MachineName;
            }
            else
            {
                return "Engine  v. " + GetEngineServiceVersion()
                    + "    Library v. " + GetEngineLibraryVersion() + "    PALIDIN v." + Program.RELEASE_VERSION
                    + "             " + string.Format("Lic. Expiration: {0}                    Device: {1}", engine.LicenseExpirationDate, Environment.MachineName);
            }
        }  
        /// <summary>
        /// Translates the engine's whole-document result code; NotDetected, NotConnected and
        /// unknown codes become Unknown, and Incomplete is shown as Attention alongside Attention.
        /// </summary>
        public override PalidinAuthResult MapResultCodeToZenvilix(int engineResult)
        {
            switch ((DocumentResult)engineResult) 
            {
                case DocumentResult.NotDetected:
                    return PalidinAuthResult.Unknown;
                case DocumentResult.Passed:
                    return PalidinAuthResult.Passed;
                case DocumentResult.Failed:
                    return PalidinAuthResult.Failed;
                case DocumentResult.NotConnected:
                    return PalidinAuthResult.Unknown;
                case DocumentResult.Attention:
                    return PalidinAuthResult.Attention;
                case DocumentResult.Incomplete:
                    return PalidinAuthResult.Attention;
                default:
                    return PalidinAuthResult.Unknown;
            }
        }
        /// <summary>
        /// Translates a single test result code; any value outside the four listed ones becomes
        /// Unknown.
        /// </summary>
        public override PalidinAuthResult MapResultCodeToZenvilixAlerts(int engineResult)
        {
            switch ((TestResult)engineResult)
            {
                case TestResult.Valid:
                    return PalidinAuthResult.Passed;
                case TestResult.InValid:
                    return PalidinAuthResult.Failed;
                case TestResult.Skipped:
                    return PalidinAuthResult.Skipped;
                case TestResult.Attention:
                    return PalidinAuthResult.Attention;
                default:
                    return PalidinAuthResult.Unknown;
            }
        }
        /// <summary>
        /// Enum.Parse here is case-sensitive and throws for a name that is not a PalidinAuthResult
        /// member.
        /// </summary>
        public override PalidinAuthResult MapResultCodeToZenvilix(string strResult)
        {
            return (PalidinAuthResult)Enum.Parse(typeof(PalidinAuthResult), strResult);
        }
        public override void OpenSession()
        {

        }
        /// <summary>
        /// Shows Ready plus an insert prompt when a scanner is listed, otherwise asks the user to
        /// connect one.
        /// </summary>
        public override void RefreshReaderStatus()
        {
            if (CurrentReader != null)
            {
                var msg = CurrentReader != null ? "Ready" : "No scanner detected.";
                MAIN.ShowScannerStatusMessage("Scanner Status : " + msg);
                MAIN.ShowMainFormMessage("Insert a document to begin scanning.");
            }
            else
            {
                MAIN.ShowScannerStatusMessage("No scanner detected.");
                MAIN.ShowMainFormMessage("Connect a scanner to begin checking documents.");
            }
        }
        /// <summary>
        /// Treats a non-empty first MRZ line as the sign of a chip; an empty MRZ collection throws
        /// on index 0, which is caught and reported as false.
        /// </summary>
        public override bool DocumentHasChip()
        {
            Collection<Detail> mrzs = DOCUMENT.Mrzs;
            try
            {
                if(!string.IsNullOrEmpty(mrzs[0].Value))
                {
                    return true;
                }
                return false;
            }catch(Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Samples count as available only when auto-collect is on in the settings and the engine
        /// has samples enabled.
        /// </summary>
        public override bool GetIsSampleAvailable()
        {
            return SettingsManager.SETTINGS.SampleAutoCollect && engine.SamplesEnabled;
        }
        public override void SaveSample(Stream fileStream)
        {
            bool sampleAvailable = engine.SamplesEnabled;
        }
        /// <summary>
        /// Writes the latest sample's raw bytes to the caller's fileName; errors are printed to the
        /// console and rethrown to the caller.
        /// </summary>
        public override void SaveSampleManual(string fileName)
        {
            // With no sample yet nothing is written, and the presenter reports it unavailable.
            if (sample?.SampleFileData == null)
            {
                return;
            }
            try
            {
                string resizedFileName = DocumentSettingsBehaviors.ApplyNamingConvention(SettingsManager.SETTINGS.ReportNamingElements, ".vpk");
                string filePath = SettingsManager.SETTINGS.SampleSaveToPath + @"\" + resizedFileName;

                File.WriteAllBytes(fileName, sample.SampleFileData);

            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }
        /// <summary>
        /// Holds only the most recent sample: each SampleProcessingComplete event replaces it, so
        /// saving writes whatever the last processed document produced.
        /// </summary>
        SampleDocument sample;
        private void Engine_SampleProccesingComplete(object sender, SampleDocument sample)
        {
            this.sample = sample;
        }
        /// <summary>
        /// Writes the latest sample to fileName only when auto-collect is enabled; a sample must
        /// already have arrived, since sample is read without a null check.
        /// </summary>
        public void SaveSampleAuto(string fileName)
        {
            string resizedFileName = DocumentSettingsBehaviors.ApplyNamingConvention(SettingsManager.SETTINGS.ReportNamingElements, ".vpk");
            string filePath = SettingsManager.SETTINGS.SampleSaveToPath + @"\" + resizedFileName;
            if (SettingsManager.SETTINGS.SampleAutoCollect)
            {
                File.WriteAllBytes(fileName, sample.SampleFileData);
            }
        }
        /// <summary>
        /// Null when no document is stored.
        /// </summary>
        public override RuleOverrideResult GetOverriddenResult()
        {
            if (DOCUMENT != null)
            {
                RuleOverrideResult result = DOCUMENT.OverriddenResultGeneral();
                return result;
            }
            return null;
        }
        /// <summary>
        /// Returns true when there is no document, and for level Count returns true without
        /// writing, because the || stops before the database insert.
        /// </summary>
        public override bool InsertTransaction(HistoryLevel? level, EnumUVFields customFields, List<CustomFieldAnswer> customFieldAnswers)
        {
            if (DOCUMENT != null)
            {
                // For the DMV check a Detailed history record is always built, whatever level was
                // requested, and the address state is stored with it.
                if (EnterpriseInfo.DMVCheckEnabled)
                {
                    EnterpriseInfo.Dmv_transaction = new HistoryDocument(DOCUMENT, HistoryLevel.Detailed, customFields, customFieldAnswers);
                    EnterpriseInfo.PalidinStateId = GetFieldValue(UVFields.AddressState);
                }
                return level == HistoryLevel.Count || UVDBMgr.InsertTransaction(new HistoryDocument(DOCUMENT, level, customFields, customFieldAnswers));
            }
            return true;
        }
        /// <summary>
        /// One result field per engine detail; empty list when no document is stored.
        /// </summary>
        public override List<ZenvilixResultField> GetDocumentFields()
        {
            List<ZenvilixResultField> documentResultList = new List<ZenvilixResultField>();
            if (DOCUMENT != null)
            {
                foreach (Detail d in DOCUMENT.DocumentDetails.ToList<Detail>())
                {
                    documentResultList.Add(new ZenvilixResultField(d));
                }
            }
            return documentResultList;
        }
        /// <summary>
        /// For each data-validation alert, takes the four characters after the last dot of its
        /// display name as a key and appends its section name, e.g. "A.B.XY12" gives "XY12 " plus
        /// the ChipDataSections entry for "XY12"; shorter names or unknown keys throw.
        /// </summary>
        public override IEnumerable<string> GetDocumentEFFields()
        {
            return from n in (from f in DOCUMENT.GetAllDataValidation().ToList<ZenvilixAlert>() select f.DisplayName).ToList<string>()
                   select n.Substring(n.LastIndexOf(@".") + 1, 4) into s
                   select s + " " + UVGlobals.ChipDataSections[s];
        } 
        public override byte[] GetFieldValueBytes(string name)
        {
            name = "Document Security Object";
            List<Detail> detailList = DOCUMENT.DocumentDetails.ToList<Detail>();
            detailList.Where<Detail>((Detail f) => f.DataSource == DataSource.Chip);
            detailList.Where((Detail f) => f.DataSource == DataSource.Chip).ToList().FirstOrDefault((Detail f) => f.Name == "Document Security Object");
            Detail detail = DOCUMENT.DocumentDetails.ToList().ToArray<Detail>().FirstOrDefault((Detail f) => f.Name == name);
            if (detail != null)
            {
                return detail.RegionData;
            }
            return new byte[0];
        }
        public override string GetDocumentTypeName()
        {
            if (DOCUMENT != null)
            {
                return DOCUMENT.ClassificationInfo.DocumentTypeName;
            }
            return string.Empty;
        }
        public override string GetDocumentTypeIssue()
        {
            if (DOCUMENT != null)
            {
                return DOCUMENT.ClassificationInfo.Series;
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns string.Empty when no document is stored or the name matches no branch; several
        /// branches pass the engine's value through with no empty-string fallback, so they may
        /// return null.
        /// </summary>
        public override string GetFieldValue(string fieldName)
        {
            if (DOCUMENT != null)
            {
                if (fieldName == UVFields.Sex)
                {
                    string sexBySource = DOCUMENT.GetSexBySource(DataSource.None);
                    return sexBySource;
                }
                if (fieldName == UVFields.DateOfBirth)
                {
                    // The date branches use ToShortDateString, so the text follows the current
                    // culture, unlike GetFieldValueDateString with its fixed default format.
                    string shortDateString;
                    DateTime? dOBBySource = DOCUMENT.GetDOBBySource(DataSource.None);
                    shortDateString = ((dOBBySource.HasValue) ? dOBBySource.GetValueOrDefault().ToShortDateString() : null);
                    return shortDateString ?? string.Empty;
                }
                if (fieldName == UVFields.ExpirationDate)
                {
                    string shortDateString;
                    DateTime? expirationDateBySource = DOCUMENT.GetExpirationDateBySource(DataSource.None);
                    shortDateString = ((expirationDateBySource.HasValue) ? expirationDateBySource.GetValueOrDefault().ToShortDateString() : null);
                    return shortDateString ?? string.Empty;
                }
                if (fieldName == UVFields.IssueDate)
                {
                    string shortDateString;
                    DateTime? issueDateBySource = DOCUMENT.GetIssueDateBySource(DataSource.None);
                    shortDateString = ((issueDateBySource.HasValue) ? issueDateBySource.GetValueOrDefault().ToShortDateString() : null);
                    return shortDateString ?? string.Empty;
                }
                if (fieldName == UVFields.DocumentClassName)
                {
                    string typeName = DOCUMENT.ClassificationInfo?.DocumentTypeName;
                    return typeName ?? string.Empty;
                }
                if (fieldName == UVFields.DocumentClassCode)
                {
                    string classCode = DOCUMENT.ClassificationInfo?.ClassCode.ToString();
                    return classCode ?? string.Empty;
                }
                if (fieldName == UVFields.DocumentNumber)
                {
                    string documentNumberBySource = DOCUMENT.GetDocumentNumberBySource(DataSource.None);
                    return documentNumberBySource;
                }
                if (fieldName == UVFields.IssuingStateName)
                {
                    string str = DOCUMENT.ClassificationInfo?.StateProvince;
                    return str ?? string.Empty;
                }
                // Falls back to the country code when there is no state or province code, so a
                // passport still yields an issuing code.
                if (fieldName == UVFields.IssuingStateCode)
                {
                    string str = DOCUMENT.ClassificationInfo?.StateProvinceCode;
                    if (str == null)
                        str = DOCUMENT.ClassificationInfo?.CountryCode;
                    return str ?? string.Empty;
                }
                // Also accepts the literal name "Last Name" as a synonym for the surname field.
                if (fieldName == UVFields.Surname || fieldName == "Last Name")
                {
                    string surnameBySource = DOCUMENT.GetSurnameBySource(DataSource.None);
                    return surnameBySource;
                }
                if (fieldName == UVFields.FirstName || fieldName == UVFields.GivenName)
                {
                    string firstNameBySource = DOCUMENT.GetFirstNameBySource(DataSource.None);
                    return firstNameBySource;
                }
                if (fieldName == UVFields.FullName)
                {
                    string fullNameBySource = DOCUMENT.GetFullNameBySource(DataSource.None);
                    return fullNameBySource;
                }
                // All five address parts go through one engine call that is keyed by the requested
                // field name.
                if (fieldName == UVFields.AddressLine1 || fieldName == UVFields.AddressCity || fieldName == UVFields.AddressState || fieldName == UVFields.AddressPostalCode || fieldName == UVFields.AddressCountry)
                {
                    string addressFieldBySource = DOCUMENT.GetAddressFieldBySource(fieldName, DataSource.None);
                    return addressFieldBySource;
                }
                // These body and zip fields are read directly from the document details by name,
                // giving empty when no detail matches.
                if (fieldName == UVFields.ZipCode)
                {
                    return DOCUMENT.DocumentDetails.FirstOrDefault((Detail dd) => dd.Name == UVFields.ZipCode)?.Value ?? string.Empty;
                }
                if (fieldName == UVFields.TransactionDate)
                {
                    // Transaction date and time both come from when the scan started, not from
                    // when processing completed.
                    string shortDateString = DOCUMENT.ScanDetails?.ScanStarted.ToShortDateString();
                    return shortDateString ?? string.Empty;
                }
                if (fieldName == UVFields.TransactionTime)
                {
                    string shortTimeString = DOCUMENT.ScanDetails?.ScanStarted.ToShortTimeString();
                    return shortTimeString ?? string.Empty;
                }
                // Uses the overridden result, so a manual rule override changes what is reported
                // here.
                if (fieldName == UVFields.Result)
                {
                    string overriddenResult = DOCUMENT.OverriddenResult()?.OverrideResult.ToString();
                    return overriddenResult ?? string.Empty;
                }
                if (fieldName == UVFields.HairColor)
                {
                    return DOCUMENT.DocumentDetails.FirstOrDefault((Detail dd) => dd.Name == UVFields.HairColor)?.Value ?? string.Empty;
                }
                if (fieldName == UVFields.EyeColor)
                {
                    return DOCUMENT.DocumentDetails.FirstOrDefault((Detail dd) => dd.Name == UVFields.EyeColor)?.Value ?? string.Empty;
                }
                if (fieldName == UVFields.Height)
                {
                    string value = DOCUMENT.DocumentDetails.FirstOrDefault((Detail dd) => dd.Name == UVFields.Height)?.Value ?? string.Empty;
                    // Values written in feet and inches are tidied, e.g. "5'-10" becomes "5'
                    // 10\"": the dash turns into a space and an inch mark is appended.
                    if (value.Contains("'"))
                    {
                        value = value.Replace("-", " ");
                        value += "\"";
                    }
                    return value;
                }
                if (fieldName == UVFields.Weight)
                {
                    return DOCUMENT.DocumentDetails.FirstOrDefault((Detail dd) => dd.Name == UVFields.Weight)?.Value ?? string.Empty;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Any exception, including reading with no stored document, is printed to the console and
        /// turns into a null result.
        /// </summary>
        public override DateTime? GetFieldValueDate(string fieldName)
        {
            try
            {
                if (fieldName == UVFields.DateOfBirth)
                {
                    DateTime? dateTime = DOCUMENT.GetDOBBySource(DataSource.None);
                    return dateTime;
                }
                if (fieldName == UVFields.ExpirationDate)
                {
                    DateTime? dateTime = DOCUMENT.GetExpirationDateBySource(DataSource.None);
                    return dateTime;
                }
                if (fieldName == UVFields.IssueDate)
                {
                    DateTime? dateTime = DOCUMENT.GetIssueDateBySource(DataSource.None);
                    return dateTime;
                }
                // Both transaction fields return the full scan start timestamp; callers choose the
                // date or time part when formatting.
                if (fieldName == UVFields.TransactionDate)
                {
                    DateTime? scanStarted = DOCUMENT.ScanDetails?.ScanStarted;
                    return scanStarted;
                }
                if (fieldName == UVFields.TransactionTime)
                {
                    DateTime? scanStarted = DOCUMENT.ScanDetails?.ScanStarted;
                    return scanStarted;
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
            return null;
        }
        /// <summary>
        /// Returns empty when the date is missing; otherwise formats it, e.g. a birth date of 7
        /// March 1990 with no format gives "03/07/1990".
        /// </summary>
        public override string GetFieldValueDateString(string fieldName, string dateFormat = "")
        {
            DateTime? fieldValueDate = GetFieldValueDate(fieldName);
            if (fieldValueDate.HasValue)
            {
                if (string.IsNullOrWhiteSpace(dateFormat))
                {
                    dateFormat = "MM/dd/yyyy";
                }
                // In a custom format "/" is the culture's date separator, so under some cultures
                // the default prints dots or dashes instead.
                return fieldValueDate.Value.ToString(dateFormat);
            }
            return string.Empty;
        }
        public override bool HasDocument()
        {
            return DOCUMENT != null;
        }
        /// <summary>
        /// Without passing alerts, only alerts whose Result converts to a non-zero number are kept.
        /// </summary>
        public override List<ZenvilixAlert> GetDocumentAlerts(bool includePassingAlerts)
        {
            List<ZenvilixAlert> alerts = DOCUMENT.GetAllAlerts().ToList();
            List<ZenvilixAlert> l = new List<ZenvilixAlert>();
            if (!includePassingAlerts)
            {
                l = (from f in alerts
                     where (uint)f.Result > 0u
                     select f).ToList();
            }
            else
            {
                l = alerts;
            }
            return l;
        }
        /// <summary>
        /// Requires a stored document; DOCUMENT is read without a null check.
        /// </summary>
        public override List<ZenvilixAlert> GetDocumentChipAletrs()
        {
            return DOCUMENT.GetAllDataValidation().ToList();
        }
        public override List<BasicImage> GetAllDocumentImages(bool includePortraits)
        {
            if (DOCUMENT != null)
            {
                return DOCUMENT.AllImages(includePortraits).ToList();
            }
            return new List<BasicImage>();
        }
        /// <summary>
        /// Uses the built-in no-photo image only when the document has no images at all; when
        /// images exist, one must be named "Photo" or First throws.
        /// </summary>
        public override BasicImage PortraitImage()
        {
            List<BasicImage> allCachedImages = DOCUMENT.AllImages(true).ToList();
            if (allCachedImages.Any())
            {
                return allCachedImages.First<BasicImage>((BasicImage i) => i.Name == "Photo");
            }
            return new BasicImage(Resources.NoPhoto, "White", "Photo");
        }
        /// <summary>
        /// One region per document detail, built from the same details that GetDocumentFields
        /// returns.
        /// </summary>
        public override List<ZenvilixDocRegion> GetDocumentRegions()
        {
            return (from r in DOCUMENT.DocumentDetails.ToList()
                    select new ZenvilixDocRegion(r)).ToList();

        }
        /// <summary>
        /// A military ID counts as a US one only when the classification's country name is exactly
        /// "United States".
        /// </summary>
        public override bool IsUSMilitaryId()
        {
            if (DOCUMENT == null)
            {
                return false;
            }
            if (DOCUMENT.ClassificationInfo.ClassName == DocumentClassName.MilitaryId)
            {
                return DOCUMENT.ClassificationInfo.Country == "United States";
            }
            return false;
        }
        /// <summary>
        /// Produces text such as "Driver License (USA)" from the type name and the country code.
        /// </summary>
        public override string GetFullDocumentTypeString()
        {
            if (DOCUMENT != null)
            {
                return DOCUMENT.ClassificationInfo.DocumentTypeName + " (" + DOCUMENT.ClassificationInfo.CountryCode + ")";
            }
            return string.Empty;
        }
        /// <summary>
        /// Engine sources with no distinct display value, namely None, Vis and OCR, are all shown
        /// as the visual inspection zone; GLABL and unknown codes become Other.
        /// </summary>
        public override PalidinDocumentDataSource MapDocumentRegionSourceToZenvilix(int sourceCode)
        {
            switch ((DataSource)sourceCode)
            {
                case DataSource.None:
                    return PalidinDocumentDataSource.VisualInspectionZone;
                case DataSource.MagStripe:
                    return PalidinDocumentDataSource.MagneticStripe;
                case DataSource.Vis:
                    return PalidinDocumentDataSource.VisualInspectionZone;
                case DataSource.Chip:
                    return PalidinDocumentDataSource.ContactlessChip;
                case DataSource.Barcode2D:
                    return PalidinDocumentDataSource.Barcode2D;
                case DataSource.Barcode:
                    return PalidinDocumentDataSource.Barcode1D;
                case DataSource.Mrz:
                    return PalidinDocumentDataSource.MachineReadableZone;
                case DataSource.OCR:
                    return PalidinDocumentDataSource.VisualInspectionZone;
                case DataSource.GLABL:
                    return PalidinDocumentDataSource.Other;
                default:
                    return PalidinDocumentDataSource.Other;
            }
        }
        /// <summary>
        /// Returns the engine's license key, not the key passed in, after using it to look up and
        /// save the tenant for this machine.
        /// </summary>
        public override string GetDocEngineKey(string key, TenantDetails details, NLog.Logger logger, string machineName, string doc_engine)
        {
            try
            {
                Guid tenant_id = Guid.Empty;

                int x = 0;
                SetupEngineSession();
                // Polls for the license key every 50 ms up to 40 times, so it waits at most about
                // two seconds before going on with a null key.
                do
                {
                    if (engine.LicenseKey != null)
                    {
                        break;
                    }
                    Thread.Sleep(50);
                    x++;
                } while (x != 40);
                key = engine.LicenseKey;
                if (key != null)
                {
                    tenant_id = QUATAVOUtility.GetRalvaZaCustomerByDocEngineKey(key, doc_engine);
                }

                // The tenant id is written into details even when the lookup fails and leaves it
                // as Guid.Empty.
                details.TenantId = tenant_id;

                // Tenant details are saved and reloaded only for a real tenant, so a failed lookup
                // leaves the stored details unchanged.
                if (tenant_id != Guid.Empty)
                {
                    TenantDetailsManager.SavePALIDINTenantDetails(details, logger);
                    TenantDetailsManager.TenantDetails = TenantDetailsManager.GetPALIDINTenantDetails();
                }

            }
            catch (Exception)
            {
                // The log shows only "****" in place of the key, or "(none)" when it is empty, so
                // the license key is never written out.
                logger.Log(NLog.LogLevel.Error, string.Format("Error trying to retrieve TenandID from key - " +
                    "TenantID: {0} - License Key {1} - Machine: {2} - Document Engine: Drarimex ", TenantDetailsManager.TenantId ?? Guid.Empty, string.IsNullOrEmpty(key) ? "(none)" : "****", machineName));
            }
            return key;
        }

        /// <summary>
        /// Requires a prior SetupEngineSession, since engine is read without a null check.
        /// </summary>
        public override DateTime GetLicenseExpirationDate()
        {
            return engine.LicenseExpirationDate;
        }
    }
}
