/*
 * Keeps a unit's scan and report settings in one class. Properties tagged with the SyncSetting
 * attribute are marked apart from the untagged ones, which cover local bookkeeping such as
 * transaction counts, history options, display and report fields and PDF options. CustomField
 * entries describe extra user-entered fields with their validation rules. ScanProfile and
 * UploadSettingsResponse are small companion shapes. Static fields give the default sample and
 * report folders under the user's Documents folder.
 */
using LiteDB;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace PalidinMiddleWare.Models
{
    public class UVSettings
    {
        public string SettingsFileId { get; set; }

        public DateTime? SettingsFileAssignedDate { get; set; }

        public DateTime? LastHealthCheckDate { get; set; }

        public int TransactionCount { get; set; }

        public DateTime? TransactionResetDate { get; set; }

        public DateTime? LastLocalEditDate { get; set; }

        public string ProfileDescription { get; set; }

        /// <summary>
        /// The SyncSetting tag has no members, so it only marks this property.
        /// </summary>
        [SyncSetting]
        public bool AllowAnyUserToModify { get; set; }

        [SyncSetting]
        public int? AutoClearTransactionResult { get; set; }

        [SyncSetting]
        public bool EnableAutoClearTransactionResult { get; set; }

        [SyncSetting]
        public bool EnableContactlessChipCapture { get; set; }

        [SyncSetting]
        public bool? EnableDuplexCapture { get; set; }

        [SyncSetting]
        public bool PromptRetryOnScanFail { get; set; }

        [SyncSetting]
        public bool LaunchAtWindowsStartup { get; set; }

        public HistoryLevel TransactionHistorySaveLevel { get; set; }

        public bool DoHistoryPurge { get; set; }

        public int? TransactionHistoryRange { get; set; }

        public EnumRangeType TransactionHistoryRangeType { get; set; }

        public int ScannerUsageThreshold { get; set; }

        public bool? EnableAutoUpdate { get; set; }

        public EnumUVFields HistoryFields { get; set; }

        public bool FailImagesForTests { get; set; }

        [SyncSetting]
        public int AuthenticationSensitivity { get; set; }

        [SyncSetting]
        public EnumStatusSetting ReportAttentionResultsAsPassOrFail { get; set; }

        [SyncSetting]
        public bool ShowPassAuthInDetails { get; set; }

        [SyncSetting]
        public bool AcceptExpiredId { get; set; }

        [SyncSetting]
        public int? ExpiredIdAcceptRange { get; set; }

        [SyncSetting]
        public EnumRangeType ExpiredIdAcceptRangeType { get; set; }

        [SyncSetting]
        public bool ReportExpiringId { get; set; }

        [SyncSetting]
        public int? ExpiringIdReportRange { get; set; }

        [SyncSetting]
        public EnumRangeType ExpiringIdReportRangeType { get; set; }

        [SyncSetting]
        public EnumSettingsFilters ExpiringIdReportStatusValue { get; set; }

        /// <summary>
        /// New instances start with sample purging off.
        /// </summary>
        [SyncSetting]
        public bool SamplePurgeToggle { get; set; } = false;

        [SyncSetting]
        public string PurgeDocsSampleTimeLapse { get; set; }

        [SyncSetting]
        public int PurgeDocsSampleTimeNum { get; set; }

        [SyncSetting]
        public bool TransactionPurgeToggle { get; set; } = false;

        [SyncSetting]
        public string PurgeDocsTransactionTimeLapse { get; set; }

        [SyncSetting]
        public int PurgeDocsTransactionTimeNum { get; set; }

        [SyncSetting]
        public bool ReportOnAgeLimit { get; set; }

        [SyncSetting]
        public int? ReportAgeLimitValue { get; set; }

        [SyncSetting]
        public EnumSettingsFilters ReportAgeAsStatus { get; set; }

        [SyncSetting]
        public bool EnablePopup { get; set; }

        [SyncSetting]
        public EnumEventSetting PopupEventTrigger { get; set; }

        [SyncSetting]
        public int? PopupAutoHideDuration { get; set; }

        public EnumUVFields SelectedDisplayFields { get; set; }

        public EnumUVFields SelectedReportFields { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new instance never has a null CustomFields.
        /// </summary>
        [SyncSetting]
        public List<CustomField> CustomFields { get; set; } = new List<CustomField>();

        [SyncSetting]
        public bool EnableSampleCollection { get; set; } = false;

        [SyncSetting]
        public bool SampleAutoCollect { get; set; } = false;

        /// <summary>
        /// Defaults to EnumSettingsFilters.NullStatus; ReportFilters below uses the same default.
        /// </summary>
        [SyncSetting]
        public EnumSettingsFilters SampleFilters { get; set; } = EnumSettingsFilters.NullStatus;

        public bool EnableReportCollection { get; set; } = false;

        public bool ReportAutoCollect { get; set; } = false;

        public EnumSettingsFilters ReportFilters { get; set; } = EnumSettingsFilters.NullStatus;

        public bool UseEncryptedPDF { get; set; } = false;

        public List<string> ReportNamingElements { get; set; } = new List<string>();

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string PdfPassword { get; set; } = string.Empty;



        //Default directory locations
        public static string DocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static string SamplesPath = Path.Combine(DocumentsPath, "Palidin\\Samples");
        public static string TransRepPath = Path.Combine(DocumentsPath, "Palidin\\Reports");
    }

    /// <summary>
    /// One extra input field with its prompts, length limits, character rules and optional regex.
    /// </summary>
    public class CustomField
    {
        public int Id { get; set; }

        public bool Enabled { get; set; }

        public string FieldName { get; set; }

        public EnumCustomFieldType CustomFieldType { get; set; }

        public bool StoreCustomFieldOnTransactionReport { get; set; }

        public bool StoreCustomFieldHistorically { get; set; }

        public bool SupportSpecialCharacters { get; set; }

        public bool DoNotSupportCertainCharacters { get; set; }

        public string UserPrompt { get; set; }

        public string InvalidCharacterUserPrompt { get; set; }

        public bool Required { get; set; }

        public string Regex { get; set; }

        public bool UseRegex { get; set; }

        /// <summary>
        /// Both length limits default to 1, so a new field allows exactly one character until they
        /// are changed.
        /// </summary>
        public int MinFieldLength { get; set; } = 1;

        public int MaxFieldLength { get; set; } = 1;

        /// <summary>
        /// Starts empty, so a new field lists no unsupported characters.
        /// </summary>
        public List<string> UnsupportedCharacters { get; set; } = new List<string>();
    }

    public class ScanProfile
    {
        public string ProfileName { get; set; }
        public string ProfileDescription { get; set; }
        public bool CanEdit { get; set; }
    }

    public class UploadSettingsResponse
    {
        public string ID { get; set; }
    }

    /// <summary>
    /// AttributeUsage allows this attribute on properties only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SyncSetting : Attribute
    { }
}
