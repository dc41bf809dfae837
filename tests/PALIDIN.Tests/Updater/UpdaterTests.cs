/*
 * Tests the updater in two ways. The dependency step runs in a separate application domain whose
 * config carries the Azurite storage settings, and the test checks the request it stores with the
 * API and which files it downloads. PalidinUpdaterManager.exe also runs under mono with its own
 * registry folder, and the test checks its log for the stop messages when no unit key exists and
 * when the licence has expired. The ApiStandIn and Azurite fixtures are shared by all tests of the
 * class, so each test uses a new unit key to keep its records apart.
 */
using PalidinUpdaterManager.Utils;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using AssureTec.AssureID.SDK;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.Entities;
using Xunit;

namespace PALIDIN.Tests.Updater
{
    public class UpdaterTests : IClassFixture<ApiStandIn>, IClassFixture<Azurite>
    {
        private readonly ApiStandIn api;
        private readonly Azurite azurite;

        public UpdaterTests(ApiStandIn api, Azurite azurite)
        {
            this.api = api;
            this.azurite = azurite;
        }

        [Fact]
        public void DependencyStepAsksForTheInstalledVersionsAndDownloadsTheListedFiles()
        {
            Guid unit = Guid.NewGuid();
            api.Put("units", unit, new { UnitId = unit, Engine = "ACUANT" });
            // Two dependency records of which only the first matches the unit's vendor; the second
            // must not be downloaded.
            api.Put("dependencies", "engine", new { Vendor = "ACUANT", FileType = "ENGINE", FileName = "AssureID_Sentinel.msi", Version = "9.1.0", BlobName = "ACUANT/ENGINE/AssureID_Sentinel.msi" });
            api.Put("dependencies", "other-vendor", new { Vendor = "VERIDOC", FileType = "ENGINE", FileName = "DocumentEngine.msi", Version = "2.0", BlobName = "VERIDOC/ENGINE/DocumentEngine.msi" });
            byte[] msi = Encoding.ASCII.GetBytes("engine installer " + unit);
            // The uploaded content includes the unit key, so the bytes compared later can only
            // come from this run; true overwrites any earlier blob.
            azurite.Container.GetBlobClient("ACUANT/ENGINE/AssureID_Sentinel.msi").Upload(new BinaryData(msi), true);

            try
            {
                // The storage settings come from configuration, so they are supplied through
                // InDomain's config file; the licence key is empty.
                bool done = Azurite.InDomain(updater => updater.DownloadBlob(unit, "ACUANT", api.Url, ""),
                    ("DependencyStorageUrl", azurite.ContainerUrl), ("DependencyStorageAccount", Azurite.Account), ("DependencyStorageKey", Azurite.Key));

                Assert.True(done);
                var request = api.Get("dependency-requests", unit);
                // The stored request names the vendor by number; 0 is what this ACUANT unit sends.
                Assert.Equal(0, (int)request["Vendor"]);
                // The engine passed in matches the unit's engine in the API, so no engine change
                // is reported.
                Assert.False((bool)request["EngineChanged"]);
                Assert.Equal(msi, File.ReadAllBytes(Path.Combine(DownloaderHelper.DownloadFolder, "AssureID_Sentinel.msi")));
                Assert.False(File.Exists(Path.Combine(DownloaderHelper.DownloadFolder, "DocumentEngine.msi")));
            }
            finally
            {
                // DownloadFolder is one fixed folder, emptied so later runs do not see this run's
                // files.
                if (Directory.Exists(DownloaderHelper.DownloadFolder))
                {
                    Directory.Delete(DownloaderHelper.DownloadFolder, true);
                }
            }
        }

        [Fact]
        public void UpdaterStopsWithoutUnitKey()
        {
            string run = Path.Combine(Path.GetTempPath(), "palidin-updater-" + Guid.NewGuid().ToString("N"));
            // An empty registry folder, so the updater finds no unit key.
            Directory.CreateDirectory(Path.Combine(run, "registry"));
            try
            {
                string log = RunUpdater(ApiStandIn.Repo("PalidinUpdaterManager/bin/Release/net48"), run);
                Assert.Contains("Unit key not found, cannot proceed with dependency updates", log);
                // The later administrator message must be absent, which shows the updater stopped
                // at the unit-key check.
                Assert.DoesNotContain("Running as administrator", log);
            }
            finally
            {
                Directory.Delete(run, true);
            }
        }

        [Fact]
        public void UpdaterStopsWhenTheLicenceHasExpired()
        {
            string run = Path.Combine(Path.GetTempPath(), "palidin-updater-" + Guid.NewGuid().ToString("N"));
            string install = Path.Combine(run, "install");
            Directory.CreateDirectory(install);
            foreach (string file in Directory.GetFiles(ApiStandIn.Repo("PalidinUpdaterManager/bin/Release/net48")))
            {
                File.Copy(file, Path.Combine(install, Path.GetFileName(file)));
            }
            // The install script writes the registry under the run folder and points the install
            // at this API's port and data folder.
            ApiStandIn.Install(install, run, $"--tenant none --port {new Uri(api.Url).Port} --api-data \"{api.Data}\"");
            // Reads the unit key that the install script generated from the Mono registry's
            // values.xml.
            Guid unit = Guid.Parse(XDocument.Load(Path.Combine(run, "registry", "LocalMachine", "software", "solteto", "palidin", "values.xml"))
                .Root.Elements("value").Single(v => (string)v.Attribute("name") == "PALIDINUnitKey").Value);
            api.Put("units", unit, new { UnitId = unit, TeamViewerAllowed = false });
            // The licence record as PALIDIN's start writes it, with the AssureID engine's expiry date.
            var local = new LocalDataAccess();
            // The same local licence record the updater reads, filled with the engine's
            // maintenance expiry and this unit.
            ExpirationDate record = local.GetLicenseExpiration();
            (record.ExpirationDateValue, record.UnitId) = (new AssureIDSession().LicenseInfo.MaintenanceExpirationDate, unit);
            local.UpsertExpirationDate(record);
            try
            {
                string log = RunUpdater(install, run);
                // The absence of "Unit key found" shows the licence check stops the updater before
                // it looks up the unit key.
                Assert.Contains("[WARNING Updater] License expired", log);
                Assert.DoesNotContain("Unit key found", log);
            }
            finally
            {
                Directory.Delete(run, true);
            }
        }

        /// <summary>Runs the updater of that folder in the run folder, with its registry, and answers its log.</summary>
        private static string RunUpdater(string folder, string run)
        {
            var info = new ProcessStartInfo("mono", $"\"{Path.Combine(folder, "PalidinUpdaterManager.exe")}\"")
            {
                UseShellExecute = false,
                WorkingDirectory = run,
                RedirectStandardOutput = true
            };
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(run, "registry");
            using (Process updater = Process.Start(info))
            {
                // Standard output is read to the end before waiting, so a full output pipe cannot
                // block the updater.
                updater.StandardOutput.ReadToEnd();
                // The updater must exit within 60 s.
                Assert.True(updater.WaitForExit(60000));
            }
            // Mono takes the code's C:\ path as a file name in the working folder.
            return File.ReadAllText(Path.Combine(run, @"C:\ProgramData\PALIDIN\Logs\UpdaterLog.txt"));
        }
    }
}
