/*
 * Runs the result-override rules of two engines against one UVSettings that each test changes.
 * xUnit makes a new instance per test, so the constructor installs a fresh settings object as the
 * default profile every time, and no test sees another's changes. Sentinel cases call its rule
 * method directly with the engine result, alerts, expiry and birth date. Drarimex cases put a
 * built Document into the engine's private field and ask for the overridden result, as after a
 * scan. Program.ENGINE is set to the engine under test before each call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DaldaLor;
using DaldaLor.Code;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.DocEngines.AssureId;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;
using Engine.SDK.UnifiedIdentificationDocument;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using Engine.SDK.UnifiedIdentificationDocument.Enums;
using Xunit;
using Drarimex = DaldaLor.Code.DocEngines.Drarimex.Drarimex;

namespace PALIDIN.Tests.App
{
    /// <summary>The settings rules that turn an engine result into the result shown: expired, expiring soon, age limit, attention as pass or fail.</summary>
    [Collection("App")]
    public class ResultRulesTests
    {
        /// <summary>
        /// The expected locator asserted in the first test contains this id's second and third
        /// groups in upper case.
        /// </summary>
        private const string DocId = "12345678-9abc-def0-1234-56789abcdef0";
        /// <summary>
        /// Tests change this instance directly. The constructor registers it as the current
        /// profile's settings.
        /// </summary>
        private readonly UVSettings settings = new UVSettings();
        private readonly Drarimex engine = new Drarimex(null, null);
        private readonly DaldaLor.Code.DocEngines.Sentinel sentinel = new DaldaLor.Code.DocEngines.Sentinel(null, null);

        public ResultRulesTests()
        {
            var group = new UVSettingsGroup();
            group.Add(SettingsManager.DefaultProfileName, settings);
            SettingsManager.TOPSETTINGS = group;
            SettingsManager.CURRENT_PROFILE = SettingsManager.DefaultProfileName;
        }

        /// <summary>
        /// The alert a Sentinel engine reports for an expired document, carrying an Attention
        /// result.
        /// </summary>
        private static ZenvilixAlert Expired() =>
            new ZenvilixAlert { Id = "1", Name = "Document Expired", DisplayName = "Document Expired", Result = PalidinAuthResult.Attention };

        /// <summary>
        /// Hands the arguments straight to the rule method. A null expiry or birth date leaves that
        /// rule without a date.
        /// </summary>
        private RuleOverrideResult SentinelRules(PalidinAuthResult result, DateTime? expires, DateTime? dob, params ZenvilixAlert[] alerts)
        {
            Program.ENGINE = sentinel;
            return sentinel.DocumentSettingsBehaviors.ApplyDocumentStatusRules_OverrideResultCode(DocId, alerts, result, expires, dob);
        }

        /// <summary>A scanned Drarimex document, judged through the engine as after a scan.</summary>
        private RuleOverrideResult Drarimex(DocumentResult result, DateTime expires, DateTime dob)
        {
            // Two expiration dates with the same value are given, one from DataSource.None and one
            // from the document. The ScanID comes from DocId.
            var doc = new Document
            {
                ScanDetails = new ScanDetails { ScanID = Guid.Parse(DocId) },
                Result = result,
                ExpirationDates = new Collection<DocumentDate> { new DocumentDate(DataSource.None, expires), new DocumentDate(DataSource.Document, expires) },
                DatesOfBirth = new Collection<DocumentDate> { new DocumentDate(DataSource.Document, dob) },
            };
            Program.ENGINE = engine;
            // The private field named DOCUMENT must keep that name, or GetField gives null and
            // SetValue throws.
            typeof(Drarimex).GetField("DOCUMENT", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(engine, doc);
            return engine.GetOverriddenResult();
        }

        [Fact]
        public void SentinelExpiredIsAttentionUnlessExpiredIdsAreAccepted()
        {
            var expires = DateTime.Today.AddDays(-10);
            // With default settings the document expired 10 days ago stays Attention.
            Assert.Equal(PalidinAuthResult.Attention, SentinelRules(PalidinAuthResult.Attention, expires, null, Expired()).OverrideResult);

            settings.AcceptExpiredId = true;
            settings.ExpiredIdAcceptRange = 5;
            // Accepting expired ids with a range of 5 does not cover the 10 days, but a range of
            // 30 does. The range type is left at its default.
            Assert.Equal(PalidinAuthResult.Attention, SentinelRules(PalidinAuthResult.Attention, expires, null, Expired()).OverrideResult);
            settings.ExpiredIdAcceptRange = 30;
            RuleOverrideResult accepted = SentinelRules(PalidinAuthResult.Attention, expires, null, Expired());
            Assert.Equal(PalidinAuthResult.Passed, accepted.OverrideResult);
            Assert.Equal("9ABC-DEF0-6", accepted.DocumentLocator);
            // The overall result passes, but the expiry alert is still listed with its own
            // Attention result.
            Assert.Equal(PalidinAuthResult.Attention, accepted.OVERRIDE_ATTENTIONS.Single(a => a.Name == "Document Expired").Result);
        }

        [Fact]
        public void SentinelExpiringSoonAndUnderAgeFollowTheirStatusAndAttentionSetting()
        {
            settings.ReportExpiringId = true;
            // Two weeks is 14 days. Expiry in 10 days falls inside and gives Attention with a
            // single "Id Expires Soon" attention. Expiry in 20 days falls outside and stays
            // Passed.
            settings.ExpiringIdReportRange = 2;
            settings.ExpiringIdReportRangeType = EnumRangeType.Weeks;
            settings.ExpiringIdReportStatusValue = EnumSettingsFilters.AttentionResult;
            RuleOverrideResult soon = SentinelRules(PalidinAuthResult.Passed, DateTime.Today.AddDays(10), null);
            Assert.Equal(PalidinAuthResult.Attention, soon.OverrideResult);
            Assert.Equal("Id Expires Soon", soon.OVERRIDE_ATTENTIONS.Single().Name);
            Assert.Equal(PalidinAuthResult.Passed, SentinelRules(PalidinAuthResult.Passed, DateTime.Today.AddDays(20), null).OverrideResult);

            // Reporting attentions as Fail turns the expiring-soon Attention into Failed, and as
            // Pass into Passed.
            settings.ReportAttentionResultsAsPassOrFail = EnumStatusSetting.Fail;
            Assert.Equal(PalidinAuthResult.Failed, SentinelRules(PalidinAuthResult.Passed, DateTime.Today.AddDays(10), null).OverrideResult);
            settings.ReportAttentionResultsAsPassOrFail = EnumStatusSetting.Pass;
            Assert.Equal(PalidinAuthResult.Passed, SentinelRules(PalidinAuthResult.Passed, DateTime.Today.AddDays(10), null).OverrideResult);

            // The age limit is left at the UVSettings default. A birth date 20 years back fails
            // and one 21 years back passes. ReportAttentionResultsAsPassOrFail stays at Pass from
            // the step before.
            settings.ReportOnAgeLimit = true;
            settings.ReportAgeAsStatus = EnumSettingsFilters.FailedResult;
            Assert.Equal(PalidinAuthResult.Failed, SentinelRules(PalidinAuthResult.Passed, null, DateTime.Today.AddYears(-20)).OverrideResult);
            Assert.Equal(PalidinAuthResult.Passed, SentinelRules(PalidinAuthResult.Passed, null, DateTime.Today.AddYears(-21)).OverrideResult);
        }

        [Fact]
        public void DrarimexExpiredDocumentIsAttentionAndPassesWithinTheAcceptedRange()
        {
            // An adult birth date, so only the expiry decides.
            var adult = DateTime.Today.AddYears(-40);
            RuleOverrideResult expired = Drarimex(DocumentResult.Passed, DateTime.Today.AddDays(-10), adult);
            Assert.Equal(PalidinAuthResult.Attention, expired.OverrideResult);
            Assert.Equal("Document Expired", expired.OVERRIDE_ATTENTIONS.Single().Name);

            settings.AcceptExpiredId = true;
            // One month covers a document expired 10 days ago, which passes. One expired 40 days
            // ago is beyond the month and stays Attention.
            settings.ExpiredIdAcceptRange = 1;
            settings.ExpiredIdAcceptRangeType = EnumRangeType.Months;
            Assert.Equal(PalidinAuthResult.Passed, Drarimex(DocumentResult.Passed, DateTime.Today.AddDays(-10), adult).OverrideResult);
            Assert.Equal(PalidinAuthResult.Attention, Drarimex(DocumentResult.Passed, DateTime.Today.AddDays(-40), adult).OverrideResult);
        }

        [Fact]
        public void DrarimexUnderAgeAndAttentionAsFail()
        {
            // Expiry three years ahead keeps the expiry rules out of these cases.
            var valid = DateTime.Today.AddYears(3);
            settings.ReportOnAgeLimit = true;
            settings.ReportAgeLimitValue = 18;
            settings.ReportAgeAsStatus = EnumSettingsFilters.AttentionResult;
            // With a limit of 18, a person 17 years old is Attention. Someone turning 18 today
            // already passes.
            Assert.Equal(PalidinAuthResult.Attention, Drarimex(DocumentResult.Passed, valid, DateTime.Today.AddYears(-17)).OverrideResult);
            Assert.Equal(PalidinAuthResult.Passed, Drarimex(DocumentResult.Passed, valid, DateTime.Today.AddYears(-18)).OverrideResult);

            // The under-age Attention is reported as Failed once attentions count as fails.
            settings.ReportAttentionResultsAsPassOrFail = EnumStatusSetting.Fail;
            Assert.Equal(PalidinAuthResult.Failed, Drarimex(DocumentResult.Passed, valid, DateTime.Today.AddYears(-17)).OverrideResult);
        }

        [Fact]
        public void CutoffDateCountsWeeksAsSevenDaysAndGoesBackForNegativeLengths()
        {
            // Only the date part is compared. Three weeks gives 21 days ahead, and -2 months goes
            // two months back.
            Assert.Equal(DateTime.Today.AddDays(21), QUATAVOUtility.CalcCutoffDate(EnumRangeType.Weeks, 3).Date);
            Assert.Equal(DateTime.Today.AddMonths(-2), QUATAVOUtility.CalcCutoffDate(EnumRangeType.Months, -2).Date);
        }
    }
}
