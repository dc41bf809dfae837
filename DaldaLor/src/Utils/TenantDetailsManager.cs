/*
 * Reads, repairs and writes the tenant licence as JSON, and reports the version of an external
 * service executable. GetPALIDINTenantDetails deserializes the file, replaces an endpoint outside
 * a fixed list with the configured one, fills an empty subscription key, and falls back to a
 * base-edition model on any failure. The static TenantDetails property backs IsEnterprise,
 * EnterpriseEndpoint, SubscriptionKey and TenantId, which dereference it unchecked, so it must be
 * assigned before they are read. WriteTenantFile and SavePALIDINTenantDetails both replace the
 * whole file.
 */
using NLog;
using System;
using System.IO;
using System.Web.Script.Serialization;
using System.Reflection;
using System.Configuration;
using DaldaLor.Code;
using static DaldaLor.Utils.SettingsManager;
using Environment = System.Environment;
using System.Text;
using Newtonsoft.Json;
namespace DaldaLor.Utils
{
    /// <summary>
    /// Process-wide access to the tenant licence file ZENVILIX.licx beside the executable.
    /// </summary>
    public static class TenantDetailsManager
    {
        
        public static TenantDetails TenantDetails { get; set; }

        public static TenantDetails AppArg_TenantDetail { get; set; }
        public static string LibraryVersion { get; set; }

        public static bool IsEnterprise
        {
            get
            {
                // True for either of two enterprise edition values.
                return TenantDetails.Edition == KeyStrings.ENTERPRISE_EDITION || TenantDetails.Edition == KeyStrings.ENT_ONPREMISE_EDITION;
            }
        }

        public static string EnterpriseEndpoint
        {
            get
            {
                return TenantDetails.EnterpriseEndpoint;
            }
        }

        public static string SubscriptionKey
        {
            get
            {
                return TenantDetails.SubscriptionKey;
            }
        }
        public static Guid? TenantId
        {
            get
            {
                return TenantDetails.TenantId;
            }
        }

