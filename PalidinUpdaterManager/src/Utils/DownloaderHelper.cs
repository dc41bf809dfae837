/*
 * Performs the machine-level steps of an update run. It reads and writes the engine value under
 * the enterprise registry key, finds installed product versions in the uninstall registry and
 * stops the main program's processes. It also prepares a download folder, fetches dependency files
 * from blob storage, installs them, and releases and removes an engine being replaced. Most steps
 * catch their own exceptions and only log them, so failures show only in the logs or as empty
 * results; SetupDownloadFolder lets its exceptions through. DownloadMsi writes into
 * DownloadFolder, which must already exist, and InstallMsi reads the same file name from there, so
 * the order is SetupDownloadFolder, DownloadMsi, InstallMsi.
 */
using Azure.Storage;
using Azure.Storage.Blobs;
using Microsoft.Win32;
using PalidinResources.Database;
using PalidinResources.Utils;
using PalidinUpdaterManager.Models;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace PalidinUpdaterManager.Utils
{
    /// <summary>
    /// Registry, process and installer steps of the update run.
    /// </summary>
    public static class DownloaderHelper
    {
        /// <summary>
        /// Creating the shared writer logs a setup line as soon as the class is initialised.
        /// </summary>
        static LogWriter writer = new LogWriter("[INFO] Downloader setup");
        static DataDogLogger logger = new DataDogLogger("PALIDIN-UpdateManager");
        /// <summary>
        /// Every downloaded file lands here under its FileName, and InstallMsi runs it from here.
        /// </summary>
        public static readonly string DownloadFolder = @"C:\ProgramData\PALIDIN\Downloads";

        /// <summary>
        /// The unit key in the registry; Guid.Empty when the key or the value is missing or not a GUID.
        /// </summary>
        public static Guid GetPALIDINUnitKey()
        {
            try
            {
                // An empty GUID is only a warning and is still returned, the same value that an
                // exception yields.
                Guid unitKey = LocalDatabase.GetUnitKey();
                if (unitKey == Guid.Empty)
                {
                    writer.LogWrite("[WARN] Unit key not found in registry");
                }
                return unitKey;
            }
            catch (Exception ex)
            {
                writer.LogWrite("[ERROR] Error reading unit key: " + ex.Message);
                return Guid.Empty;
            }
        }

        /// <summary>
        /// The engine in the registry value DOCENGINE, or "" when it is missing.
        /// </summary>
        public static string GetDocEngine()
        {
            try
            {
                // RegistryView.Default follows the bitness of the process, so a 32-bit process
                // reads the 32-bit view of the key.
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                using (RegistryKey key = baseKey.OpenSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY, false))
                {
                    // A missing key gives a null subkey and a missing value gives null; both
                    // become "", so callers cannot tell them apart.
                    return key?.GetValue(KeyStrings.DOC_ENGINE)?.ToString() ?? "";
                }
            }
            catch (Exception ex)
            {
                writer.LogWrite("[ERROR] Error reading engine: " + ex.Message);
                return "";
            }
        }

        public static void UpdateRegistryEngine(string engine)
        {
            try
            {
                // CreateSubKey opens the key writable or creates it. Writing under LocalMachine
                // needs administrator rights, and a refusal lands in the catch.
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
                using (RegistryKey key = baseKey.CreateSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY, true))
                {
                    key.SetValue(KeyStrings.DOC_ENGINE, engine);
                }
                writer.LogWrite("[INFO] Engine in registry set to " + engine);
            }
            catch (Exception ex)
            {
                writer.LogWrite("[ERROR] Error writing engine to registry: " + ex.Message);
                logger.LogError("[ERROR] [UpdateRegistryEngine] " + ex.Message);
            }
        }

        /// <summary>
        /// True for the engines the updater can install; the API answers an error text otherwise.
        /// </summary>
        public static bool ValidateEngineString(string engine)
        {
            // Only these two exact, case-sensitive codes pass; for example, "acuant" or a code
            // with a trailing space fails.
            return engine == "ACUANT" || engine == "DRARIMEX";
        }

        /// <summary>
        /// The display name of an engine code.
        /// </summary>
        public static string ValidateEngine(string engine)
        {
            // Any other code, including "", falls to the default text; for example, "" gives
            // "Unknown engine []".
            switch (engine)
            {
                case "ACUANT":
                    return "AssureID Sentinel";
                case "DRARIMEX":
                    return "Drarimex";
                default:
                    return "Unknown engine [" + engine + "]";
            }
        }

        /// <summary>
        /// The version of the installed product whose name starts with displayName, or "" when it is not installed.
        /// </summary>
        public static string GetNameAndVerion(string displayName, string arch)
        {
            // The 64-bit view is searched first, then the 32-bit view, because products are
            // registered in either. The first match wins, and a view that throws is logged and
            // skipped.
            foreach (RegistryView view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
            {
                try
                {
                    using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                    using (RegistryKey uninstall = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", false))
                    {
                        if (uninstall == null)
                        {
                            continue;
                        }
                        foreach (string name in uninstall.GetSubKeyNames())
                        {
                            using (RegistryKey product = uninstall.OpenSubKey(name, false))
                            {
                                string productName = product?.GetValue("DisplayName") as string;
                                // The match is a case-sensitive prefix test, so "Lib" matches
                                // "Library 2". An empty displayName never matches, and subkeys
                                // without a string DisplayName are skipped.
                                if (!string.IsNullOrEmpty(displayName) && productName != null && productName.StartsWith(displayName))
                                {
                                    // A match without a DisplayVersion still returns "", the same
                                    // result as a product that is not installed.
                                    string version = product.GetValue("DisplayVersion") as string ?? "";
                                    writer.LogWrite($"[INFO] Installed {arch}: {productName} {version}");
                                    return version;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    writer.LogWrite("[ERROR] Error reading installed version of " + displayName + ": " + ex.Message);
                }
            }
            // This is reached only when neither view holds a match; arch appears only in the log
            // text.
            writer.LogWrite($"[INFO] {arch} not installed: {displayName}");
            return "";
        }

        /// <summary>
        /// Closes PALIDIN so its files can be replaced.
        /// </summary>
        public static void ClosePalidin()
        {
            // Every process with that name is killed, not just one; when none is running, nothing
            // happens.
            foreach (Process process in Process.GetProcessesByName("DaldaLor"))
            {
                try
                {
                    // Kill ends the process at once and does not wait for it to exit, so its files
                    // may stay locked briefly afterwards.
                    process.Kill();
                    writer.LogWrite("[INFO] PALIDIN closed");
                }
                catch (Exception ex)
                {
                    writer.LogWrite("[ERROR] Error closing PALIDIN: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Creates the download folder, or empties it of the files of an earlier run.
        /// </summary>
        public static void SetupDownloadFolder()
        {
            // CreateDirectory does nothing when the folder already exists, so the same call serves
            // first and later runs.
            Directory.CreateDirectory(DownloadFolder);
            // Only top-level files are deleted. A locked file throws out of the method, because
            // nothing here catches it.
            foreach (string file in Directory.GetFiles(DownloadFolder))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Downloads the item's blob into the download folder. The container address and the account
        /// come from the settings DependencyStorageUrl, DependencyStorageAccount and DependencyStorageKey.
        /// </summary>
        public static void DownloadMsi(DependencyUpdaterResponse item)
        {
            try
            {
                Console.WriteLine($"Downloading {item.FileType} {item.FileName} {item.Version}");
                writer.LogWrite($"[INFO] Downloading {item.FileType} {item.FileName} {item.Version}");
                // A setting missing from the config falls back to the built-in account name or
                // key.
                var credential = new StorageSharedKeyCredential(ConfigurationManager.AppSettings["DependencyStorageAccount"] ?? "palidinupdates",
                    ConfigurationManager.AppSettings["DependencyStorageKey"] ?? "<storage-account-key>");
                // The blob address is the container address, then "/", then BlobName.
                var blobClient = new BlobClient(new Uri((ConfigurationManager.AppSettings["DependencyStorageUrl"] ?? "https://downloads.example/palidin-updates") + "/" + item.BlobName), credential);
                // The local name comes from FileName, not BlobName; FileName is also what
                // InstallMsi looks for.
                blobClient.DownloadTo(Path.Combine(DownloadFolder, item.FileName));
                writer.LogWrite($"[INFO] Downloaded {item.FileName}");
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error downloading " + item.FileName + ": " + ex.Message);
                writer.LogWrite("[ERROR] Error downloading " + item.FileName + ": " + ex.Message);
                logger.LogError("[ERROR] [DownloadMsi] " + item.FileName + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Installs the downloaded file with msiexec and waits for it, so the next step finds it installed.
        /// </summary>
        public static void InstallMsi(DependencyUpdaterResponse item, string args)
        {
            try
            {
                writer.LogWrite($"[INFO] Installing {item.FileName}");
                // The path is quoted so spaces in it survive, while args are appended as given.
                // For example, args "/qn" yields /i "<folder>\x.msi" /qn.
                ProcessStartInfo info = new ProcessStartInfo("msiexec", $"/i \"{Path.Combine(DownloadFolder, item.FileName)}\" {args}")
                {
                    WorkingDirectory = DownloadFolder,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (Process process = Process.Start(info))
                {
                    // Blocking until msiexec exits keeps the installs sequential, so the next item
                    // starts only after this one ends.
                    process.WaitForExit();
                    // The exit code is only logged; the method returns the same way whatever its
                    // value.
                    writer.LogWrite($"[INFO] Installed {item.FileName}, exit code {process.ExitCode}");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error installing " + item.FileName + ": " + ex.Message);
                writer.LogWrite("[ERROR] Error installing " + item.FileName + ": " + ex.Message);
                logger.LogError("[ERROR] [InstallMsi] " + item.FileName + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Runs the text through cmd /c in a hidden window and waits for it.
        /// </summary>
        public static void ExecuteCommand(string command)
        {
            try
            {
                // With /c, cmd runs the text and exits. The text goes through cmd parsing, so
                // paths with spaces must be quoted inside it, as the callers do.
                ProcessStartInfo info = new ProcessStartInfo("cmd.exe", "/c " + command)
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    UseShellExecute = false,
                    CreateNoWindow = true
                };
                using (Process process = Process.Start(info))
                {
                    // The exit code is not read; waiting only keeps the steps in order.
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error running command: " + ex.Message);
                writer.LogWrite("[ERROR] Error running command: " + ex.Message);
                logger.LogError("[ERROR] [ExecuteCommand] " + ex.Message);
            }
        }

        /// <summary>
        /// Releases the licence of the engine that is replaced.
        /// </summary>
        public static void DeactiveCurrentEngine(string engine)
        {
            writer.LogWrite("[INFO] Deactivating license for " + ValidateEngine(engine));
            // Only these two codes run a command; any other code just logs the line above.
            if (engine == "ACUANT")
            {
                ExecuteCommand("\"C:\\Program Files\\Acuant\\AssureID\\bin\\AssureTec.AssureID.LicenseActivator.exe\" /d /silent ");
            }
            if (engine == "DRARIMEX")
            {
                ExecuteCommand("\"C:\\Program Files (x86)\\Document Engine\\LicenseManagement.exe\" /s /url https://listmanager.ap-id.net/Licensing/ /d");
            }
        }

        /// <summary>
        /// Uninstalls the products of the engine that is replaced.
        /// </summary>
        public static void UninstallEngine(string engine)
        {
            writer.LogWrite("[INFO] Uninstalling " + ValidateEngine(engine));
            if (engine == "ACUANT")
            {
                // The products are matched by exact name. Each command waits for its uninstall to
                // finish, so the two removals run one after the other.
                ExecuteCommand("wmic product where name=\"AssureID Document Library\" call uninstall");
                ExecuteCommand("wmic product where name=\"Sentinel\" call uninstall");
            }
            if (engine == "DRARIMEX")
            {
                ExecuteCommand("wmic product where name=\"Document Engine\" call uninstall");
            }
        }
    }
}
