/*
 * Drives UI panels and dialogs against the settings file, the history database and the static
 * engine. Each fact builds a panel, sets its controls or calls its methods, then reads back what
 * was stored or shown. The constructor sets a base tenant and the folder field gets new settings.
 * Dispose clears Program.ENGINE and deletes the folder, so the next test starts without this one's
 * engine or settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DaldaLor;
using DaldaLor.Code;
using DaldaLor.Code.DataAccess;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enums;
using DaldaLor.Panels;
using DaldaLor.Utils;
using Engine.SDK.UnifiedIdentificationDocument;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using Engine.SDK.UnifiedIdentificationDocument.Classes.Tests;
using Engine.SDK.UnifiedIdentificationDocument.Enums;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;
using static PALIDIN.Tests.Jobs.Ui;

namespace PALIDIN.Tests.Panels
{
    /// <summary>
    /// The added panels and forms as MainForm2 and the Exports tab use them: scan profiles, popup
    /// settings, the export dialog and the chip tab. They share the app's static state (settings,
    /// tenant, engine) with the data tests, so they run in the same collection.
    /// </summary>
    [Collection("DaldaLor")]
    public class PanelsTests : IDisposable
    {
        /// <summary>
        /// The default profile, which the facts expect to be undeletable.
        /// </summary>
        private const string Base = SettingsManager.DefaultProfileName;
        private readonly string folder = NewSettings("panels");

        public PanelsTests()
        {
            TenantDetailsManager.TenantDetails = new TenantDetails { Edition = KeyStrings.BASE_EDITION };
        }

        public void Dispose()
        {
            Program.ENGINE = null;
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ProfileIsAddedAsACopyWithoutCustomFieldsAndOnlyTheBaseProfileStays()
        {
            // The in-memory base profile is changed before AddProfile copies from it.
            UVSettings baseSettings = SettingsManager.TOPSETTINGS.Get(Base);
            baseSettings.ReportAutoCollect = true;
            baseSettings.CustomFields = new List<CustomField> { new CustomField { Id = 1, Enabled = true, FieldName = "Room" } };
            var panel = new SettingsProfiles();

            // An empty string means success; a duplicate name, an empty name or an unknown source
            // profile each return a message.
            Assert.Equal("", panel.AddProfile("Lobby", "Front desk", Base));
            Assert.Equal("Profile Name must be unique", panel.AddProfile("Lobby", "again", Base));
            Assert.NotEqual("", panel.AddProfile("", "no name", Base));
            Assert.NotEqual("", panel.AddProfile("Night", "", "No such profile"));

            UVSettingsGroup saved = UVSettingMgr.LoadGroup();
            Assert.Equal(new[] { Base, "Lobby" }, saved.Profiles.Keys.OrderBy(k => k));
            UVSettings lobby = saved.Get("Lobby");
            Assert.Equal("Front desk", lobby.ProfileDescription);
            Assert.True(lobby.ReportAutoCollect);
            // The copy keeps ordinary settings such as ReportAutoCollect but starts with no custom
            // fields, while the base profile keeps its one.
            Assert.Empty(lobby.CustomFields);
            Assert.Single(saved.Get(Base).CustomFields);

            // Deleting the base profile is refused; deleting the current profile succeeds and
            // switches CURRENT_PROFILE back to the base.
            Assert.NotEqual("", panel.DeleteProfile(UVDBMgr.GetProfileList().Single(p => p.ProfileName == Base)));
            SettingsManager.CURRENT_PROFILE = "Lobby";
            Assert.Equal("", panel.DeleteProfile(UVDBMgr.GetProfileList().Single(p => p.ProfileName == "Lobby")));

            Assert.Equal(Base, SettingsManager.CURRENT_PROFILE);
            Assert.Equal(new[] { Base }, UVSettingMgr.LoadGroup().Profiles.Keys);
        }

        [Fact]
        public void PopupSettingsAreSavedToTheSettingsFile()
        {
            var panel = new SettingsPopup();
            // The controls are set while the panel is shown, and clicking the save button writes
            // them to the settings file.
            using (Shown(panel))
            {
                Part<RadToggleSwitch>(panel, "tglEnablePopup").Value = true;
                Part<RadRadioButton>(panel, "radCompleted").ToggleState = ToggleState.On;
                Part<RadSpinEditor>(panel, "spinAutoHide").Value = 45;
                Part<RadButton>(panel, "saveHideBtn").PerformClick();
            }

            UVSettings saved = UVSettingMgr.LoadGroup().Get(Base);
            Assert.True(saved.EnablePopup);
            Assert.Equal(EnumEventSetting.Completed, saved.PopupEventTrigger);
            Assert.Equal(45, saved.PopupAutoHideDuration);
        }

        [Fact]
        public void ExportDialogTakesItsRangeFromTheTemplateAndWritesTheRecordsOfIt()
        {
            Program.ENGINE = new ScannedDrarimex(null);
            var day = new DateTime(2091, 3, 10);
            string tag = Guid.NewGuid().ToString("N");
            // Rows sit at -1, 0, 2 and 3 days from day. With the range day to day+2, only 0 and 2
            // fall inside, which gives the 2 records expected below.
            var numbers = new[] { -1, 0, 2, 3 }.ToDictionary(d => d, d => $"{tag}-{d}");
            foreach (var d in numbers)
            {
                // The end day is included up to its last second.
                UVDBMgr.InsertTransaction(new HistoryDocument { TransactionDate = day.AddDays(d.Key).AddHours(d.Key == 2 ? 23 : 9), Result = "Passed", DocumentNumber = d.Value });
            }
            var template = new ExportTemplate
            {
                Name = "panels-" + tag, ExportFormat = "CSV", Fields = "Document Number", SaveToLocation = folder,
                DefaultStart = day, DefaultEnd = day.AddDays(2), CreatedOn = DateTime.Now
            };
            UVDBMgr.UpsertExportTemplate(template);
            // The id is looked up by the name, which is unique through its tag.
            string id = UVDBMgr.GetExportTemplates().Single(t => t.Name == template.Name).Id.ToString();
            try
            {
                TransactionExportResult result;
                using (var dialog = new FrmExportDialog(id))
                {
                    dialog.Show();
                    // The pickers are expected to hold the template's DefaultStart and DefaultEnd
                    // once the dialog is shown.
                    Assert.Equal(day, Part<DateTimePicker>(dialog, "dtpStart").Value);
                    Assert.Equal(day.AddDays(2), Part<DateTimePicker>(dialog, "dtpEnd").Value);
                    result = dialog.Export();
                }

                Assert.Equal(2, result.ExportedRecordCount);
                // The CSV holds the header and then the two in-range numbers in date order.
                Assert.Equal(new[] { "Document Number", numbers[0], numbers[2] }, File.ReadAllLines(result.ExportedFile.FullName));
                ExportTemplate stored = UVDBMgr.GetExportTemplateById(id);
                Assert.True(stored.LastExportedOn > DateTime.Now.AddMinutes(-1));
                // RangeStart with true is expected to resume from the template's last export time.
                Assert.Equal(stored.LastExportedOn, FrmExportDialog.RangeStart(stored, true, day));
            }
            finally
            {
                // The finally block removes the template and the rows even when an assertion
                // fails, because the database is shared with other tests.
                UVDBMgr.DeleteExportTemplateById(id);
                // The rows go from the app's history database again (they are dated 2091).
                DeleteHistory(h => h.TransactionDate >= new DateTime(2091, 1, 1) && h.TransactionDate < new DateTime(2092, 1, 1));
            }
        }

        [Fact]
        public void ChipTabListsTheDataGroupsTestsAndSecurityObjectOfTheDocument()
        {
            var document = new Document
            {
                DataValidationTests = new System.Collections.ObjectModel.Collection<DataValidationTest>
                {
                    new DataValidationTest("Chip.DG1 hash", "The MRZ group matches its hash", TestResult.Valid),
                    new DataValidationTest("Chip.DG2 hash", "The face group matches its hash", TestResult.InValid)
                }
            };
            // The security object is stored as raw bytes; the panel is expected to show their
            // count and their hex.
            document.DocumentDetails.Add(new Detail(DataSource.Chip, "Document Security Object", "", new byte[] { 0x30, 0x82, 0x05 }, default, null));
            Program.ENGINE = new ScannedDrarimex(document);

            var panel = new ResultsChipData();
            // Calling SetResults twice lets the single-occurrence checks below show that a second
            // call does not add the rows again.
            panel.SetResults();
            panel.SetResults();

            var texts = AllTexts(panel).ToList();
            Assert.Single(texts, "DG1  (MRZ)");
            Assert.Single(texts, "DG2  (Face)");
            Assert.Single(texts, "The face group matches its hash");
            // The three-byte object is expected as "3 bytes" and as spaced hex.
            Assert.Single(texts, "3 bytes");
            Assert.Single(texts, "30 82 05");
        }
    }
}
