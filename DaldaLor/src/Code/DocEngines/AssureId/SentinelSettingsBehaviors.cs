/*
 * Applies settings-driven rules that turn an engine's raw authentication result and alerts into
 * the result shown to the user, and decides whether a scan is reported or sampled.
 * ApplyDocumentStatusRules_OverrideResultCode is the core step. It adds descriptors from the
 * expiring-ID and under-age settings and calls ApplyDocumentStatusRules_AttentionSuppression to
 * drop accepted expired-document attentions. It then picks Failed, Attention or Passed, applies
 * the configured attention conversion, appends non-passed alerts and removes duplicates.
 * ShouldTakeReport and ShouldTakeSample check their auto-collect flag and defer to PassesFilters.
 * All rules read SettingsManager.SETTINGS at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;

namespace DaldaLor.Code.DocEngines.AssureId
{
    public class SentinelSettingsBehaviors : DocumentSettingsBehaviors
    {
        #region ATTENTION ALERT FILTERING

        /// <summary>
        /// Returns the alerts that are suppressed by the expired ID settings
        /// </summary>
        public override List<ZenvilixAlert> ApplyDocumentStatusRules_AttentionSuppression(IEnumerable<ZenvilixAlert> DocumentAlerts, DateTime? DocumentExpirationDate)
        {

            var s = SettingsManager.SETTINGS;

            //List to return
            var rets = new List<ZenvilixAlert>();

            //SUPPRESS EXPIRED DOCUMENT ATTENTION
            if (s.AcceptExpiredId)
            {

                // Only the alert named exactly "Document Expired" can be suppressed, so the
                // returned list holds at most that one alert.
                var expAlert = DocumentAlerts.FirstOrDefault(a => a.Name == "Document Expired");

                if (expAlert != null)
                {
                    // A null range accepts an expired document no matter how long ago it expired.
                    if (s.ExpiredIdAcceptRange != null)
                    {
                        // The range is passed negated to CalcCutoffDate. An expiration on or after
                        // that cutoff is suppressed, and a document with no expiration date keeps
                        // its alert.
                        var cutoff = QUATAVOUtility.CalcCutoffDate((EnumRangeType)s.ExpiredIdAcceptRangeType, (-1 * (int)s.ExpiredIdAcceptRange));

                        if (DocumentExpirationDate.HasValue)
                        {
                            if (DocumentExpirationDate.Value.CompareTo(cutoff) >= 0)
                            {
                                rets.Add(expAlert);
                            }
                        }
                    }
                    else
                    {
                        //Suppress everything
                        rets.Add(expAlert);
                    }
                }

            }

            return rets;
        }

        #endregion


        #region OVERRIDE RESULT 

        /// <summary>
        /// Applies any result-based override rules from <see cref="UVSettings"/> to the document result creating a final <see cref="RuleOverrideResult"/> to display to the user
        /// <para>Based on the <paramref name="DocumentId"/> <seealso cref="QUATAVOUtility.GenerateDocumentLocator(string)"/></para>
        /// </summary>
        public override RuleOverrideResult ApplyDocumentStatusRules_OverrideResultCode(string DocumentId, IEnumerable<ZenvilixAlert> DocumentAlerts, PalidinAuthResult Result, DateTime? DocumentExpirationDate, DateTime? DocumentDOB)
        {
            // The locator is built from the upper-cased id, so ids differing only in case give the
            // same locator.
            var locator = QUATAVOUtility.GenerateDocumentLocator(DocumentId.ToUpper());

            // An Unknown result bypasses every setting and returns with an empty alert list.
            if (Result == PalidinAuthResult.Unknown)
            {
                return new RuleOverrideResult()
                {
                    DocumentLocator = locator,
                    OverrideResult = PalidinAuthResult.Unknown,
                    OVERRIDE_ATTENTIONS = new List<ResultOverrideDescriptor>()
                };
            }


            var s = SettingsManager.SETTINGS;

            List<ResultOverrideDescriptor> filteredAlerts = new List<ResultOverrideDescriptor>();

            //EXPIRING ID
            if (s.ReportExpiringId)
            {
                // A missing range counts as 0.
                var cutoff = QUATAVOUtility.CalcCutoffDate((EnumRangeType)s.ExpiringIdReportRangeType, s.ExpiringIdReportRange.GetValueOrDefault(0));

                // Only a document that has not yet expired, and whose expiration falls on or
                // before the cutoff, is flagged as expiring soon.
                if (DocumentExpirationDate != null && DocumentExpirationDate.Value > DateTime.Now)
                {


                    if (DocumentExpirationDate.Value.CompareTo(cutoff) <= 0)
                    {
                        filteredAlerts.Add(new ResultOverrideDescriptor()
                        {
                            Result = OverrideAuthResultByFilter(SettingsManager.SETTINGS.ExpiringIdReportStatusValue),
                            Name = "Id Expires Soon",
                            Disposition = "ID is expiring soon.",
                            Description = $"The ID is expiring within {s.ExpiringIdReportRange.GetValueOrDefault(0)} {(EnumRangeType)s.ExpiringIdReportRangeType}",
                            isOverride = true
                        });
                    }
                }
            }

            //UNDER-AGE
            if (s.ReportOnAgeLimit && DocumentDOB != null)
            {
                // A missing age limit is treated as 21 for the comparison.
                if (DocumentDOB.Value.Age() < s.ReportAgeLimitValue.GetValueOrDefault(21))
                {
                    // The descriptor's result comes from the configured setting through
                    // OverrideAuthResultByFilter, so this rule can raise Failed, Attention, Passed
                    // or Unknown.
                    filteredAlerts.Add(new ResultOverrideDescriptor()
                    {
                        Result = OverrideAuthResultByFilter(s.ReportAgeAsStatus),
                        Name = "Bearer Under-Age",
                        Disposition = "Bearer is under age limit.",
                        Description = $"The Bearer is under the age limit of {s.ReportAgeLimitValue.GetValueOrDefault(0)}.",
                        isOverride = true
                    });
                }
            }


            // Only raw Attention and Failed results add alerts here. Any other result keeps only
            // the expiring or under-age descriptors.
            switch (Result)
            {
                case PalidinAuthResult.Attention:

                    var suppressed = ApplyDocumentStatusRules_AttentionSuppression(DocumentAlerts, DocumentExpirationDate);

                    var attentions = DocumentAlerts.Where(a => a.Result == PalidinAuthResult.Attention);

                    // Counts are compared, not identities. When every attention alert is
                    // suppressed, for example one suppressed Document Expired attention giving 1
                    // == 1, no attention descriptor is added.
                    if (suppressed.Count == attentions.Count())
                    {
                        Result = PalidinAuthResult.Passed;
                    }
                    else
                    {
                        //Iterate through the alerts and only keep the ones that aren't suppressed
                        foreach (var a in attentions)
                        {
                            //if the alert wasn't suppressed, add it to the list of non-suppressed alerts
                            if (!suppressed.Any(sa => sa.Id == a.Id))
                            {
                                filteredAlerts.Add(new ResultOverrideDescriptor()
                                {
                                    Result = a.Result,
                                    Name = a.DisplayName,
                                    Disposition = a.Disposition,
                                    Description = a.Description,
                                    isOverride = false
                                });
                            }
                        }
                    }
                    break;
                case PalidinAuthResult.Failed:
                    // Only the first failed alert is described. If no alert is Failed, the
                    // descriptor still carries a Failed result, with null texts.
                    var failed = DocumentAlerts.Where(a => a.Result == PalidinAuthResult.Failed);

                    filteredAlerts.Add(
                        new ResultOverrideDescriptor()
                        {
                            Result = Result,
                            Name = failed?.FirstOrDefault()?.DisplayName,
                            Disposition = failed?.FirstOrDefault()?.Disposition,
                            Description = failed?.FirstOrDefault()?.Description,
                            isOverride = false
                        });

                    break;

            }


            // Precedence: any Failed descriptor wins, then any Attention, otherwise Passed.
            // Descriptors mapped to Unknown or Passed count as neither Failed nor Attention.
            RuleOverrideResult ret = null;

            //Determine Failed Alert

            if (filteredAlerts.Any(p => p.Result == PalidinAuthResult.Failed))
            {
                ret = new RuleOverrideResult()
                {
                    DocumentLocator = locator,
                    OverrideResult = PalidinAuthResult.Failed,
                    OVERRIDE_ATTENTIONS = filteredAlerts.ToList()
                };
            }
            else if (filteredAlerts.Any(p => p.Result == PalidinAuthResult.Attention))
            {
                //Determine if we have to convert the Attention to a Pass or Fail
                if (s.ReportAttentionResultsAsPassOrFail == EnumStatusSetting.Fail)
                {
                    ret = new RuleOverrideResult()
                    {
                        DocumentLocator = locator,
                        OverrideResult = PalidinAuthResult.Failed,
                        OVERRIDE_ATTENTIONS = filteredAlerts.ToList()
                    };
                }
                else if (s.ReportAttentionResultsAsPassOrFail == EnumStatusSetting.Pass)
                {
                    ret = new RuleOverrideResult()
                    {
                        DocumentLocator = locator,
                        OverrideResult = PalidinAuthResult.Passed,
                        OVERRIDE_ATTENTIONS = new List<ResultOverrideDescriptor>()
                    };
                }
                else
                {
                    ret = new RuleOverrideResult()
                    {
                        DocumentLocator = locator,
                        OverrideResult = PalidinAuthResult.Attention,
                        OVERRIDE_ATTENTIONS = filteredAlerts.ToList()
                    };
                }
            }
            else
            {
                ret = new RuleOverrideResult()
                {
                    DocumentLocator = locator,
                    OverrideResult = PalidinAuthResult.Passed,
                    OVERRIDE_ATTENTIONS = new List<ResultOverrideDescriptor>()
                };
            }



            // Afterwards, every raw alert whose result is not Passed is appended, regardless of
            // the suppression or conversion applied above.
            var alerts = DocumentAlerts.Where(a => a.Result != PalidinAuthResult.Passed).Select(a => new ResultOverrideDescriptor()
            {
                Result = a.Result,
                Name = a.DisplayName,
                Disposition = a.Disposition,
                Description = a.Description,
                isOverride = false
            });

            ret.OVERRIDE_ATTENTIONS.AddRange(alerts);
            // Duplicates are grouped by name and disposition, and the first of each group is kept.
            // Descriptors added earlier therefore win over the raw alerts appended last. For
            // example, an attention added in the switch and the same alert appended here collapse
            // to one entry.
            var finalList = ret.OVERRIDE_ATTENTIONS.GroupBy(a => new Tuple<string, string>(a.Name, a.Disposition)).Select(g => { return g.FirstOrDefault(); }).ToList();

            ret.OVERRIDE_ATTENTIONS = finalList;

            return ret;

        }

        #endregion


        #region Auditing

        public override bool PassesFilters(DateTime scanDate, PalidinAuthResult result, EnumSettingsFilters filters, DateTime? pStart, DateTime? pEnd)
        {
            
            // With either bound set, a missing end becomes now and a missing start becomes
            // DateTime.MinValue. A given end is moved to 23:59:59 of its day so the whole end date
            // counts. With neither bound, no date check is made.
            if (pEnd.HasValue || pStart.HasValue)
            {

                if (pEnd.HasValue)
                    pEnd = pEnd.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                else
                    pEnd = DateTime.Now;

                if (!pStart.HasValue)
                    pStart = DateTime.MinValue;

                if (!(scanDate >= pStart && scanDate <= pEnd))
                {
                    return false;
                }
            }

            // None disables result filtering. Otherwise a scan passes only when the flag for its
            // result is set; for example, PassResult|FailedResult accepts Passed and Failed but
            // rejects Attention.
            if (filters == EnumSettingsFilters.None)
                return true;

            if (result == PalidinAuthResult.Passed && filters.HasFlag(EnumSettingsFilters.PassResult))
                return true;
            else if (result == PalidinAuthResult.Attention && filters.HasFlag(EnumSettingsFilters.AttentionResult))
                return true;
            else if (result == PalidinAuthResult.Failed && filters.HasFlag(EnumSettingsFilters.FailedResult))
                return true;
            else if (result == PalidinAuthResult.Unknown && filters.HasFlag(EnumSettingsFilters.UnClassified))
                return true;

            return false;
        }

        public override bool ShouldTakeReport(DateTime scanDate, PalidinAuthResult result, bool reportAutoCollect, EnumSettingsFilters reportFilters)
        {
            // Without auto-collect nothing is reported. Otherwise only the result filters apply,
            // with no date range.
            if (!reportAutoCollect)
                return false;

            return PassesFilters(scanDate, result, reportFilters, null, null);
                                                
        }

        public override bool ShouldTakeSample(DateTime scanDate, PalidinAuthResult result, bool sampleAutoCollect, EnumSettingsFilters sampleFilters)
        {
            // Sampling follows the same rule as reporting, using its own flag and filters.
            if (!sampleAutoCollect)
                return false;

            return PassesFilters(scanDate, result, sampleFilters, null, null);

        }

        /// <summary>
        /// Maps a status setting to the result it assigns. UnClassified, Generic and any unlisted
        /// value all map to Unknown.
        /// </summary>
        private static PalidinAuthResult OverrideAuthResultByFilter(EnumSettingsFilters V)
        {
            switch (V)
            {
                case DaldaLor.Code.Enums.EnumSettingsFilters.UnClassified:
                    return PalidinAuthResult.Unknown;
                case DaldaLor.Code.Enums.EnumSettingsFilters.Generic:
                    return PalidinAuthResult.Unknown;
                case DaldaLor.Code.Enums.EnumSettingsFilters.FailedResult:
                    return PalidinAuthResult.Failed;
                case DaldaLor.Code.Enums.EnumSettingsFilters.AttentionResult:
                    return PalidinAuthResult.Attention;
                case DaldaLor.Code.Enums.EnumSettingsFilters.PassResult:
                    return PalidinAuthResult.Passed;
                default:
                    return PalidinAuthResult.Unknown;
            }
        }

        #endregion
    }
}
