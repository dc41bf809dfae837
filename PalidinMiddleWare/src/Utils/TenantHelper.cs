/*
 * Writes and reads the tenant id in the enterprise registry key under HKLM. Both methods catch
 * their own exceptions and log them to DataDog, so neither throws to its caller.
 */
using System;
using PalidinMiddleWare.DB;
using PalidinResources.Models;
using PalidinResources.Utils;

namespace PalidinMiddleWare.Utils
{
    public class TenantHelper
    {
        private static DataDogLogger loggerDog = new DataDogLogger("PALIDIN-Middleware");

        /// <summary>
        /// Opens the key writable and stores the id as text; a missing key or a write error is only
        /// logged.
        /// </summary>
        public static void SetTenantIdRegistry(Guid? tenantId)
        {
            loggerDog.LogInfo($"Setting tenantId on registry {tenantId}");

            try
            {
                using (var RegBase = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default))
                using (var RegKey = RegBase.OpenSubKey(PalidinResources.Utils.KeyStrings.ENTERPRISE_REGISTRY_KEY, true))
                {
                    if (RegKey != null)
                    {
                        // A null tenantId has no value, so Nullable.ToString writes an empty
                        // string.
                        string tId = tenantId.ToString();
                        RegKey.SetValue(PalidinResources.Utils.KeyStrings.TENANT_ID, tId);
                    }
                    else
                        throw new Exception("Registration key not found");
                }
            }
            catch (Exception ex)
            {
                loggerDog.LogError($"[SetTenantIdRegistry] [UnitName: {Environment.MachineName}] - Unable to write tenant id to registry: " + ex.Message);
            }
        }


        /// <summary>
        /// Returns the stored id text. An empty value, a missing value or any exception gives a
        /// fixed all-zero GUID string, while a missing subkey gives an empty string.
        /// </summary>
        public static string GetTenantID() {

            var key = "";
            try
            {
                using (var RegBase = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Default))
                using (var RegKey = RegBase.OpenSubKey(PalidinResources.Utils.KeyStrings.ENTERPRISE_REGISTRY_KEY, false))
                {
                    if (RegKey != null)
                    {
                        // A missing value makes GetValue return null, so ToString throws and the
                        // catch returns the all-zero string.
                        key = RegKey.GetValue(PalidinResources.Utils.KeyStrings.TENANT_ID).ToString();
                        if (string.IsNullOrEmpty(key))
                        {
                            loggerDog.LogError("Tenant ID not found");
                            return "00000000-0000-0000-0000-000000000000";
                        }
                    }
                    else
                    {
                        // No early return here, so the empty string set at the start is returned.
                        loggerDog.LogError("Tenant ID could not be found in registery");
                    }
                }
            }
            catch (Exception)
            {
                loggerDog.LogError("Tenant ID could not be found in registery");
                return "00000000-0000-0000-0000-000000000000";
            }

            return key;
        }
    }
}
