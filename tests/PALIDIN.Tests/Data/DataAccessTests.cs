using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Azure.Storage;
using Azure.Storage.Blobs;
using DaldaLor;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.DocEngines.Drarimex;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enums;
using DaldaLor.Presenters;
using DaldaLor.Utils;
using Engine.SDK.UnifiedIdentificationDocument;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using Engine.SDK.UnifiedIdentificationDocument.Enums;
using Newtonsoft.Json.Linq;
using PALIDIN.Tests.Updater;
using Xunit;
using static PALIDIN.Tests.Jobs.Ui;

namespace PALIDIN.Tests.Data
{
    /// <summary>
    /// The desktop app's data jobs after a scan, through MainPresenter and the data-access classes,
    /// with the Drarimex engine holding the scanned document. They share the app's static state
    /// (engine, settings, tenant), so they run one at a time.
    /// </summary>
    [Collection("DaldaLor")]
    public class DataAccessTests : IClassFixture<ApiStandIn>, IDisposable
    {
        private readonly ApiStandIn api;
        /// <summary>
        /// A fresh settings folder for each test, deleted in Dispose.
        /// </summary>
        private readonly string folder = NewSettings("data");
        private readonly MainPresenter presenter = new MainPresenter();

        public DataAccessTests(ApiStandIn api)
        {
            this.api = api;
            // Base edition by default. The enterprise test replaces these details with its own
            // tenant.
            TenantDetailsManager.TenantDetails = new TenantDetails { Edition = KeyStrings.BASE_EDITION, EnterpriseEndpoint = api.Url, SubscriptionKey = "test-key" };
        }

