/*
 * Holds the settings of one scan profile (`UVSettings`), the custom input fields it defines, and a
 * named group of such profiles (`UVSettingsGroup`). A profile is either deserialized by Json.NET
 * or built from a loose dictionary by the reflective constructor. The group keys profiles by name
 * and lets callers add, read, replace and clone them. `CopyBaseGroupSettings` relies on a JSON
 * round trip to copy a profile, so the serialization attributes on `UVSettings` also decide how a
 * copy looks.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.Enums;

namespace DaldaLor.Code
{
    public class UVSettings
    {
        [SyncSetting]
        public string SampleSaveToPath { get; set; } = MainForm2.SamplesPath;
        public string ReportSaveToPath { get; set; } = MainForm2.TransRepPath;
        public List<string> ReportNamingElements { get; set; } = new List<string>();
        public string PdfPassword { get; set; } = string.Empty;
        /// <summary>
        /// Replace makes Json.NET discard this initialized list and use the JSON array. Without it,
        /// the stored items would be appended to the defaults and grow on every load or copy.
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<string> SupportedSpecialCharacters { get; set; } = new List<string> { "!", "\"", "#", "$", "%", "&", "\"", "(", ")", "*", "+", ",", "-", ".", "/", ":", ";", ".", "<", "=", ">", "?", "@", "[", "\\", "]", "^", "_", "`", "{", "|", "}", "~" };
        public List<CustomField> CustomFields { get; set; } = new List<CustomField>();
        /// <summary>
        /// Turns an `ArrayList` of dictionaries into `CustomField` objects by setting each property
        /// named by a key. Every element must be a `Dictionary&lt;string, object&gt;` or the loop
        /// cast throws. Keys must match `CustomField` property names exactly, case included.
        /// </summary>
        private List<CustomField> BuildCustomFields(ArrayList objs)
        {
            List<CustomField> temp = new List<CustomField>();
            foreach (Dictionary<string, object> item in objs)
            {
                CustomField t = new CustomField();
                foreach (KeyValuePair<string, object> arr in item)
                {
                    // A null value skips the key, so that property keeps its `CustomField`
                    // default.
                    if (arr.Value != null)
                    {
                        // A value whose runtime type name contains "List" is taken to be an
                        // `ArrayList` of strings, as used for `UnsupportedCharacters`. Any other
                        // value is assigned as is, so its runtime type must already fit the
                        // property.
                        if (!arr.Value.GetType().Name.Contains("List"))
                        {
                            t.GetType().GetProperty(arr.Key).SetValue(t, arr.Value, null);
                        }
                        else
                        {
                            List<string> li = ((ArrayList)arr.Value).Cast<string>().ToList();
                            t.GetType().GetProperty(arr.Key).SetValue(t, li, null);
                        }
                    }
                }
                temp.Add(t);
            }
            return temp;
        }
        public UVSettings() { }
        /// <summary>
        /// Builds settings from a JSON dictionary (the defaults of UVSettingMgr.Load): each key names a
        /// property, matched without regard to case; unknown keys and null values keep the defaults.
        /// </summary>
        public UVSettings(Dictionary<string, object> values)
        {
            foreach (KeyValuePair<string, object> kv in values)
            {
                // `IgnoreCase` lets a key such as "transactioncount" still reach
                // `TransactionCount`.
                PropertyInfo p = GetType().GetProperty(kv.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                if (p == null || kv.Value == null)
                {
                    continue;
                }
                // `Convert.ChangeType` cannot target `Nullable<T>`, so an `int?` property is
                // converted to `int` and then boxed into the property.
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                // Only `CustomFields` gets the dictionary-list handling. Its items need
                // `BuildCustomFields` because a plain conversion cannot build `CustomField`
                // objects.
                if (kv.Value is ArrayList list && p.Name == nameof(CustomFields))
                {
                    p.SetValue(this, BuildCustomFields(list));
                }
                else if (kv.Value is Newtonsoft.Json.Linq.JToken token)
                {
                    // `JToken` values are converted to the declared property type, keeping
                    // nullable wrappers.
                    p.SetValue(this, token.ToObject(p.PropertyType));
                }
                else
                {
                    // Enum values arrive as numbers and are mapped by value: a value of 2 becomes
                    // the member whose value is 2. Other values are converted, e.g. a long 5
                    // becomes int 5 for `TransactionCount`.
                    p.SetValue(this, t.IsEnum ? Enum.ToObject(t, kv.Value) : Convert.ChangeType(kv.Value, t));
                }
            }
        }
        public string SettingsFileId { get; set; }
        public DateTime? SettingsFileAssignedDate { get; set; }
        public DateTime? LastHealthCheckDate { get; set; }
        public int TransactionCount { get; set; }
        public DateTime? TransactionResetDate { get; set; }
        public DateTime? LastLocalEditDate { get; set; }
        public string ProfileDescription { get; set; }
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



        #region STATUS
        public HistoryLevel TransactionHistorySaveLevel { get; set; }
        public bool DoHistoryPurge { get; set; }
        public int? TransactionHistoryRange { get; set; }
        public EnumRangeType TransactionHistoryRangeType { get; set; }

        public int ScannerUsageThreshold { get; set; }
        public bool? EnableAutoUpdate { get; set; }
        public EnumUVFields HistoryFields { get; set; }
        public bool WasWis1000Changed { get; set; }
        public string ScannerSerialNo { get; set; }

        #endregion


        #region STATUS_THRESHOLDS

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

        #endregion


        #region DOCUMENT_COLLECTION

        [SyncSetting]
        public bool SamplePurgeToggle { get; set; }

        [SyncSetting]
        public string PurgeDocsSampleTimeLapse { get; set; }

        [SyncSetting]
        public int PurgeDocsSampleTimeNum { get; set; }



        [SyncSetting]
        public bool TransactionPurgeToggle { get; set; }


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

        #endregion


        #region POPUP_PREFERENCES

        [SyncSetting]
        public bool EnablePopup { get; set; }
        [SyncSetting]
        public EnumEventSetting PopupEventTrigger { get; set; }

        [SyncSetting]
        public int? PopupAutoHideDuration { get; set; }

        #endregion


        #region TRANSACTION_AUDIT_PREFERENCES

        public EnumUVFields SelectedDisplayFields { get; set; }

        public EnumUVFields SelectedReportFields { get; set; }

        [SyncSetting]
        public bool EnableSampleCollection { get; set; }
        [SyncSetting]
        public bool SampleAutoCollect { get; set; }

        [SyncSetting]
        public EnumSettingsFilters SampleFilters { get; set; }

        public bool EnableReportCollection { get; set; }

        public bool ReportAutoCollect { get; set; }

        public EnumSettingsFilters ReportFilters { get; set; }

        public bool UseEncryptedPDF { get; set; }

        #endregion
    }

    /// <summary>
    /// One user-defined input field of a profile. It carries validation options: allowed and
    /// disallowed characters, an optional regex, required, and length bounds.
    /// </summary>
    public class CustomField
    {
        public int Id { get; set; } 
        public bool Enabled { get; set; } = false;
        public string FieldName { get; set; }
        public EnumCustomFieldType CustomFieldType { get; set; }
        public bool StoreCustomFieldOnTransactionReport { get; set; }
        public bool StoreCustomFieldHistorically { get; set; }
        public bool SupportSpecialCharacters { get; set; } = false;
        public bool DoNotSupportCertainCharacters { get; set; } = false;
        /// <summary>
        /// Initialized here. Filled from a string list when built by
        /// `UVSettings.BuildCustomFields`.
        /// </summary>
        public List<string> UnsupportedCharacters { get; set; } = new List<string>();
        public string UserPrompt { get; set; }
        public string InvalidCharacterUserPrompt { get; set; }
        public bool Required { get; set; } = false;
        public string Regex { get; set; }
        public bool UseRegex { get; set; } = false;
        /// <summary>
        /// Both length bounds default to 1 until set.
        /// </summary>
        public int MinFieldLength { get; set; } = 1;
        public int MaxFieldLength { get; set; } = 1;
    }

    public class ScanProfile
    {
        public string ProfileName { get; set; }
        public string ProfileDescription { get; set; }
        public bool CanEdit { get; set; }
    }

    /// <summary>
    /// A set of named profiles, plus group-level values that mirror the identically named
    /// `UVSettings` properties.
    /// </summary>
    public class UVSettingsGroup
    {
        public string SettingsFileId { get; set; }
        public DateTime? SettingsFileAssignedDate { get; set; }
        public DateTime? LastHealthCheckDate { get; set; }
        public int TransactionCount { get; set; }
        public int ScannerUsageThreshold { get; set; }
        public DateTime? TransactionResetDate { get; set; }
        public DateTime? LastLocalEditDate { get; set; }
        public Dictionary<string, UVSettings> Profiles { get; set; }
        /// <summary>
        /// `Profiles` has no initializer, so it is null here and this creates an empty dictionary.
        /// `ProfileList` and the lookup methods can then run on a new group; deserialization may
        /// later assign its own dictionary.
        /// </summary>
        public UVSettingsGroup() 
        {
            if (Profiles == null)
            {
                Profiles = new Dictionary<string, UVSettings>();
            }
        }
        /// <summary>
        /// Built anew on each read from `Profiles`, so edits to the returned list do not change the
        /// group. `CanEdit` is false only for the entry whose key equals
        /// `SettingsManager.DefaultProfileName`.
        /// </summary>
        public List<ScanProfile> ProfileList { get {
                return Profiles.Select(p => new ScanProfile { 
                    ProfileName = p.Key, 
                    ProfileDescription = p.Value.ProfileDescription,
                    CanEdit = p.Key != DaldaLor.Utils.SettingsManager.DefaultProfileName
                }).ToList();
            } }
        internal UVSettings CopyBaseGroupSettings(string description, string groupOfSettings)
        {
            // Serializing and deserializing yields a deep copy, so the new profile shares no lists
            // with the source. The named source profile must exist, since `Get` returns null for
            // an unknown name.
            UVSettings newSettings = JsonConvert.DeserializeObject<UVSettings>(JsonConvert.SerializeObject(this.Get(groupOfSettings)));
            // The copy starts with no custom fields even if the source has some.
            newSettings.CustomFields = new List<CustomField>();
            newSettings.ProfileDescription = description;
            return newSettings;

        }
        /// <summary>
        /// Stores the given instance itself, not a copy. Names are compared by the dictionary's
        /// comparer, which is case-sensitive when `Profiles` was created by the constructor.
        /// </summary>
        internal UVSettings Add(string profileName, UVSettings settings)
        {
            var p = Get(profileName);
            // Checked before `Profiles.Add` so a duplicate name fails with this message instead of
            // the dictionary's own exception.
            if (p != null)
            {
                throw new ArgumentOutOfRangeException("Profile Name", "Profile name " + profileName + " already exists.");
            }
            Profiles.Add(profileName, settings);
            return settings;
        }
        /// <summary>
        /// Returns null when no profile has the name. Callers such as `Add` and `Update` use that
        /// null to test for existence.
        /// </summary>
        internal UVSettings Get(string profileName = "MASTER")
        {
            Profiles.TryGetValue(profileName, out UVSettings settings);
            return settings;
        }
        /// <summary>
        /// Replaces the stored reference with `src`. The previous object is not modified, and an
        /// unknown name throws rather than adding a profile.
        /// </summary>
        internal UVSettings Update(string profileName, UVSettings src)
        {
            var p = Get(profileName);
            if (p == null)
            {
                throw new ArgumentOutOfRangeException("Profile Name", "Profile name " + profileName + " does not exist.");
            }
            Profiles[profileName] = src;
            return src;
        }
    }
}
