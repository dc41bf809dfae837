/*
 * Wraps one AssureID session behind the IDocEngine contract that the main form and presenter call.
 * SetupEngineSession creates the session once and wires its events, and OpenSession then opens it.
 * From there the SDK drives each scan through those handlers: an insertion resets custom field
 * answers and reapplies capture settings, a flip request shows the modal flip form, and a
 * processed document is stored with its transaction before any profile or custom-field dialog
 * opens. Every field, alert, image and region query reads that held document until
 * ClearCompletedDocument or a cancelled scan drops it. UI work inside the handlers goes through
 * MAIN.Invoke.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AssureTec.AssureID.SDK;
using AssureTec.AssureID.SDK.Events;
using AssureTec.AssureID.SDK.TransactionDocument;
using AssureTec.AssureID.Shared.DocumentData;
using NLog;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.DocEngines.AssureId;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enums;
using DaldaLor.Forms;
using DaldaLor.Presenters;
using DaldaLor.Properties;
using DaldaLor.Utils;

namespace DaldaLor.Code.DocEngines
{
    /// <summary>
    /// Adapts the AssureID SDK session to the IDocEngine contract. The session is created in
    /// SetupEngineSession and opened in OpenSession; the last processed document and its
    /// transaction are kept until ClearCompletedDocument or the next scan.
    /// </summary>
    public class Sentinel : IDocEngine
    {
        private MainForm2 MAIN { get; set; }
        /// <summary>
        /// Null until SetupEngineSession runs. RestServ, StopServ, ContinueAfterFlip,
        /// CancelDocumentFlip, GetLicenseKey and SaveSample use it without a null check, so they
        /// need a prior setup.
        /// </summary>
        private AssureIDSession session = null;
        /// <summary>
        /// The last processed document; null means there is no result to show. Every query member
        /// below tests it and returns an empty value when it is null.
        /// </summary>
        protected Document DOCUMENT;
        /// <summary>
        /// Set together with DOCUMENT and cleared with it. It is passed into each HistoryDocument
        /// that InsertTransaction builds.
        /// </summary>
        private TransactionInfo TRANSACTION;
        /// <summary>
        /// Non-null only while the WIS1000 restart dialog is open. Session_PlatformStatusChanged
        /// reports the return to Operational through it.
        /// </summary>
        private frmRestartAssurePopup restartPopup;
        private Logger logger { get; set; }
        private MainPresenter PRESENTER { get; set; }

        public override ZenvilixFields UVFields
        {
            // A new SentinelFields is returned on each access. The field-name keys that
            // GetFieldValue and the other members compare against come from it.
            get { return new SentinelFields(); }
        }

        public override DocumentSettingsBehaviors DocumentSettingsBehaviors
        {
            get { return new SentinelSettingsBehaviors(); }
        }

        public override enumEngines EngineType { get; } = enumEngines.Acuant;

        public Sentinel(MainForm2 mainForm, MainPresenter P)
        {
            MAIN = mainForm;
            PRESENTER = P;
            logger = LogManager.GetLogger("file");
        }

        public override void SetupEngineSession()
        {
            // The guard makes setup idempotent. OpenSession, StartServ and GetDocEngineKey can all
            // call it without wiring the handlers twice or replacing a live session.
            if (session == null)
            {
                session = new AssureIDSession();
                session.PlatformStatusChanged += Session_PlatformStatusChanged;
                session.ReaderStateChanged += Session_ReaderStateChanged;
                session.DocumentInserted += Session_DocumentInserted;
                session.DocumentFlipRequested += Session_DocumentFlip;
                session.ScanCompleted += Session_ScanCompleted;
                session.ScanCancelled += Session_ScanCancelled;
                session.ScanFailed += Session_ScanFailed;
                session.DocumentProcessed += Session_DocumentProcessed;
            }
        }

        public override void OpenSession()
        {
            SetupEngineSession();
            // Setup runs first, so Open always has a session, even on the first call.
            session.Open();
        }

        public override void CloseSession()
        {
            // Both calls tolerate a session that was never set up.
            session?.Close();
            session?.Dispose();
        }

        /// <summary>
        /// The capture settings are handed to the session each time its platform becomes operational
        /// (on open and after a restart) and again at each scan, so a change on the settings panel
        /// applies from the next document.
        /// </summary>
        private void ApplyCaptureSettings()
        {
            UVSettings s = SettingsManager.SETTINGS;
            // An unset duplex setting counts as false.
            session.DuplexCapture = s.EnableDuplexCapture.GetValueOrDefault();
            session.ContactlessChipCapture = s.EnableContactlessChipCapture;
            // The stored integer is cast straight to the SDK enum, so the settings value must use
            // that enum's numbering.
            session.AuthenticationSensitivity = (AuthenticationSensitivity)s.AuthenticationSensitivity;
        }

        /// <summary>Restarts the AssureID service through the session; it reports Operational when it is back.</summary>
        public override void RestServ()
        {
            // CheckForWIS1000 calls this on a Task while the restart popup is modal.
            session.RestartService();
        }

        public override void StartServ()
        {
            OpenSession();
        }

        public override void StopServ()
        {
            // Closes without disposing. StartServ can therefore reopen the same instance through
            // OpenSession, whose setup step is skipped because the session is not null.
            session.Close();
        }

        private void Session_PlatformStatusChanged(PlatformStatusEventArgs e)
        {
            logger.Debug("Session_PlatformStatusChanged " + e.NewPlatformStatus);
            // Settings are reapplied each time the platform returns to Operational, and only then
            // is the popup told the restart is done. With no restart in progress restartPopup is
            // null, so the null-conditional call does nothing.
            if (e.NewPlatformStatus == PlatformState.Operational)
            {
                ApplyCaptureSettings();
                restartPopup?.UpdateValue(true);
            }
            // The status refreshes on every platform change, not only on Operational, so the
            // banner switches to the no-scanner text while the platform is down.
            RefreshReaderStatus();
        }

        private void Session_ReaderStateChanged(ReaderStateEventArgs e)
        {
            logger.Debug("Session_ReaderStateChanged " + e.NewReaderState);
            RefreshReaderStatus();
            if (e.NewReaderState == ReaderState.Connected)
            {
                // The portal query runs on a Task so the SDK event is not held. CheckForWIS1000
                // marshals its own popup onto the main form.
                Task.Run(() => CheckForWIS1000());
            }
        }

        private void Session_DocumentInserted(object sender, EventArgs e)
        {
            logger.Debug("Session_DocumentInserted");
            // Custom field answers never carry over from one document to the next.
            Program.CustomFieldAnswers = new List<CustomFieldAnswer>();
            // Applied at each insertion, so a settings change made between scans takes effect on
            // this document.
            ApplyCaptureSettings();
            MAIN.ShowMainFormMessage("Now scanning a document...");
            MAIN.Invoke(new MethodInvoker(MAIN.ShowMainTab));

            // Only the Inserted trigger restores the window here. The other triggers are handled
            // in Session_DocumentProcessed.
            if (SettingsManager.SETTINGS.EnablePopup && SettingsManager.SETTINGS.PopupEventTrigger == EnumEventSetting.Inserted)
            {
                MAIN.Invoke(new MethodInvoker(() => MAIN.Restore()));
            }
        }

        private void Session_DocumentFlip(object sender, EventArgs e)
        {
            try
            {
                logger.Debug("Session_DocumentFlip");
                MAIN.ShowMainFormMessage("Turn the document over to scan its other side.");
                // The flip form is made once and reused, so its handlers are wired only once.
                // ShowDialog holds this scan until the operator continues or cancels.
                MAIN.Invoke(new MethodInvoker(() =>
                {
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
                // Errors from building or showing the flip form go to the status bar and are not
                // rethrown into the SDK event.
                MAIN.ShowStatusBarMessage(ex.Message);
            }
        }

        public override void ContinueAfterFlip()
        {
            // Resumes the scan that paused at the flip request.
            session.ContinueAfterFlip();
        }

        public override void CancelDocumentFlip()
        {
            // Marked before the session ends the scan, so the main form shows no results for it.
            EngineSettingsManager.DocumentCancelledFlip = true;
            MAIN.ShowMainTab();
            session.CancelFlip();
        }

        /// <summary>
        /// The scan ended without a document: the held one is dropped and the main form is told,
        /// so it clears the results and resets the cancelled-flip mark for the next document.
        /// </summary>
        private void Session_ScanCancelled(object sender, EventArgs e)
        {
            logger.Debug("Session_ScanCancelled");
            // Cleared before HandleResultReady, so the main form sees HasDocument as false when it
            // handles the cancelled scan.
            ClearCompletedDocument();
            MAIN.HandleResultReady();
        }

        private void Session_ScanCompleted(object sender, EventArgs e)
        {
            logger.Debug("Session_ScanCompleted");
            MAIN.ShowMainFormMessage("Scan completed, document may be removed.");
        }

        private void Session_ScanFailed(ScanFailedEventArgs e)
        {
            logger.Warn("Session_ScanFailed " + e.Message);
            MAIN.ShowStatusBarMessage("Scan failed: " + e.Message);
            MAIN.ShowMainFormMessage("Insert a document to begin scanning.");
            // The retry prompt appears only when the setting is on. It is modal on the main form
            // and carries no retry action of its own.
            if (SettingsManager.SETTINGS.PromptRetryOnScanFail)
            {
                MAIN.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(MAIN, "The document could not be read. Please scan it again.", "Scan failed", MessageBoxButtons.OK);
                }));
            }
        }

        /// <summary>
        /// Stores the document, hides the flip prompt, may restore the window, asks for a profile
        /// when more than one exists, and then either shows the custom field form or signals that
        /// the result is ready.
        /// </summary>
        private void Session_DocumentProcessed(DocumentProcessedEventArgs e)
        {
            logger.Debug("Session_DocumentProcessed " + e.Document.DocumentInfo.Id);
            // The document is held before any dialog opens, so the forms can read it.
            DOCUMENT = e.Document;
            TRANSACTION = e.TransactionInfo;

            MAIN.Invoke(new MethodInvoker(() =>
            {
                // Hidden rather than closed, because the same form instance is shown again at the
                // next flip.
                if (MAIN.DocumentFlipForm != null)
                {
                    MAIN.DocumentFlipForm.Hide();
                }
            }));

            // Clears any status text left by an earlier scan failure or flip error.
            MAIN.ShowStatusBarMessage(string.Empty);
            MAIN.ShowMainFormMessage("Processing Complete.");

            // The session classifies and completes the document in one step, so both later
            // popup triggers fire here.
            if (SettingsManager.SETTINGS.EnablePopup && SettingsManager.SETTINGS.PopupEventTrigger != EnumEventSetting.Inserted)
            {
                MAIN.Invoke(new MethodInvoker(() => MAIN.Restore()));
            }

            // The profile chooser appears only when more than one profile exists. With one or
            // none, no dialog is shown. Because ShowDialog is modal, the custom field step below
            // waits until a profile is chosen.
            if (UVDBMgr.GetProfileList().Count > 1)
            {
                MAIN.Invoke(new MethodInvoker(() =>
                {
                    FrmChooseProfile chooseProfileForm = new FrmChooseProfile();
                    chooseProfileForm.StartPosition = FormStartPosition.CenterParent;
                    chooseProfileForm.ShowDialog(MAIN);
                }));
            }

            if (SettingsManager.SETTINGS.CustomFields.Any(f => f.Enabled))
            {
                // Only the first enabled custom field is asked here; MAIN.HandleCustomFieldFormClose
                // finishes the document.
                MAIN.Invoke(new MethodInvoker(() =>
                {
                    // Any and FirstOrDefault use the same Enabled predicate, so the field passed
                    // here is never null.
                    FrmCustomField customFieldForm = new FrmCustomField(MAIN, SettingsManager.SETTINGS.CustomFields.FirstOrDefault(a => a.Enabled));
                    customFieldForm.FormClosed += new FormClosedEventHandler(MAIN.HandleCustomFieldFormClose);
                    customFieldForm.ShowDialog(MAIN);
                }));
            }
            else
            {
                // Without enabled custom fields the result is signalled at once.
                MAIN.HandleResultReady();
            }
        }

        public override void RefreshReaderStatus()
        {
            // Ready requires all three conditions: a session, an Operational platform and a
            // Connected reader. For example, an Operational platform with a disconnected reader
            // shows the no-scanner text.
            if (session != null && session.PlatformStatus == PlatformState.Operational && session.ReaderState == ReaderState.Connected)
            {
                MAIN.ShowScannerStatusMessage("Scanner Status : Ready");
                MAIN.ShowMainFormMessage("Insert a document to begin scanning.");
            }
            else
            {
                MAIN.ShowScannerStatusMessage("No scanner detected.");
                MAIN.ShowMainFormMessage("Connect a scanner to begin checking documents.");
            }
        }

        /// <summary>
        /// Asks the portal whether the stored scanner serial belongs to a WIS1000. Such a scanner
        /// is provisioned once: the AssureID service is restarted behind the progress popup and
        /// WasWis1000Changed records it.
        /// </summary>
        public override bool CheckForWIS1000()
        {
            UVSettings s = SettingsManager.SETTINGS;
            // Without a stored serial there is no portal call and the result is false.
            if (string.IsNullOrEmpty(s.ScannerSerialNo))
            {
                return false;
            }
            // The portal is asked each time the reader connects, even after provisioning. Only the
            // restart below is gated by WasWis1000Changed.
            bool isWis1000 = new CheckForWis1000DataAcces("").CheckForWis1000(s.ScannerSerialNo);
            if (isWis1000 && !s.WasWis1000Changed)
            {
                logger.Info("WIS1000 scanner found, restarting the AssureID service.");
                MAIN.Invoke(new MethodInvoker(() =>
                {
                    // The popup is assigned before the restart starts, so the Operational event
                    // can reach it. ShowDialog blocks the UI thread while RestServ runs on its
                    // Task. The field is reset afterwards so later Operational events do not touch
                    // the closed form.
                    restartPopup = new frmRestartAssurePopup(this);
                    Task.Run(() => RestServ());
                    restartPopup.ShowDialog(MAIN);
                    restartPopup = null;
                }));
                // The flag is saved only after the dialog closes. The next reader connection still
                // queries the portal but skips the restart.
                s.WasWis1000Changed = true;
                UVSettingMgr.Save(s, true);
            }
            return isWis1000;
        }

        public override string GetEngineName()
        {
            return "sentinel";
        }

        public override string GetEngineLibraryVersion()
        {
            if (session != null)
            {
                // Returns an empty string before setup, because the version comes from the
                // session.
                return session.LibraryVersion.ToString();
            }
            return string.Empty;
        }

        /// <summary>The version of the AssureID SDK the session runs on.</summary>
        public override string GetEngineServiceVersion()
        {
            // Taken from the SDK assembly, so it works with no session and feeds the offline label
            // below.
            return typeof(AssureIDSession).Assembly.GetName().Version.ToString();
        }

        public override string GetLicenseKey()
        {
            return session.LicenseInfo.LicenseKey;
        }

        public override DateTime GetLicenseExpirationDate()
        {
            return session.LicenseInfo.MaintenanceExpirationDate;
        }

        public override string GetEngineVersionLabels()
        {
            // With no session or a platform that is not Operational, the label omits the licence
            // and library version. This avoids reading session.LicenseInfo in that state.
            if (session == null || session.PlatformStatus != PlatformState.Operational)
            {
                return "AssureID v. " + GetEngineServiceVersion() + " |  PALIDIN v." + Program.RELEASE_VERSION + "  |    " +
                    "DOC AUTH ENGINE OFFLINE, PLEASE TURN ON YOUR ENGINE AND RESTART THE APP" + "   |   " +
                    "Device: " + Environment.MachineName;
            }
            else if (GetLicenseExpirationDate() < DateTime.Now)
            {
                // The licence counts as expired once its maintenance expiration is earlier than
                // the local time now.
                return "AssureID v. " + GetEngineServiceVersion()
                    + "    Library v. " + GetEngineLibraryVersion() + "    PALIDIN v." + Program.RELEASE_VERSION
                    + "             Lic. Expiration: LICENSE EXPIRED!                    Device: " + Environment.MachineName;
            }
            return "AssureID v. " + GetEngineServiceVersion()
                + "    Library v. " + GetEngineLibraryVersion() + "    PALIDIN v." + Program.RELEASE_VERSION
                + "             " + string.Format("Lic. Expiration: {0:MMM dd, yyyy}                    Device: {1}", GetLicenseExpirationDate(), Environment.MachineName);
        }

        public override string GetDocEngineKey(string key, TenantDetails details, NLog.Logger logger, string machineName, string doc_engine)
        {
            try
            {
                Guid tenant_id = Guid.Empty;

                // Gives the session about two seconds to publish the licence key after setup.
                SetupEngineSession();
                // Polls at most 40 times at 50 ms, about two seconds, and stops as soon as the key
                // is non-empty.
                for (int x = 0; x < 40 && string.IsNullOrEmpty(session.LicenseInfo.LicenseKey); x++)
                {
                    Thread.Sleep(50);
                }
                key = session.LicenseInfo.LicenseKey;
                if (!string.IsNullOrEmpty(key))
                {
                    // The tenant is looked up only when a key exists. Otherwise tenant_id stays
                    // Guid.Empty.
                    tenant_id = QUATAVOUtility.GetRalvaZaCustomerByDocEngineKey(key, doc_engine);
                }

                // Assigned even when it is Guid.Empty, so the caller's details show the failed
                // lookup. Details are saved only when a tenant was found.
                details.TenantId = tenant_id;

                if (tenant_id != Guid.Empty)
                {
                    TenantDetailsManager.SavePALIDINTenantDetails(details, logger);
                    // Reloaded after saving, so the in-memory tenant details match what was
                    // stored.
                    TenantDetailsManager.TenantDetails = TenantDetailsManager.GetPALIDINTenantDetails();
                }
            }
            catch (Exception)
            {
                // The log line masks the licence key. The method still returns key afterwards: the
                // caller's value if the exception came before the session key was read, otherwise
                // the session key.
                logger.Log(NLog.LogLevel.Error, string.Format("Error trying to retrieve TenandID from key - " +
                    "TenantID: {0} - License Key {1} - Machine: {2} - Document Engine: Sentinel ", TenantDetailsManager.TenantId ?? Guid.Empty, string.IsNullOrEmpty(key) ? "(none)" : "****", machineName));
            }
            return key;
        }

        public override bool HasDocument()
        {
            return DOCUMENT != null;
        }

        public override void ClearCompletedDocument()
        {
            DOCUMENT = null;
            TRANSACTION = null;
        }

        public override RuleOverrideResult GetOverriddenResult()
        {
            if (DOCUMENT != null)
            {
                // Returns null when no document is held.
                return DOCUMENT.OverriddenResult();
            }
            return null;
        }

        public override bool ValidateExpDate()
        {
            DateTime? expiration = GetFieldValueDate(UVFields.ExpirationDate);
            // True means expired: a date is present and lies before now. A missing or unparsed
            // date gives false.
            return expiration.HasValue && expiration.Value < DateTime.Now;
        }

        public override string GetFieldValue(string fieldName)
        {
            if (DOCUMENT == null)
            {
                return string.Empty;
            }
            // The transaction time is not a document field. It comes from the document timestamp
            // as a short time string. A null field value from the SDK becomes an empty string.
            if (fieldName == UVFields.TransactionTime)
            {
                return DOCUMENT.DocumentInfo.Timestamp.ToShortTimeString();
            }
            return DOCUMENT.GetFieldValue(fieldName) ?? string.Empty;
        }

        public override DateTime? GetFieldValueDate(string fieldName)
        {
            if (DOCUMENT == null)
            {
                return null;
            }
            if (fieldName == UVFields.TransactionTime)
            {
                return DOCUMENT.DocumentInfo.Timestamp;
            }
            return DOCUMENT.GetFieldValueDate(fieldName);
        }

        public override string GetFieldValueDateString(string fieldName, string dateFormat = "")
        {
            DateTime? fieldValueDate = GetFieldValueDate(fieldName);
            if (fieldValueDate.HasValue)
            {
                // A blank or whitespace format falls back to "d", the culture's short date
                // pattern.
                return fieldValueDate.Value.ToString(string.IsNullOrWhiteSpace(dateFormat) ? "d" : dateFormat);
            }
            return string.Empty;
        }

        public override byte[] GetFieldValueBytes(string name)
        {
            // Returns an empty array when there is no document, no field with that name, or a
            // value that is not a byte array.
            return DOCUMENT?.Fields.FirstOrDefault(f => f.Name == name)?.Value as byte[] ?? new byte[0];
        }

        public override List<ZenvilixResultField> GetDocumentFields()
        {
            List<ZenvilixResultField> documentResultList = new List<ZenvilixResultField>();
            if (DOCUMENT != null)
            {
                foreach (DocumentField f in DOCUMENT.Fields)
                {
                    // Each field is paired with the region of the same name. The region is null
                    // when none matches.
                    documentResultList.Add(new ZenvilixResultField(f, DOCUMENT.Regions.FirstOrDefault(r => r.Name == f.Name)));
                }
            }
            return documentResultList;
        }

        public override List<ZenvilixAlert> GetDocumentAlerts(bool includePassingAlerts)
        {
            if (DOCUMENT == null)
            {
                return new List<ZenvilixAlert>();
            }
            // Each alert takes the bitmap of the region with its name, or null when no region
            // matches.
            List<ZenvilixAlert> alerts = DOCUMENT.Alerts
                .Select(a => new ZenvilixAlert(a, DOCUMENT.Regions.FirstOrDefault(r => r.Name == a.Name)?.Bitmap))
                .ToList();
            if (!includePassingAlerts)
            {
                // Drops only alerts that passed, so every other result is kept, including Unknown.
                alerts = alerts.Where(a => a.Result != PalidinAuthResult.Passed).ToList();
            }
            return alerts;
        }

        /// <summary>
        /// Chip alerts name their data group after the last dot ("Data Group Hash.DG1 ", "Signature.SOD "),
        /// as UVGlobals.ChipDataSections lists them.
        /// </summary>
        public override List<ZenvilixAlert> GetDocumentChipAletrs()
        {
            // Chip alerts are all alerts, passing ones included, whose display name yields a known
            // data group.
            return GetDocumentAlerts(true).Where(a => ChipSection(a.DisplayName) != null).ToList();
        }

        public override IEnumerable<string> GetDocumentEFFields()
        {
            // Yields one line per chip alert: the section key, a space and its description. The
            // filter guarantees s is a key, so the lookup cannot miss. Two alerts with the same
            // section give two identical lines.
            return from a in GetDocumentChipAletrs()
                   let s = ChipSection(a.DisplayName)
                   select s + " " + UVGlobals.ChipDataSections[s];
        }

        private static string ChipSection(string displayName)
        {
            // Takes the four characters after the last dot, trailing space included. For "Data
            // Group Hash.DG1 " the dot is at index 15 and the length is 20; 20 is not below 15 +
            // 5, so the section is "DG1 ". A null name or a name without a dot gives -1 and
            // returns null.
            int dot = displayName?.LastIndexOf('.') ?? -1;
            if (dot < 0 || displayName.Length < dot + 5)
            {
                return null;
            }
            string section = displayName.Substring(dot + 1, 4);
            return UVGlobals.ChipDataSections.ContainsKey(section) ? section : null;
        }

        public override bool DocumentHasChip()
        {
            // A document counts as chipped when any of its fields was read from the contactless
            // chip.
            return DOCUMENT != null && DOCUMENT.Fields.Any(f => f.DataSource == FieldDataSource.ContactlessChip);
        }

        public override List<BasicImage> GetAllDocumentImages(bool includePortraits)
        {
            if (DOCUMENT != null)
            {
                return DOCUMENT.AllImages(includePortraits).ToList();
            }
            return new List<BasicImage>();
        }

        public override BasicImage PortraitImage()
        {
            // Falls back to the placeholder image from the resources when no image is named
            // "Photo".
            return GetAllDocumentImages(true).FirstOrDefault(i => i.Name == "Photo")
                ?? new BasicImage(Resources.NoPhoto, "White", "Photo");
        }

        public override List<ZenvilixDocRegion> GetDocumentRegions()
        {
            if (DOCUMENT == null)
            {
                return new List<ZenvilixDocRegion>();
            }
            return DOCUMENT.Regions.Select(r => new ZenvilixDocRegion(r)).ToList();
        }

        public override bool IsUSMilitaryId()
        {
            if (DOCUMENT == null)
            {
                return false;
            }
            // Both conditions must hold. The class name is compared without regard to case, while
            // the state code must be exactly "USA".
            return string.Equals(GetFieldValue(UVFields.DocumentClassName), "Military Id", StringComparison.OrdinalIgnoreCase)
                && GetFieldValue(UVFields.IssuingStateCode) == "USA";
        }

        public override string GetFullDocumentTypeString()
        {
            if (DOCUMENT != null)
            {
                // The type name is followed by the issuing state code in parentheses.
                return DOCUMENT.DocumentInfo.DocumentType.Name + " (" + GetFieldValue(UVFields.IssuingStateCode) + ")";
            }
            return string.Empty;
        }

        public override string GetDocumentTypeName()
        {
            return DOCUMENT?.DocumentInfo.DocumentType.Name ?? string.Empty;
        }

        public override string GetDocumentTypeIssue()
        {
            return DOCUMENT?.DocumentInfo.DocumentType.Issue ?? string.Empty;
        }

        public override bool GetIsSampleAvailable()
        {
            // Short-circuits, so the session is read only when auto-collect is on and a document
            // is held.
            return SettingsManager.SETTINGS.SampleAutoCollect && HasDocument() && session.IsSampleAvailable;
        }

        public override void SaveSample(Stream fileStream)
        {
            session.SaveSample(fileStream);
        }

        public override void SaveSampleManual(string fileName)
        {
            try
            {
                // The using block disposes the stream. A failure is logged and not rethrown.
                using (FileStream stream = File.Create(fileName))
                {
                    session.SaveSample(stream);
                }
            }
            catch (Exception e)
            {
                logger.Error(e, "SaveSampleManual");
            }
        }

        public override bool InsertTransaction(HistoryLevel? level, EnumUVFields customFields, List<CustomFieldAnswer> customFieldAnswers)
        {
            if (DOCUMENT != null)
            {
                // The DMV copy is always Detailed, whatever history level the caller passes.
                if (EnterpriseInfo.DMVCheckEnabled)
                {
                    EnterpriseInfo.Dmv_transaction = new HistoryDocument(DOCUMENT, TRANSACTION, HistoryLevel.Detailed, customFields, customFieldAnswers);
                    EnterpriseInfo.PalidinStateId = GetFieldValue(UVFields.AddressState);
                }
                // The Count level skips the database insert and reports success. Other levels
                // return the insert result. With no document held, the method returns true.
                return level == HistoryLevel.Count || UVDBMgr.InsertTransaction(new HistoryDocument(DOCUMENT, TRANSACTION, level, customFields, customFieldAnswers));
            }
            return true;
        }

        public override PalidinDocumentDataSource MapDocumentRegionSourceToZenvilix(int sourceCode)
        {
            // Maps SDK source codes to the app's values. None becomes Unknown, and any code not
            // listed becomes Other.
            switch ((FieldDataSource)sourceCode)
            {
                case FieldDataSource.None:
                    return PalidinDocumentDataSource.Unknown;
                case FieldDataSource.Barcode1D:
                    return PalidinDocumentDataSource.Barcode1D;
                case FieldDataSource.Barcode2D:
                    return PalidinDocumentDataSource.Barcode2D;
                case FieldDataSource.ContactlessChip:
                    return PalidinDocumentDataSource.ContactlessChip;
                case FieldDataSource.MachineReadableZone:
                    return PalidinDocumentDataSource.MachineReadableZone;
                case FieldDataSource.MagneticStripe:
                    return PalidinDocumentDataSource.MagneticStripe;
                case FieldDataSource.VisualInspectionZone:
                    return PalidinDocumentDataSource.VisualInspectionZone;
                default:
                    return PalidinDocumentDataSource.Other;
            }
        }

        public override PalidinAuthResult MapResultCodeToZenvilix(int engineResult)
        {
            // Any SDK result not listed becomes Unknown.
            switch ((AuthenticationResult)engineResult)
            {
                case AuthenticationResult.Passed:
                    return PalidinAuthResult.Passed;
                case AuthenticationResult.Failed:
                    return PalidinAuthResult.Failed;
                case AuthenticationResult.Skipped:
                    return PalidinAuthResult.Skipped;
                case AuthenticationResult.Caution:
                    return PalidinAuthResult.Caution;
                case AuthenticationResult.Attention:
                    return PalidinAuthResult.Attention;
                default:
                    return PalidinAuthResult.Unknown;
            }
        }

        /// <summary>AssureID alerts carry the same result as the document.</summary>
        public override PalidinAuthResult MapResultCodeToZenvilixAlerts(int engineResult)
        {
            return MapResultCodeToZenvilix(engineResult);
        }

        public override PalidinAuthResult MapResultCodeToZenvilix(string strResult)
        {
            // Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
            // not a PalidinAuthResult member.
            return (PalidinAuthResult)Enum.Parse(typeof(PalidinAuthResult), strResult);
        }
    }
}
