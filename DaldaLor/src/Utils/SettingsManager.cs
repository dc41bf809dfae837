/*
 * Holds process-wide settings state: a settings group, the current profile name and settings file
 * locations. SETTINGS resolves the active profile from the group on each read.
 */
using System.IO;
using DaldaLor.Properties;
using DaldaLor.Code;

namespace DaldaLor.Utils
{
    public static class SettingsManager
    {
        public static UVSettingsGroup TOPSETTINGS { get; set; }

        public static UVSettings SETTINGS
        {
            get
            {
                // Without a group each read returns a new instance, so changes made through it are
                // not kept.
                if (TOPSETTINGS == null) { return new UVSettings(); }
                else { return TOPSETTINGS.Get(CURRENT_PROFILE); }
            }
        }

        /// <summary>
        /// Starts as the default profile name until changed.
        /// </summary>
        public static string CURRENT_PROFILE { get; set; } = DefaultProfileName;
        public const string DefaultProfileName = "Base Profile";

        public static string AppSettingsFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\PALIDIN\Settings";
        public static string AppSettingFileName_Orig = Settings.Default.SettingsFileName;
        public static string AppSettingFileName_Group = Settings.Default.SettingsFileNameGroup;

        public static bool ImagesInUse { get; set; }

        /// <summary>
        /// True only for a non-empty path to an existing file; a directory path returns false.
        /// </summary>
        public static bool ValidateFile(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            if (File.Exists(path))
            {
                return true;
            }

            return false;
        }
    }
}
