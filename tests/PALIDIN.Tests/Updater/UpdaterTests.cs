using PalidinUpdaterManager.Utils;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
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
            api.Put("dependencies", "engine", new { Vendor = "ACUANT", FileType = "ENGINE", FileName = "AssureID_Sentinel.msi", Version = "9.1.0", BlobName = "ACUANT/ENGINE/AssureID_Sentinel.msi" });
            api.Put("dependencies", "other-vendor", new { Vendor = "VERIDOC", FileType = "ENGINE", FileName = "DocumentEngine.msi", Version = "2.0", BlobName = "VERIDOC/ENGINE/DocumentEngine.msi" });
            byte[] msi = Encoding.ASCII.GetBytes("engine installer " + unit);
            azurite.Container.GetBlobClient("ACUANT/ENGINE/AssureID_Sentinel.msi").Upload(new BinaryData(msi), true);

            try
            {
                bool done = Azurite.InDomain(updater => updater.DownloadBlob(unit, "ACUANT", api.Url, ""),
                    ("DependencyStorageUrl", azurite.ContainerUrl), ("DependencyStorageAccount", Azurite.Account), ("DependencyStorageKey", Azurite.Key));

                Assert.True(done);
                var request = api.Get("dependency-requests", unit);
                Assert.Equal(0, (int)request["Vendor"]);
                Assert.False((bool)request["EngineChanged"]);
                Assert.Equal(msi, File.ReadAllBytes(Path.Combine(DownloaderHelper.DownloadFolder, "AssureID_Sentinel.msi")));
                Assert.False(File.Exists(Path.Combine(DownloaderHelper.DownloadFolder, "DocumentEngine.msi")));
            }
            finally
            {
                if (Directory.Exists(DownloaderHelper.DownloadFolder))
                {
                    Directory.Delete(DownloaderHelper.DownloadFolder, true);
                }
            }
        }

        [Fact]
        public async Task EngineSwitchGetsNoLicenceKey()
        {
            Guid unit = Guid.NewGuid();
            api.Put("units", unit, new { UnitId = unit, Engine = "DRARIMEX" });

            Assert.Equal("", await new PalidinResources.DB.ApiDataAccess(api.Url).GetEngineLicenseKey(unit));
        }

        [Fact]
        public void UpdaterStopsWithoutUnitKey()
        {
            string run = Path.Combine(Path.GetTempPath(), "palidin-updater-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(run, "registry"));
            try
            {
                var info = new ProcessStartInfo("mono", $"\"{ApiStandIn.Repo("004_PalidinUpdaterManager/bin/Release/net48/PalidinUpdaterManager.exe")}\"")
                {
                    UseShellExecute = false,
                    WorkingDirectory = run,
                    RedirectStandardOutput = true
                };
                info.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(run, "registry");
                using (Process updater = Process.Start(info))
                {
                    updater.StandardOutput.ReadToEnd();
                    Assert.True(updater.WaitForExit(60000));
                }

                // Mono takes the code's C:\ path as a file name in the working folder.
                string log = File.ReadAllText(Path.Combine(run, @"C:\ProgramData\PALIDIN\Logs\UpdaterLog.txt"));
                Assert.Contains("Unit key not found, cannot proceed with dependency updates", log);
                Assert.DoesNotContain("Running as administrator", log);
            }
            finally
            {
                Directory.Delete(run, true);
            }
        }
    }
}
