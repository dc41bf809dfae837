/*
 * Performs the download-and-install half of an update pass, and also provides admin detection, a
 * TeamViewer download and a Sentinel service restart. DownloadBlobAsync reads the installed
 * dependency versions through PrepareLinks and turns them into a request with PrepareRequest. It
 * asks the API which files to fetch, then closes PALIDIN, downloads each MSI and installs it,
 * activating the engine license when a key is supplied. Only the engine values "ACUANT" and
 * "DRARIMEX" are handled; any other value ends the pass without installing. All methods share one
 * static LogWriter and one DataDogLogger.
 */
using AssureTec.AssureID.SDK;
using Newtonsoft.Json;
using PalidinResources.Utils;
using PalidinUpdaterManager.Models;
using PalidinUpdaterManager.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace PalidinUpdaterManager.Utils
{
    public static class AzureBlobManager
    {
        /// <summary>
        /// Only RestarSentinelEngine reads or writes this property, replacing it with a new session
        /// each time it runs.
        /// </summary>
        private static AssureIDSession AssureSession { get; set; }
        static LogWriter writer = new LogWriter("[INFO] Download setup");
        static DataDogLogger logger = new DataDogLogger("PALIDIN-UpdateManager");

        /// <summary>
        /// Checks whether the current Windows identity is in the built-in Administrators role. Main
        /// exits when this returns false.
        /// </summary>
        public static bool IsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Keeps the key out of the logs. Null or empty is returned as is and any other key becomes
        /// "****", so a log line still shows whether a key was present.
        /// </summary>
        private static string MaskLicenseKey(string licenseKey)
        {
            return string.IsNullOrEmpty(licenseKey) ? licenseKey : "****";
        }

        /// <summary>
        /// Returns true only after every listed file has been downloaded and installed. False means
        /// the key format was bad, no request could be built, the file list failed to load, or
        /// there was nothing to update.
        /// </summary>
        public static async Task<bool> DownloadBlobAsync(Guid unitKey, string engine, string url, string licenseKey)
        {
            logger.LogInfo($"[INFO] [DownloadBlobAsync] [unitKey: {unitKey}] [licenseKey: {MaskLicenseKey(licenseKey)}] Start");
            // A non-empty key may contain only letters, digits, underscores and hyphens, because
            // it is later embedded in msiexec arguments and activation command lines. A key such
            // as "AB-12_x" passes, while one containing a space or a quote is rejected before any
            // download.
            if (!string.IsNullOrEmpty(licenseKey) && !Regex.IsMatch(licenseKey, "^[A-Za-z0-9_\\-]+$"))
            {
                writer.LogWrite("[ERROR] Invalid license key format");
                logger.LogError($"[ERROR] [DownloadBlobAsync] [unitKey: {unitKey}] Invalid license key format");
                return false;
            }
            // For an unknown engine PrepareLinks returns null. PrepareRequest then returns null
            // without reading that map, which ends this method just below.
            Dictionary<DependencyType, string> dependencyTypeLinks = PrepareLinks(engine);
            writer.LogWrite("[INFO] Preparing request for " + DownloaderHelper.ValidateEngine(engine));
            DependencyUpdaterModel model = PrepareRequest(engine, dependencyTypeLinks, unitKey, licenseKey);
            if (model == null)
            {
                writer.LogWrite("[ERROR] Error preparing download request");
                logger.LogError($"[ERROR] [DownloadBlobAsync] [unitKey: {unitKey}] [licenseKey: {MaskLicenseKey(licenseKey)}] Error preparing download request ");
                return false;
            }
            logger.LogInfo($"[INFO] [DownloadBlobAsync] [unitKey: {unitKey}] [licenseKey: {MaskLicenseKey(licenseKey)}]  Dependencies requests built ");
            ApiDataAccess dataAccess = new ApiDataAccess(url);
            // A null list means the API call failed; an empty list means the installed versions
            // need no update.
            List<DependencyUpdaterResponse> response = await dataAccess.GetDependencyFiles(model, writer);
            if (response == null)
            {
                writer.LogWrite("[ERROR] Error loading dependencies");
                logger.LogError($"[ERROR] [UnitId: {unitKey}] [licenseKey: {MaskLicenseKey(licenseKey)}] Error loading dependencies list from API");
                return false;
            }
            if (response.Count == 0)
            {
                writer.LogWrite("[INFO] No dependencies to update.");
                logger.LogInfo($"[INFO] [UnitId: {unitKey}] [licenseKey: {MaskLicenseKey(licenseKey)}] No dependencies to update ");
                Console.WriteLine("No dependencies to update.");
                // When an ACUANT unit has nothing to install, the Sentinel service is still
                // restarted before false is returned.
                if (engine == "ACUANT")
                {
                RestarSentinelEngine();
                }
                return false;
            }
            logger.LogInfo($"[INFO] [UnitId: {unitKey}] [licenseKey: {MaskLicenseKey(licenseKey)}] Start Download process");
            Console.WriteLine($"Dependendcies to update: {response.Count}");
            writer.LogWrite($"[INFO] Dependendcies to update: {response.Count}");
            logger.LogInfo($"[INFO] Dependendcies to update: {response.Count}");
            // PALIDIN is closed and the download folder prepared only when at least one file is to
            // be installed.
            DownloaderHelper.ClosePalidin();
            DownloaderHelper.SetupDownloadFolder();
            // Sorting by FileType installs the items in ascending DependencyType value instead of
            // in the order the API returned them.
            response = response.OrderBy(x => x.FileType).ToList();
            foreach (DependencyUpdaterResponse item in response)
            {
                DownloaderHelper.DownloadMsi(item);
                // The date stamp names each msiexec verbose log. For example, an ENGINE item logs
                // to "ENGINE_" followed by the day as MMddyyyy and ".log".
                DateTime d = DateTime.Now;
                string t = d.ToString("MMddyyyy");

                // The licensed path applies only to the ENGINE item during an engine change.
                // Drivers, the library, and an ENGINE item without a key all fall through to the
                // plain quiet install below.
                if (!string.IsNullOrEmpty(licenseKey) && item.FileType == DependencyType.ENGINE)
                {
                    // Any engine other than DRARIMEX gets the key as ATS_LICENSEKEY with /qn.
                    // DRARIMEX replaces these arguments with a plain /quiet install and is
                    // activated afterwards by its own tool.
                    string args = $"/qn ATS_LICENSEKEY={licenseKey} ATS_CUSTOMEREXPERIENCE=1 /L*V {item.FileType}_{t}.log";
                    if (engine == "DRARIMEX")
                    {
                        args = $"/quiet /L*V {item.FileType}_{t}.log";
                    }
                    DownloaderHelper.InstallMsi(item, args);
                    writer.LogWrite("[INFO] Activating license for " + DownloaderHelper.ValidateEngine(engine));
                    if (engine == "ACUANT")
                    {
                        // On ACUANT, wmic first calls uninstall on the product named "AssureID
                        // Document Library", and the activator then receives the key on its
                        // command line.
                        DownloaderHelper.ExecuteCommand("wmic product where name=\"AssureID Document Library\" call uninstall");
                        DownloaderHelper.ExecuteCommand("\"C:\\Program Files\\Acuant\\AssureID\\bin\\AssureTec.AssureID.LicenseActivator.exe\" /a " + licenseKey + " /silent ");
                        writer.LogWrite("[INFO] License activated for " + DownloaderHelper.ValidateEngine(engine));
                        logger.LogInfo("[INFO] License activated for " + DownloaderHelper.ValidateEngine(engine));
                    }
                    if (engine == "DRARIMEX")
                    {
                        DownloaderHelper.ExecuteCommand("\"C:\\Program Files (x86)\\Document Engine\\LicenseManagement.exe\" /s /url https://listmanager.ap-id.net/Licensing/ /a " + licenseKey);
                        writer.LogWrite("[INFO] License activated for " + DownloaderHelper.ValidateEngine(engine));
                        logger.LogInfo("[INFO] License activated for " + DownloaderHelper.ValidateEngine(engine));
                    }
                    // continue skips the generic install below, so the ENGINE MSI is not installed
                    // a second time.
                    continue;
                }
                string args2 = $"/quiet /L*V {item.FileType}_{t}.log";
                DownloaderHelper.InstallMsi(item, args2);
            }
            logger.LogInfo("[INFO] Dependendcies download finish");
            return true;
        }

        /// <summary>
        /// Downloads TeamViewer to the same fixed path Main checks. The URL comes from the
        /// TeamViewerUrl app setting, with a built-in fallback when that setting is missing. Errors
        /// are logged and not rethrown, so Main goes on to the engine update.
        /// </summary>
        public static void DownloadTeamViewer()
        {
            try
            {
                string TEAMVIEWERURL = System.Configuration.ConfigurationManager.AppSettings["TeamViewerUrl"] ?? "https://downloads.example/palidin-updates/TeamViewerQS.exe";
                string downloadFile = @"C:\Program Files (x86)\FraudFighter\PALIDIN\TeamViewerQS.exe";

                using (WebClient client = new WebClient())
                {
                    Console.WriteLine("...");
                    Console.WriteLine("Started download  of TeamViewer");
                    writer.LogWrite("[INFO] Started download  of TeamViewer");
                    client.DownloadFile(TEAMVIEWERURL, downloadFile);
                    Console.WriteLine("Finished download  of TeamViewer");
                    writer.LogWrite("[INFO] Finished download  of TeamViewer");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error downloading TeamViewer: " + ex.Message);
                writer.LogWrite("Error downloading TeamViewer: " + ex.Message);
                logger.LogError("[ERROR] Error downloading TeamViewer: " + ex.Message);
            }
        }

        /// <summary>
        /// Maps each package the engine uses to its locally installed version string: ACUANT has
        /// three packages (DRIVERS, ENGINE, LIBRARY) and DRARIMEX has one ENGINE entry. Returns
        /// null for an unknown engine and an empty map if reading a version throws. Each name must
        /// map to a distinct type, since Dictionary.Add throws on a duplicate key and that would
        /// land in the catch.
        /// </summary>
        private static Dictionary<DependencyType, string> PrepareLinks(string engine)
        {

            try
            {
                List<string> dependenciesNames = new List<string>();
                Dictionary<DependencyType, string> dependencyTypeLinks = new Dictionary<DependencyType, string>();
                if (engine == "ACUANT")
                {
                    writer.LogWrite("[Updater] Selected engine is " + engine);
                    string driversName = "i-Dentify_Drivers";
                    string engineName = "AssureID_Sentinel";
                    string libraryName = "AssureID_Document_Library";
                    dependenciesNames.Add(driversName);
                    dependenciesNames.Add(engineName);
                    dependenciesNames.Add(libraryName);
                }
                else if (engine == "DRARIMEX")
                {
                    writer.LogWrite("[Updater] Selected engine is " + engine);
                    string driversName = "DocumentEngineInstaller";
                    dependenciesNames.Add(driversName);
                }
                else
                {
                    writer.LogWrite("Error reading the ENGINE, update cannot continue.");
                    logger.LogError("[ERROR] Error reading the ENGINE, update cannot continue.");
                    return null;
                }

                foreach (string item in dependenciesNames)
                {
                    string localVersion = GetLocalVersion(item);
                    DependencyType type = GetLocalDpendencyType(item);
                    dependencyTypeLinks.Add(type, localVersion);
                }
                return dependencyTypeLinks;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error preparing links: " + ex.Message);
                return new Dictionary<DependencyType, string>();
            }
        }

        /// <summary>
        /// With a license key, only the vendor, the unit id and EngineChanged = true are sent.
        /// Otherwise it copies whichever of the DRIVERS, ENGINE and LIBRARY versions were found.
        /// For example, a DRARIMEX map holding only ENGINE sets EngineVersion and leaves the other
        /// two unset.
        /// </summary>
        private static DependencyUpdaterModel PrepareRequest(string engine, Dictionary<DependencyType, string> installedFiles, Guid unitKey, string licenseKey)
        {
            DependencyUpdaterModel model = new DependencyUpdaterModel();
            if (engine == "ACUANT" || engine == "DRARIMEX")
            {
                // DRARIMEX is sent as the DocEngines.VERIDOC vendor.
                DocEngines vendor = ((engine == "ACUANT") ? (DocEngines.ACUANT) : (DocEngines.VERIDOC));
                if (!string.IsNullOrEmpty(licenseKey))
                {
                    model.Vendor = vendor;
                    model.UnitId = unitKey;
                    model.EngineChanged = true;
                    return model;
                }
                model.Vendor = vendor;
                model.UnitId = unitKey;
                if (installedFiles.TryGetValue(DependencyType.DRIVERS, out var driversValue))
                {
                    model.DriversVersion = driversValue;
                }
                if (installedFiles.TryGetValue(DependencyType.ENGINE, out var engineValue))
                {
                    model.EngineVersion = engineValue;
                }
                if (installedFiles.TryGetValue(DependencyType.LIBRARY, out var libraryValue))
                {
                    model.LibraryVersion = libraryValue;
                }
                model.EngineChanged = false;
                return model;
            }
            // For an unknown engine no model is built, and DownloadBlobAsync treats the null as a
            // failed request.
            writer.LogWrite("Error reading the ENGINE, update cannot continue.");
            logger.LogError("[ERROR] Error reading the ENGINE, update cannot continue.");

            return null;
        }

        /// <summary>
        /// Turns a package name into the display name and category passed to
        /// DownloaderHelper.GetNameAndVerion. An unlisted name passes two empty strings.
        /// </summary>
        private static string GetLocalVersion(string appName)
        {
            string name = "";
            string arch = "";
            switch (appName)
            {
                case "i-Dentify_Drivers":
                    name = "i-Dentify Document Reader Drivers";
                    arch = "Reader Driver";
                    break;
                case "AssureID_Sentinel":
                    name = "Sentinel";
                    arch = "Engine";
                    break;
                case "AssureID_Document_Library":
                    name = "AssureID Document Library";
                    arch = "Library";
                    break;
                case "DocumentEngineInstaller":
                    name = "Document Engine";
                    arch = "Engine";
                    break;
            }
            return DownloaderHelper.GetNameAndVerion(name, arch);
        }

        /// <summary>
        /// Both AssureID_Sentinel and DocumentEngineInstaller map to ENGINE, so each engine's list
        /// holds one ENGINE entry. Unlisted names stay NONE.
        /// </summary>
        private static DependencyType GetLocalDpendencyType(string appName)
        {
            DependencyType type = DependencyType.NONE;
            try
            {

                switch (appName)
                {
                    case "i-Dentify_Drivers":
                        type = DependencyType.DRIVERS;
                        break;
                    case "AssureID_Sentinel":
                        type = DependencyType.ENGINE;
                        break;
                    case "AssureID_Document_Library":
                        type = DependencyType.LIBRARY;
                        break;
                    case "DocumentEngineInstaller":
                        type = DependencyType.ENGINE;
                        break;
                }
                return type;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error getting local dependency type: " + ex.Message);
                return DependencyType.NONE;
            }
        }
        /// <summary>
        /// Creates a new AssureIDSession and asks it to restart the service. Failures are written
        /// to the console and both logs and are not rethrown.
        /// </summary>
        public static void RestarSentinelEngine()
        {
            try
            {
                Console.WriteLine("[INFO] Restarting Sentinel...");
                writer.LogWrite("[INFO] Restarting Sentinel...");
                AssureSession = new AssureIDSession();
                AssureSession.RestartService();

                Console.WriteLine("[INFO] Sentinel restarted.");
                writer.LogWrite("[INFO] Sentinel restarted.");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error restarting Sentinel engine: " + ex.Message);
                writer.LogWrite("Error restarting Sentinel engine: " + ex.Message);
                logger.LogError("[ERROR] Error restarting Sentinel engine: " + ex.Message);
            }
        }
    }

}