        public void Dispose()
        {
            // Clearing the engine keeps the last scan from reaching the next test.
            Program.ENGINE = null;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// ScanStarted is the date the history purge measures its range against. All scans share
        /// type, series and state, and pass.
        /// </summary>
        private static Document Scan(DateTime started, string number, params DocumentImage[] images)
        {
            var document = new Document
            {
                ScanDetails = new ScanDetails { ScanID = Guid.NewGuid(), ScanStarted = started },
                ClassificationInfo = new ClassificationInfo { DocumentTypeName = "Driver License", Series = "2020", StateProvinceCode = "TX" },
                Result = DocumentResult.Passed
            };
            // A single document number from DataSource.None. The tests find their rows by this
            // number.
            document.DocumentNumbers.Add(new DocumentNumber(DataSource.None, number));
            foreach (var image in images)
            {
                document.ProcessedImages.Add(image);
            }
            return document;
        }

        /// <summary>
        /// Reads the whole history (MinValue to MaxValue) through the IDataAccess interface.
        /// </summary>
        private static List<HistoryDocument> History() =>
            ((IDataAccess)new LocalDataAccess()).GetHistoryDocuments(new ExportTemplate(), DateTime.MinValue, DateTime.MaxValue);

        [Fact]
        public void HistorySaveCountsAndStoresTheScanAndPurgeDropsOnlyOlderThanTheRange()
        {
            UVSettings settings = SettingsManager.SETTINGS;
            settings.TransactionHistorySaveLevel = HistoryLevel.Basic;
            settings.DoHistoryPurge = true;
            settings.TransactionHistoryRange = 30;
            settings.TransactionHistoryRangeType = EnumRangeType.Days;
            // The GUID suffixes keep these rows apart from others in the shared history database.
            string oldNumber = "OLD" + Guid.NewGuid().ToString("N"), newNumber = "NEW" + Guid.NewGuid().ToString("N");

            Program.ENGINE = new ScannedDrarimex(Scan(DateTime.Now.AddDays(-40), oldNumber));
            presenter.DoTransactionHistorySave();
            Program.ENGINE = new ScannedDrarimex(Scan(DateTime.Now.AddDays(-20), newNumber));
            presenter.DoTransactionHistorySave();

            // Two saves leave TransactionCount at 2, both in memory and in the settings file that
            // LoadGroup reads.
            Assert.Equal(2, SettingsManager.TOPSETTINGS.TransactionCount);
            Assert.Equal(2, UVSettingMgr.LoadGroup().TransactionCount);
            Assert.Contains(History(), h => h.DocumentNumber == oldNumber && h.DocumentTypeName == "Driver License");
            Assert.Contains(History(), h => h.DocumentNumber == newNumber);

            // With a 30-day range, the scan from 40 days back is purged and the one from 20 days
            // back stays.
            presenter.PurgeHistoryData();

            Assert.DoesNotContain(History(), h => h.DocumentNumber == oldNumber);
            Assert.Contains(History(), h => h.DocumentNumber == newNumber);

            // A shorter range takes the other one too (and leaves the shared database as it was).
            settings.TransactionHistoryRange = 10;
            presenter.PurgeHistoryData();
            Assert.DoesNotContain(History(), h => h.DocumentNumber == newNumber);
        }

        [Fact]
        public void AutomaticSampleIsNamedByThePatternAndRecordedForThePurge()
        {
            UVSettings settings = SettingsManager.SETTINGS;
            // "Lobby" is not a data element and appears in the name as literal text.
            settings.ReportNamingElements = new List<string> { "Document Number", "Lobby", "Transaction Date" };
            settings.SampleSaveToPath = folder;
            settings.SampleAutoCollect = true;
            string number = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Started at 21:30 on 4 March 2024, the scan gives the date part 202403042130. Joined
            // with underscores after the number and "Lobby", with the .vpk extension, that makes
            // the file name expected below.
            var engine = new ScannedDrarimex(Scan(new DateTime(2024, 3, 4, 21, 30, 0), number));
            Program.ENGINE = engine;
            byte[] sample = { 1, 2, 3, 4 };
            // What the engine's sample-processing event hands to the adapter.
            typeof(Drarimex).GetMethod("Engine_SampleProccesingComplete", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(engine, new object[] { null, new SampleDocument { ScanID = Guid.NewGuid(), SampleFileData = sample } });

            // The returned message holds the full path of the written sample.
            string message = presenter.SaveSample(string.Empty);

            // The date is named on a 24-hour clock.
            string expected = Path.Combine(folder, number + "_Lobby_202403042130.vpk");
            Assert.Contains(expected, message);
            Assert.Equal(sample, File.ReadAllBytes(expected));
            // The purge row for the sample is recorded under "Sample" with the file's path.
            // Deleting it leaves the shared database without it.
            SavedDocuments row = new PurgeDataAcces().GetSavedDocuments("Sample").Single(d => d.Path == expected);
            new PurgeDataAcces().DeleteSavedDocumentById(row.Id);

            // Without auto-collection the engine writes nothing: no file and no row.
            settings.SampleAutoCollect = false;
            Assert.Equal("Sample unavailable.", presenter.SaveSample(string.Empty));
            // The only matching file is the one from the first save.
            Assert.Single(Directory.GetFiles(folder, number + "*"));
        }

        [Fact]
        public void EnterpriseTransactionAndItsImagesReachThePortal()
        {
            Guid unit = RegisteredUnitKey();
            Guid tenant = Guid.NewGuid();
            api.Put("units", unit, new { UnitId = unit, TenantId = tenant });
            TenantDetailsManager.TenantDetails = new TenantDetails { Edition = KeyStrings.ENTERPRISE_EDITION, TenantId = tenant, EnterpriseEndpoint = api.Url, SubscriptionKey = "test-key" };
            UVSettings settings = SettingsManager.SETTINGS;
            settings.TransactionHistorySaveLevel = HistoryLevel.Detailed;
            settings.HistoryFields = EnumUVFields.DocumentNumber | EnumUVFields.PortraitImage | EnumUVFields.IDFrontImage | EnumUVFields.OtherImages;
            string number = "E" + Guid.NewGuid().ToString("N");
            // Three images: a red front document, a green front photo, and a blue back document on
            // page 2.
            Program.ENGINE = new ScannedDrarimex(Scan(DateTime.Now, number,
                new DocumentImage(PageName.Front, LightSource.White, ImageType.Document, 1, Png(Color.Red), ""),
                new DocumentImage(PageName.Front, LightSource.White, ImageType.Photo, 1, Png(Color.Green), ""),
                new DocumentImage(PageName.Back, LightSource.White, ImageType.Document, 2, Png(Color.Blue), "")));

            presenter.DoTransactionHistorySave();

            // The transaction is found by the document number inside its Document field. Its id
            // must also be what EnterpriseInfo keeps, and Final must be set.
            JObject transaction = Records("transactions").Single(t => Field(t["Document"], "DocumentNumber") == number);
            string id = (string)transaction["PalidinDocumentId"];
            Assert.True((bool)transaction["Final"]);
            Assert.Equal(id, EnterpriseInfo.PalidinDocumentId);
            var images = Records("images").Where(i => (string)i["DocumentId"] == id).ToList();
            // The three image records of the transaction have, sorted, these classes.
            Assert.Equal(new[] { "Document", "FrontWhite", "Photo" }, images.Select(i => (string)i["ImageClass"]).OrderBy(c => c));
            using (var front = new Bitmap(Path.Combine(api.Data, "images", (string)images.Single(i => (string)i["ImageClass"] == "FrontWhite")["ImageId"] + ".jpg")))
            {
                Assert.Equal(Color.Red.ToArgb(), front.GetPixel(1, 1).ToArgb());
            }
            // An enterprise transaction goes to the portal and leaves nothing in local history.
            Assert.DoesNotContain(History(), h => h.DocumentNumber == number);
        }

        /// <summary>The unit key the installer leaves in the registry; written as the installer does when there is none.</summary>
        private static Guid RegisteredUnitKey()
        {
            // GetPALIDINUnitKey throws when no key is registered. The catch then writes a new GUID
            // under LocalMachine, which needs rights to change that hive, and reads it back.
            try
            {
                return QUATAVOUtility.GetPALIDINUnitKey();
            }
            catch (Exception)
            {
                using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(KeyStrings.ENTERPRISE_REGISTRY_KEY))
                {
                    key.SetValue(KeyStrings.ENTERPRISE_REGISTRY_KEY_NAME, Guid.NewGuid().ToString());
                }
                return QUATAVOUtility.GetPALIDINUnitKey();
            }
        }

        private List<JObject> Records(string collection) =>
            Directory.GetFiles(Path.Combine(api.Data, collection), "*.json").Select(f => JObject.Parse(File.ReadAllText(f))).ToList();
    }

