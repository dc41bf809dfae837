/*
 * Defines the abstract contract that each document-reading engine must fulfil: session lifecycle,
 * service control, license and version queries, and reading a scanned document's fields, alerts,
 * images and regions. It also maps engine-specific result and source codes to shared Palidin
 * types, so callers holding an IDocEngine compare outcomes without knowing which engine produced
 * them. The class enforces no call order itself, and its only state is the two virtual
 * auto-properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enums;

#pragma warning disable IDE1006
#pragma warning disable RCS1146

namespace DaldaLor.Code.DocEngines
{
    /// <summary>
    /// Being an abstract class rather than an interface, it can carry the two virtual
    /// auto-properties with real backing storage, which subclasses may keep as is or override.
    /// </summary>
    public abstract class IDocEngine
    {
        protected IDocEngine()
        {
        }
        public abstract void CancelDocumentFlip();
        /// <summary>
        /// Plain virtual auto-property: without an override it simply stores whatever a caller
        /// assigns.
        /// </summary>
        public virtual ZenvilixFields UVFields { get; set; }

        public virtual DocumentSettingsBehaviors DocumentSettingsBehaviors { get; set; }
        public abstract void CloseSession();

        public abstract void ContinueAfterFlip();

        public abstract string GetEngineLibraryVersion();

        public abstract string GetEngineServiceVersion();

        public abstract string GetLicenseKey();

        public abstract DateTime GetLicenseExpirationDate();

        public abstract string GetEngineVersionLabels();

        public abstract bool DocumentHasChip();

        public abstract RuleOverrideResult GetOverriddenResult();

        public abstract List<ZenvilixResultField> GetDocumentFields();

        public abstract List<ZenvilixAlert> GetDocumentAlerts(bool includePassingAlerts);

        public abstract List<BasicImage> GetAllDocumentImages(bool includePortraits);

        public abstract List<ZenvilixDocRegion> GetDocumentRegions();

        public abstract BasicImage PortraitImage();

        public abstract string GetFieldValue(string fieldName);

        public abstract DateTime? GetFieldValueDate(string fieldName);

        /// <summary>
        /// Default parameter values bind at the call site from the static type, so a call through
        /// an IDocEngine reference passes an empty string even if an override declares a different
        /// default.
        /// </summary>
        public abstract string GetFieldValueDateString(string fieldName, string dateFormat = "");

        public abstract string GetFullDocumentTypeString();

        public abstract bool GetIsSampleAvailable();

        public abstract void SaveSample(Stream fileStream);

        public abstract void SaveSampleManual(string defaultFileName);

        public abstract bool HasDocument();

        public abstract bool IsUSMilitaryId();

        public abstract string GetDocumentTypeName();

        public abstract string GetDocumentTypeIssue();

        /// <summary>
        /// The nullable level lets callers pass null; how an implementation treats null is up to
        /// the override.
        /// </summary>
        public abstract bool InsertTransaction(HistoryLevel? level, EnumUVFields customFields,
            List<CustomFieldAnswer> customFieldAnswers);

        public abstract void OpenSession();

        public abstract void RefreshReaderStatus();

        public abstract void SetupEngineSession();

        public abstract void ClearCompletedDocument();
        public abstract PalidinDocumentDataSource MapDocumentRegionSourceToZenvilix(int sourceCode);
        /// <summary>
        /// Two overloads map integer and string engine results to the shared PalidinAuthResult, so
        /// callers compare outcomes without knowing the engine.
        /// </summary>
        public abstract PalidinAuthResult MapResultCodeToZenvilix(int engineResult);
        /// <summary>
        /// Kept separate from the plain integer overload, so an engine can map codes for alerts
        /// differently from codes for the overall document result.
        /// </summary>
        public abstract PalidinAuthResult MapResultCodeToZenvilixAlerts(int engineResult);
        public abstract PalidinAuthResult MapResultCodeToZenvilix(string strResult);
        public abstract string GetDocEngineKey(string key, TenantDetails details, NLog.Logger logger,
            string machineName, string doc_engine);
        public abstract bool ValidateExpDate();
        public abstract bool CheckForWIS1000();

        public abstract List<ZenvilixAlert> GetDocumentChipAletrs();

        /// <summary>
        /// Read-only, so callers can identify the concrete engine without type checks, and the
        /// value cannot be reassigned through this type.
        /// </summary>
        public abstract enumEngines EngineType { get; }

        public abstract IEnumerable<string> GetDocumentEFFields();
        public abstract byte[] GetFieldValueBytes(string name);
        public abstract string GetEngineName();
        /// <summary>
        /// This method, StartServ and StopServ form the engine's service controls; nothing in this
        /// class orders their calls.
        /// </summary>
        public abstract void RestServ();

        public abstract void StartServ();

        public abstract void StopServ();
    }
}

#pragma warning restore IDE1006
#pragma warning restore RCS1146