        public static TenantDetails GetPALIDINTenantDetails()
        {
            TenantDetails model = new TenantDetails();
            Logger logger = LogManager.GetLogger("file");
            try
            {

                // The path is based on the application base directory, not the working directory;
                // a missing file throws here and reaches the catch.
                using (FileStream fileStream = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZENVILIX.licx"), FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader reader = new StreamReader(fileStream))
                    {
                        string TenantString = reader.ReadToEnd();
                        // Reading uses JavaScriptSerializer while writing uses Json.NET, so
                        // property names must stay compatible with both.
                        model = new JavaScriptSerializer().Deserialize<TenantDetails>(TenantString);
                        // An empty endpoint, or one not among three accepted hosts, is replaced by
                        // the configured default.
                        if (string.IsNullOrEmpty(model.EnterpriseEndpoint) || (model.EnterpriseEndpoint != "https://api-uk.example"
                            && model.EnterpriseEndpoint != "https://api.example"
                            && model.EnterpriseEndpoint != "https://dataapi-test-us.example"))
                        {
                            model.EnterpriseEndpoint = Properties.Settings.Default.EnterpriseEndpoint;
                            logger.Trace("Endpoint updated");
                        }


                        if (string.IsNullOrEmpty(model.SubscriptionKey))
                        {
                            // The filled key applies only to the returned model; the file is not
                            // rewritten.
                            model.SubscriptionKey = "<subscription-key>";
                            logger.Trace("Suscription Key updated");

                        }

                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including malformed JSON, yields a fresh model marked base edition.
                logger.Debug(ex, "ZENVILIX.licx file not found.");
                model = new TenantDetails();
                model.Edition = KeyStrings.BASE_EDITION;
            }

            logger.Trace(string.Format("Tenant Details : {0}/{1}", model.Edition, model.TenantId));
            return model;
        }

        /// <summary>
        /// Keeps the endpoint and key from the read, which are already normalized, sets the given
        /// tenant id, forces enterprise edition, then rewrites the file. If the read failed, it
        /// starts from the fallback model.
        /// </summary>
        public static bool RepairEEZENVILIXTenantDetails(Guid tenantId)
        {
            TenantDetails model = GetPALIDINTenantDetails();
            model.TenantId = tenantId;
            model.Edition = KeyStrings.ENTERPRISE_EDITION;
            return WriteTenantFile(model);
        }

        /// <summary>
        /// Unlike SavePALIDINTenantDetails this does not catch, so write failures reach the caller;
        /// it returns true only on success.
        /// </summary>
        public static bool WriteTenantFile(TenantDetails model)
        {
            // FileMode.Create replaces any existing licence; FileShare.Read lets others read it
            // during the write.
            using (FileStream fileStream = new FileStream(FileName.PrepareDirectoryAndFilename(AppDomain.CurrentDomain.BaseDirectory, "ZENVILIX.licx", true).FullName, FileMode.Create, FileAccess.Write, FileShare.Read))
            {

                // Encoding.Default is the machine's ANSI code page, so non-ASCII text depends on
                // the system.
                using (StreamWriter writer = new StreamWriter(fileStream, Encoding.Default))
                {
                    string TenantToFile = JsonConvert.SerializeObject(model);
                    writer.Write(TenantToFile);
                    // Returning inside the using blocks still disposes writer and stream, flushing
                    // the JSON before the caller gets true.
                    return true;
                }
            }
        }

        /// <summary>
        /// Same write as WriteTenantFile, but errors go to the caller's logger and return false.
        /// </summary>
        public static bool SavePALIDINTenantDetails(TenantDetails model, Logger logger)
        {
            try
            {
                using (FileStream fileStream = new FileStream(FileName.PrepareDirectoryAndFilename(AppDomain.CurrentDomain.BaseDirectory, "ZENVILIX.licx", true).FullName, FileMode.Create, FileAccess.Write, FileShare.Read))
                {

                    using (StreamWriter writer = new StreamWriter(fileStream, Encoding.Default))
                    {
                        string TenantToFile = JsonConvert.SerializeObject(model);
                        writer.Write(TenantToFile);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                logger.Error(ex, "Error Registering TenantID");
                return false;
            }
        }

        /// <summary>
        /// Tries the current install path first and falls back to the legacy lookup on any
        /// exception, such as a missing or non-.NET file.
        /// </summary>
        public static string GetSentinelFileVersion()
        {
            try
            {
                return AssemblyName.GetAssemblyName(GetSentinelFileLocationSetting()).Version.ToString();
            }
            catch (Exception)
            {
                return GetSentinelFileVersionLegacy();
            }
        }
        private static string GetSentinelFileLocationSetting()
        {
            // %ProgramW6432% names the 64-bit Program Files folder even in a 32-bit process.
            return Environment.ExpandEnvironmentVariables("%ProgramW6432%") + @"\Acuant\AssureID\bin\AssureTec.AssureID.Platform.Service.exe";
        }

        private static string GetSentinelFileVersionLegacy()
        {
            try
            {
                return AssemblyName.GetAssemblyName(GetSentinelFileLocationLegacy()).Version.ToString();
            }
            catch (Exception)
            {
                // The caller receives this message where a version string is expected.
                return "Cannot read Sentinel location";
            }
        }
        private static string GetSentinelFileLocationLegacy()

        {
            // Uses the declared default of a Sentinel_Location setting, not its current value;
            // without that setting it uses the 32-bit Program Files path.
            foreach (SettingsProperty currentProperty in Properties.Settings.Default.Properties)
            {
                if (currentProperty.Name == "Sentinel_Location")
                {
                    return currentProperty.DefaultValue.ToString();
                }
            }
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Acuant\AssureID\bin\AssureTec.AssureID.Platform.Service.exe";
        }
    }
}