    /// <summary>
    /// The log upload of critical errors, to Azurite's blob service through the exe's log storage
    /// settings (set here as the .config would set them).
    /// </summary>
    [Collection("DaldaLor")]
    public class LogUploadTests : IClassFixture<Azurite>
    {
        private readonly Azurite azurite;

        public LogUploadTests(Azurite azurite)
        {
            this.azurite = azurite;
        }

        [Fact]
        public void UploadLogsPutsTheZippedLogsIntoTheConfiguredContainer()
        {
            // Swaps the last path segment of the fixture's container URL for "desktoplogs", so the
            // same account is used with another container.
            string containerUrl = azurite.ContainerUrl.Substring(0, azurite.ContainerUrl.LastIndexOf('/')) + "/desktoplogs";
            var container = new BlobContainerClient(new Uri(containerUrl), new StorageSharedKeyCredential(Azurite.Account, Azurite.Key));
            container.CreateIfNotExists();
            // The indexer changes the settings in memory only. Reload in the finally block brings
            // back the configured values for later tests.
            var settings = DaldaLor.Properties.Settings.Default;
            settings["LogStorageUrl"] = containerUrl + "/";
            settings["LogStorageAccount"] = Azurite.Account;
            settings["LogStorageKey"] = Azurite.Key;
            Guid unit = Guid.NewGuid();
            try
            {
                LogsHelper.UploadLogs(unit, "DESK1");
            }
            finally
            {
                settings.Reload();
            }

            // The blob name is built from the machine name, the unit and a fixed suffix.
            byte[] zip = container.GetBlobClient($"DESK1_{unit}_ZenvilixLogs.zip").DownloadContent().Value.Content.ToArray();
            // "PK" starts every ZIP archive, so the upload is a zip.
            Assert.Equal((byte)'P', zip[0]);
            Assert.Equal((byte)'K', zip[1]);
        }
    }
}
