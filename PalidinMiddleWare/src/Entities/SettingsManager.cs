/*
 * Holds the process-wide settings state and the container of named settings profiles.
 * SettingsManager keeps the loaded group in TOPSETTINGS and the active profile name in
 * CURRENT_PROFILE, and SETTINGS resolves that profile from the group on each read. UVSettingsGroup
 * keeps profiles in a dictionary keyed by name and offers add, get, update and copy operations for
 * building new profiles from existing ones. It also carries group-wide data such as save paths,
 * transaction counters and a settings file id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PalidinMiddleWare.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PalidinMiddleWare.Models;

namespace PalidinMiddleWare.Entities
{
    public static class SettingsManager
    {
        public static UVSettingsGroup TOPSETTINGS { get; set; }
        public const string DefaultProfileName = "Base Profile";
        /// <summary>
        /// Looked up on every access, so a change to CURRENT_PROFILE takes effect at once. With no
        /// group loaded it returns a new default UVSettings; with a group loaded but no matching
        /// profile it returns null.
        /// </summary>
        public static UVSettings SETTINGS
        {
            get
            {
                return TOPSETTINGS != null ? TOPSETTINGS.Get(CURRENT_PROFILE) : new UVSettings();
            }
        }
        public static string CURRENT_PROFILE { get; set; } = DefaultProfileName;
        public static bool ImagesInUse { get; set; }

        /// <summary>
        /// A sub-folder of the machine-wide application data directory, shared by all users.
        /// </summary>
        public static string AppSettingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\PALIDIN\\Settings";

        /// <summary>
        /// True only for a non-empty path that names an existing file; a directory path returns
        /// false because File.Exists is false for directories.
        /// </summary>
        public static bool ValidateFile(string path)
        {
            if (string.IsNullOrEmpty(path) == true)
            {
                return false;
            }
            if (File.Exists(path) == true)
            {
                return true;
            }
            else
                return false;
        }
    }

    public class UVSettingsGroup
    {
        /// <summary>
        /// Static defaults under the user's Documents folder; each new group starts with these save
        /// paths until other values are assigned.
        /// </summary>
        public static string DocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static string SamplesPath = Path.Combine(DocumentsPath, "Palidin\\Samples");
        public static string TransRepPath = Path.Combine(DocumentsPath, "Palidin\\Reports");

        public string SettingsFileId { get; set; }
        public DateTime? SettingsFileAssignedDate { get; set; }
        public DateTime? LastHealthCheckDate { get; set; }
        public string SampleSaveToPath { get; set; } = SamplesPath;
        public string ReportSaveToPath { get; set; } = TransRepPath;
        public int TransactionCount { get; set; }
        public int ScannerUsageThreshold { get; set; } 
        public DateTime? TransactionResetDate { get; set; }
        public DateTime? LastLocalEditDate { get; set; }
        public string ScannerSerialNo { get; set; }
        public Dictionary<string, UVSettings> Profiles { get; set; }

        /// <summary>
        /// Profiles is always null at this point, so every new group starts with an empty
        /// dictionary to add to.
        /// </summary>
        public UVSettingsGroup()
        {
            if (Profiles == null)
                Profiles = new Dictionary<string, UVSettings>();
        }

        /// <summary>
        /// Builds a new summary list on each read, and only the default profile is marked as not
        /// editable.
        /// </summary>
        public List<ScanProfile> ProfileList
        {
            get
            {
                var li = Profiles.Select(p => new ScanProfile
                {
                    ProfileName = p.Key,
                    ProfileDescription = p.Value.ProfileDescription,
                    CanEdit = p.Key != SettingsManager.DefaultProfileName
                }).ToList();
                return li;
            }
        }
        /// <summary>
        /// Deep-copies a profile by round-tripping it through JSON, so the copy shares no objects
        /// with the source, then clears its custom fields and sets the new description. If
        /// groupOfSettings names no profile, the copy comes back null and the next line throws.
        /// </summary>
        internal UVSettings CopyBaseGroupSettings(string description, string groupOfSettings)
        {
            UVSettings settings = JsonConvert.DeserializeObject<UVSettings>(JsonConvert.SerializeObject(Get(groupOfSettings)));
            settings.CustomFields = new List<CustomField>();
            settings.ProfileDescription = description;
            return settings;
        }
        /// <summary>
        /// Checks for the name before adding, so a duplicate name raises
        /// ArgumentOutOfRangeException rather than the dictionary's own exception.
        /// </summary>
        internal UVSettings Add(string profileName, UVSettings settings)
        {
            if (Get(profileName) != null)
                throw new ArgumentOutOfRangeException("Profile Name", "Profile name " + profileName + " already exists.");

            Profiles.Add(profileName, settings);

            return settings;
        }
        /// <summary>
        /// Returns null when the name is absent; the key MASTER is used only when the caller passes
        /// no name.
        /// </summary>
        internal UVSettings Get(string profileName = "MASTER")
        {
            UVSettings settings;
            Profiles.TryGetValue(profileName, out settings);
            return settings;
        }
        /// <summary>
        /// Stores src itself rather than a copy, and only under a name that already exists.
        /// </summary>
        internal UVSettings Update(string profileName, UVSettings src)
        {
            if (Get(profileName) == null)
                throw new ArgumentOutOfRangeException("Profile Name", "Profile name " + profileName + " does not exist.");

            Profiles[profileName] = src;
            return src;
        }
    }
}
