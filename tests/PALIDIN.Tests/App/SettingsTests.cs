/*
 * Runs the app's settings start-up and save against a settings folder of its own. For each test
 * the constructor creates a unique temp folder and points SettingsManager at it with the default
 * profile current, and Dispose deletes it. Program's private static EnsureSettingsMigrated is
 * called through reflection, and the result is read back with UVSettingMgr.LoadGroup.
 */
using System;
using System.IO;
using System.Reflection;
using DaldaLor;
using DaldaLor.Code;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;
using Xunit;

namespace PALIDIN.Tests.App
{
    /// <summary>Settings file on a first start and from the old single-profile file, and the save that shares [SyncSetting] values.</summary>
    [Collection("App")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// The "N" GUID makes the folder unique for each test instance, so runs never share a
        /// settings file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "palidin-settings-" + Guid.NewGuid().ToString("N"));

        public SettingsTests()
        {
            Directory.CreateDirectory(folder);
            SettingsManager.AppSettingsFolder = folder;
            SettingsManager.CURRENT_PROFILE = SettingsManager.DefaultProfileName;
        }

        /// <summary>
        /// The recursive delete removes whatever files the settings code wrote.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Relies on the private static method named EnsureSettingsMigrated, which takes no
        /// arguments.
        /// </summary>
        private static void EnsureSettingsMigrated() =>
            typeof(Program).GetMethod("EnsureSettingsMigrated", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

        [Fact]
        public void FirstStartWritesTheDefaultsAsBaseProfile()
        {
            // The folder is empty here, which is the first-start case.
            EnsureSettingsMigrated();

            UVSettingsGroup group = UVSettingMgr.LoadGroup();
            UVSettings s = group.Get(SettingsManager.DefaultProfileName);
            Assert.Equal(10000, group.ScannerUsageThreshold);
            Assert.Equal(120, s.AutoClearTransactionResult);
            Assert.Equal(HistoryLevel.Count, s.TransactionHistorySaveLevel);
            Assert.Equal(EnumSettingsFilters.FailedResult, s.ReportAgeAsStatus);
            // The default field selection is checked as its combined flag value.
            Assert.Equal((EnumUVFields)134660, s.SelectedDisplayFields);
            Assert.Equal(new[] { "Result", "Surname", "Issuing State Name" }, s.ReportNamingElements);
            Assert.True(s.EnableAutoUpdate);
            // The accepted range for expired ids has no default value.
            Assert.Null(s.ExpiredIdAcceptRange);
            Assert.Equal("", s.SampleSaveToPath);
            Assert.Equal(new UVSettings().SupportedSpecialCharacters, s.SupportedSpecialCharacters);
        }

        [Fact]
        public void OldSettingsFileMovesIntoTheGroupAndIsMigratedOnce()
        {
            // The old file mixes group-level values (TransactionCount, ScannerUsageThreshold,
            // SettingsFileId) with a profile value (AcceptExpiredId). Migration splits them
            // between the group and the base profile, and the base profile also gets its
            // description.
            File.WriteAllText(Path.Combine(folder, SettingsManager.AppSettingFileName_Orig),
                "{\"TransactionCount\":42,\"ScannerUsageThreshold\":500,\"AcceptExpiredId\":true,\"SettingsFileId\":\"abc\"}");

            EnsureSettingsMigrated();
            UVSettingsGroup group = UVSettingMgr.LoadGroup();
            Assert.Equal(42, group.TransactionCount);
            Assert.Equal(500, group.ScannerUsageThreshold);
            Assert.Equal("abc", group.SettingsFileId);
            Assert.True(group.Get(SettingsManager.DefaultProfileName).AcceptExpiredId);
            Assert.Equal("Base profile settings", group.Get(SettingsManager.DefaultProfileName).ProfileDescription);

            // After a save, running the migration again keeps 7 and does not bring back the 42 of
            // the old file.
            group.TransactionCount = 7;
            UVSettingMgr.Save(group, false);
            EnsureSettingsMigrated();
            Assert.Equal(7, UVSettingMgr.LoadGroup().TransactionCount);
        }

        [Fact]
        public void SaveCopiesSyncSettingsToEveryProfileAndStampsManualEdits()
        {
            // Two profiles, with the default one current (set in the constructor), so SETTINGS
            // below is the default profile's entry.
            var group = new UVSettingsGroup();
            group.Add(SettingsManager.DefaultProfileName, new UVSettings());
            group.Add("Night shift", new UVSettings());
            SettingsManager.TOPSETTINGS = group;

            SettingsManager.SETTINGS.AcceptExpiredId = true;
            SettingsManager.SETTINGS.SelectedDisplayFields = EnumUVFields.Sex;
            // Saving the one profile copies AcceptExpiredId to the other profile, while
            // SelectedDisplayFields stays per profile. The save also stamps LastLocalEditDate on
            // the group.
            UVSettingMgr.Save(SettingsManager.SETTINGS);

            UVSettingsGroup saved = UVSettingMgr.LoadGroup();
            Assert.True(saved.Get("Night shift").AcceptExpiredId);
            Assert.Equal(EnumUVFields.None, saved.Get("Night shift").SelectedDisplayFields);
            Assert.Equal(EnumUVFields.Sex, saved.Get(SettingsManager.DefaultProfileName).SelectedDisplayFields);
            Assert.NotNull(saved.LastLocalEditDate);
        }
    }
}
