using Microsoft.Win32;
using PalidinResources.Utils;
using System;
using System.IO;

namespace PalidinResources.Database
{
    /// <summary>
    /// Where PALIDIN's LiteDB database lies and how it is opened (the same file and password PALIDIN uses).
    /// </summary>
    public static class LocalDatabase
    {
        public static string DbFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\PALIDIN\\Data", "__QUATAVOHistoryDB.db");
            }
        }

        /// <summary>
        /// The marker file decides whether the database was encrypted with the unit's password.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                if (File.Exists("C:\\ProgramData\\PALIDIN\\LiteDbZip.zip"))
                {
                    return "Filename=" + DbFile + ";Upgrade=true;Password=\"" + GetUnitKey().ToString().Split('-')[0] + "\";Connection=Shared;";
                }
                return "Filename=" + DbFile + ";Upgrade=true;Connection=Shared;";
            }
        }

        public static Guid GetUnitKey()
        {
            Guid unitKey = Guid.Empty;
            using (RegistryKey localmachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
            using (RegistryKey palidinKey = localmachine.OpenSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY, false))
            {
                Guid.TryParse(palidinKey?.GetValue(KeyStrings.ENTERPRISE_REGISTRY_KEY_NAME) as string, out unitKey);
            }
            return unitKey;
        }
    }
}
