/*
 * Runs one update pass for this unit's document engine and its dependencies, and stops with exit
 * code 0 at the first precondition that fails. It reads the unit key, requires administrator
 * rights, and loads the license expiration data and the enterprise endpoint. It then makes the
 * TeamViewer executable match what the server allows for the unit. While the license is valid, it
 * compares the engine the API assigns with the one in the registry and swaps engines when they
 * differ. It then hands off to AzureBlobManager.DownloadBlobAsync to fetch and install what the
 * server returns. Steps are logged both to a local LogWriter and to DataDogLogger.
 */
using Newtonsoft.Json;
using PalidinResources.DB;
using PalidinResources.Models;
using PalidinResources.Utils;
using PalidinUpdaterManager.Models;
using PalidinUpdaterManager.Utils;
using System;
using System.IO;
using System.Threading.Tasks;

namespace PalidinUpdaterManager
{
    internal class Program
    {
      /// <summary>
      /// Whether this file exists is the test for TeamViewer being installed.
      /// AzureBlobManager.DownloadTeamViewer writes to the same literal path, so the two paths must
      /// change together.
      /// </summary>
      static string teamViewerPath = @"C:\Program Files (x86)\FraudFighter\PALIDIN\TeamViewerQS.exe";

        static async Task Main(string[] args)
        {
            LogWriter writer = new LogWriter("---");
            writer.LogWrite($"[Updater][Start] Started Engine Updater {UpdaterVersions.CurrentVersion}");
            // d is the moment the pass started and is the reference for the expiration check. d0
            // is default(DateTime), which is DateTime.MinValue; an expiration equal to it is
            // accepted as not expired.
            DateTime d = DateTime.Now;
            DateTime d0 = new DateTime();
            DataDogLogger logger = new DataDogLogger("PALIDIN-UpdateManager");
            try
            {
                // Guid.Empty means no unit key could be read. Every later API call and log line is
                // keyed on it, so the pass ends here.
                Guid unitKey = DownloaderHelper.GetPALIDINUnitKey();
                string machineName = Environment.MachineName;
                if (unitKey == Guid.Empty)
                {
                    writer.LogWrite("[ERROR Updater] Unit key not found, cannot proceed with dependency updates. [" + machineName + "]");
                    logger.LogError("[ERROR]Unit key not found, cannot proceed with dependency updates. [" + machineName + "]");
                    // Environment.Exit ends the process at once with code 0. It is not an
                    // exception, so the catch block at the end of Main does not run for these
                    // early stops.
                    Environment.Exit(0);
                }
                writer.LogWrite($"[INFO] Starting dependency updates for [{unitKey}]/[{machineName}]");
                logger.LogInfo($"[INFO] [UnitId: {unitKey}] [UnitName: {machineName}] Starting dependency updates");
                // A run without administrator rights stops here, before any TeamViewer, registry
                // or engine change is made.
                if (AzureBlobManager.IsAdministrator())
                {
                    writer.LogWrite($"[INFO Updater] Running as administrator");
                    logger.LogInfo($"[INFO Updater] Running as administrator");
                }
                else
                {
                    writer.LogWrite($"[INFO Updater] Not running as administrator [{unitKey}]/[{machineName}]");
                    logger.LogInfo($"[INFO Updater] [UnitId: {unitKey}] [UnitName: {machineName}] Not running as administrator");
                    Environment.Exit(0);
                }
                writer.LogWrite("[INFO Updater] Loading Unit information");
                //Loading license expiration info
                ExpierationDate expierationDate = DataAccess.GetLicenseExpiration();
                // A null result means the license data could not be read. Both its
                // ExpirationDateValue and its UnitId are needed further down.
                if (expierationDate == null)
                {
                    writer.LogWrite($"[ERROR Updater] Error reading license data [{unitKey}/{machineName}]");
                    logger.LogError($"[ERROR Updater] [UnitId: {unitKey}] [UnitName: {machineName}] Error reading license data ");
                    Environment.Exit(0);
                }
                // The enterprise endpoint from the licx file is the base address for
                // ApiDataAccess, EngineService and the dependency download, so an empty value ends
                // the pass.
                string endpoint = LicxReader.GetPALIDINEndpoint().EnterpriseEndpoint;
                if (string.IsNullOrEmpty(endpoint))
                {
                    writer.LogWrite($"[ERROR Updater] Endpoint not found in licx [{unitKey}/{machineName}]");
                    logger.LogError($"[ERROR Updater] [UnitId: {unitKey}] [UnitName: {machineName}] Endpoint not found in licx");
                    Environment.Exit(0);
                }
                writer.LogWrite("[INFO Updater] Endpoint loaded FF Server");
                logger.LogInfo($"[INFO Updater] [UnitId: {unitKey}] [UnitName: {machineName}] Endpoint loaded: " + endpoint + "/" + KeyStrings.MIDDLEWAREROUTE);
                ApiDataAccess dataAccess = new ApiDataAccess(endpoint);
                writer.LogWrite($"[Updater] Checking Team Viewer availability");
                logger.LogInfo($"[Updater] [TeamViewerChecker] Start");
                // The server decides whether TeamViewer is allowed for this UnitId. The two checks
                // below act only when that answer and the file's presence disagree: allowed but
                // missing is downloaded, disallowed but present is uninstalled, and anything else
                // is left alone.
                bool teamViewerAvailability = TeamViewerHelper.TeamViewerChecker(dataAccess, expierationDate.UnitId, writer);
                logger.LogInfo($"[Updater] [TeamViewerChecker] Finish result: {teamViewerAvailability}");
                if (teamViewerAvailability && !File.Exists(teamViewerPath))
                {
                    writer.LogWrite($"[INFO Updater] Team Viewer is available for this machine and will be installed");
                    logger.LogInfo($"[INFO Updater] Team Viewer is available for this machine and will be installed");
                    AzureBlobManager.DownloadTeamViewer();
                }
                if (!teamViewerAvailability && File.Exists(teamViewerPath))
                {
                    writer.LogWrite($"[INFO Updater] Team Viewer is not available for this machine and will be uninstalled");
                    logger.LogInfo($"[INFO Updater] Team Viewer is not available for this machine and will be uninstalled");
                    TeamViewerHelper.UninstallTeamViewer(writer);
                }
                // The license counts as valid when its expiration is later than the start time d
                // or equals the default DateTime. For example, an expiration one day after d
                // proceeds, while one day before d goes to the expired branch and exits.
                if (expierationDate.ExpirationDateValue > d || expierationDate.ExpirationDateValue == d0)
                {
                    string unitKeyText = "Unit key: " + unitKey;
                    Console.WriteLine(unitKeyText);
                    writer.LogWrite("[INFO Updater] Unit key found with value: " + unitKey);
                    if (unitKey == Guid.Empty)
                    {
                        Console.WriteLine("[Log Updater] Unit key not found, exiting.");
                        writer.LogWrite($"[WARN Updater] Unit key not found, cannot proceed.");
                        Environment.Exit(0);
                    }
                    // EngineService asks the same endpoint which engine this unit should use. The
                    // answer must be non-empty and pass ValidateEngineString, or the pass stops
                    // before the registry is touched.
                    EngineService engineService = new EngineService(endpoint);
                    string docEngineApi = engineService.CheckEngineByApi(unitKey, writer);
                    if (string.IsNullOrEmpty(docEngineApi) || !DownloaderHelper.ValidateEngineString(docEngineApi))
                    {
                        writer.LogWrite($"[WARN Updater] Engine not found in API, cannot proceed. [Key:{unitKey}][Name:{machineName}][Engine:{docEngineApi}]");
                        logger.LogWarning($"[WARN Updater] [Key:{unitKey}][Name:{machineName}][Engine:{docEngineApi}]" + "Engine not found in API, cannot proceed. ");
                        Environment.Exit(0);
                    }
                    Console.WriteLine("Engine used API: " + DownloaderHelper.ValidateEngine(docEngineApi));
                    Console.WriteLine(" ");
                    writer.LogWrite("[INFO Updater] Engine used API: " + DownloaderHelper.ValidateEngine(docEngineApi));
                    logger.LogInfo($"[INFO Updater] [UnitId: {unitKey}] " + "Engine used API: " + DownloaderHelper.ValidateEngine(docEngineApi));
                    // engineInUse is the engine recorded in this machine's registry.
                    // ValidateEngine is applied only to the printed and logged text; the raw
                    // strings are what get compared below.
                    string engineInUse = DownloaderHelper.GetDocEngine();
                    Console.WriteLine("Engine used registry: " + DownloaderHelper.ValidateEngine(engineInUse));
                    Console.WriteLine(" ");
                    writer.LogWrite("[INFO Updater] Engine used in registry: " + DownloaderHelper.ValidateEngine(engineInUse));
                    logger.LogInfo($"[INFO Updater] [UnitId: {unitKey}] Engine used in registry: {DownloaderHelper.ValidateEngine(engineInUse)}");
                    // licenseKey stays empty unless the engine changes. DownloadBlobAsync treats
                    // an empty key as a version-based update and a non-empty key as an engine
                    // change.
                    string licenseKey = "";
                    // An empty registry value or the literal "ENGINE" counts as no engine
                    // recorded. The API engine is written to the registry and adopted, so the
                    // change branch below is skipped and no license key is fetched.
                    if (string.IsNullOrEmpty(engineInUse) || engineInUse == "ENGINE")
                    {
                        DownloaderHelper.UpdateRegistryEngine(docEngineApi);
                        engineInUse = docEngineApi;
                    }
                    // Example of an engine swap: registry "ACUANT" and API "DRARIMEX". The new
                    // license key is fetched first, so a missing key exits before the current
                    // engine is deactivated, uninstalled and replaced in the registry.
                    if (engineInUse != null && docEngineApi != null && engineInUse != docEngineApi)
                    {
                        writer.LogWrite($"[INFO Updater] Engine has changed from " + engineInUse + " to " + docEngineApi);
                        logger.LogInfo($"[INFO Updater] [UnitId: {unitKey}] Engine has changed from {engineInUse} to {docEngineApi}");
                        licenseKey = await dataAccess.GetEngineLicenseKey(unitKey);
                        if (string.IsNullOrEmpty(licenseKey))
                        {
                            writer.LogWrite($"[Error Updater] Cannot load license key for [{unitKey}] licenseKey[{licenseKey}]");
                            logger.LogError($"[Error Updater] Cannot load license key for [{unitKey}]");
                            Environment.Exit(0);
                        }
                        DownloaderHelper.DeactiveCurrentEngine(engineInUse);
                        DownloaderHelper.UninstallEngine(engineInUse);
                        DownloaderHelper.UpdateRegistryEngine(docEngineApi);
                    }
                    // Downloads and installs run inside DownloadBlobAsync. Main returns after it
                    // whatever its boolean result is.
                    await AzureBlobManager.DownloadBlobAsync(unitKey, docEngineApi, endpoint, licenseKey);
                    Console.WriteLine("Finish");
                    return;
                }
                else
                {
                    writer.LogWrite("[WARNING Updater] License expired");
                    logger.LogWarning("[WARNING Updater] License expired");
                    Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                writer.LogWrite("[ERROR Updater] ERROR: " + ex.ToString());
                logger.LogError("[ERROR Updater] " + ex.ToString());
                Console.WriteLine(ex.ToString());
            }
        }

    }
}
