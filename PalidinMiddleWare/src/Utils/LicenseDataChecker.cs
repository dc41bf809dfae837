/*
 * Checks a unit's expiration record before updates and reads the unit's Guid from the local
 * machine registry. Both log to the given writer, when there is one, and to the shared DataDog
 * logger.
 */
using LiteDB;
using Microsoft.Win32;
using PalidinMiddleWare.DB;
using PalidinMiddleWare.Models;
using PalidinResources.Models;
using PalidinResources.Utils;
using RestSharp;
using System;

namespace PalidinMiddleWare.Utils
{
    public static class LicenseDataChecker
    {
        private static DataDogLogger loggerDog = new DataDogLogger("PALIDIN-Middleware");

        /// <summary>
        /// Check that license data is set and that auto updates are not disabled
        /// </summary>
        public static bool CheckLicenseData(PalidinResources.Models.ExpierationDate data, DateTime today, Guid unitKey, LogWriterMW writer = null)
        {
            

            // With no writer given, a fallback writer is made so the logging below cannot hit
            // null.
            if (writer == null)
            {
                writer = new LogWriterMW("---");
            }

            // A missing record or record id fails the check.
            if (data == null || data.Id == null)
            {
                writer.LogWrite($"[Error] License expiration not set for {unitKey}");
                loggerDog.LogError($"[Error] [CheckLicenseData] [UnitId: {unitKey}] License expiration not set");
                return false;
            }

            // Auto-updates count as enabled unless the flag is explicitly false; null passes.
            if (data.AutoUpdatesEnabled != null) 
            {
                if (data.AutoUpdatesEnabled == false)
                {
                    writer.LogWrite("[Log] AutoUpdates are disabled");
                    loggerDog.LogError($"[Error] [CheckLicenseData] [UnitId: {unitKey}] Auto Updates are disabled");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the unit Guid from HKLM read-only. A missing subkey or a value that doesn't parse
        /// as a Guid throws; a missing value returns Guid.Empty.
        /// </summary>
        public static Guid GetPALIDINUnitKey(LogWriterMW writer = null)
        {
            Guid unitKeyValue = Guid.Empty;

            try
            {
                using (var RegBase = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default))
                using (var RegKey = RegBase.OpenSubKey(@"Software\SolteTo\PALIDIN", false))
                {
                    if (RegKey != null)
                    {
                        object s = RegKey.GetValue("PALIDINUnitKey");

                        // The value is cast with "as string", so a non-string value becomes null,
                        // fails TryParse and throws.
                        if (s != null && !Guid.TryParse(s as string, out unitKeyValue))
                            throw new Exception("Unit ID not valid " + s.ToString());
                    }
                    else
                    {
                        writer?.LogWrite("Registry key is NULL in GetPALIDINUnitKey");
                        loggerDog.LogInfo("[INFO] [GetPALIDINUnitKey] Registry key is NULL in GetPALIDINUnitKey");
                        throw new Exception("Registration key not found PALIDINUnitKey");
                    }
                }
            }
            catch (Exception ex)
            {
                writer?.LogWrite("Error in GetPALIDINUnitKey : " + ex.Message);
                loggerDog.LogError("[ERROR] [GetPALIDINUnitKey] Error in GetPALIDINUnitKey : " + ex.Message);
                // Every failure, including the ones thrown above, is rethrown with the original as
                // the inner exception.
                throw new Exception("Unable to open registry key", ex);
            }

            return unitKeyValue;
        }
    }

}
