using System;
using System.Collections.Generic;
using System.Linq;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;

namespace DaldaLor.Code.DocEngines.Drarimex
{
    /// <summary>
    /// Settings rules for this document engine: which expiry attentions count as suppressed, the
    /// final pass, attention or fail result for a scan, and whether a scan goes into reports or
    /// samples.
    /// </summary>
    public class DrarimexSettingsBehaviors : DocumentSettingsBehaviors
    {
        #region Document Validation Behavior Implementation

        /// <inheritdoc/>
        public override List<ZenvilixAlert> ApplyDocumentStatusRules_AttentionSuppression(IEnumerable<ZenvilixAlert> DocumentAlerts, DateTime? DocumentExpirationDate)
        {
            // Settings are read once per call, so every rule below sees the same snapshot.
            UVSettings settings = SettingsManager.SETTINGS;
            List<ZenvilixAlert> returnData = new List<ZenvilixAlert>();

            // Attention suppression rules
            #region Expiration

            /*
             * NOTE -> EXPLAINATION ON HOW THIS RULE TRIGGERS
               Only if the user has QUATAVO settings set to accept expired IDs...
               AND the expired ID is not past the number of days the user is willing to accept it (If specified)
               ONLY then is the attention suppressed.
             */

            if (settings.AcceptExpiredId)
            {
                // Document has expired -- has the user explicity configured how he/she can tolerate an expired ID?
                ZenvilixAlert docExpiredSuppressionAlert = new ZenvilixAlert
                {
                    Actions = $"The expiration date on the document may have been misread.  Confirm that it is legible and occurs on or after the current date.  Also confirm that the current date and time of the host computer is correctly set.",
                    Description = "Checked if the document is expired.",
                    DisplayName = "Document Expired",
                    Disposition = $"The document has expired",
                    Id = null,
                    Information = "Verified that the document expiration date does not occur before the current date.",
                    Name = "Document Expired",
                    Result = PalidinAuthResult.Attention
                };

                // Document has expired.
                if (Program.ENGINE.ValidateExpDate())
                {
                    // Does the user have a setting in place to indicate how many days they will accept an expired ID?
                    if (settings.ExpiredIdAcceptRange.HasValue)
                    {
                        // The range is passed negated so the cutoff falls in the past. An expiry
                        // date on or after the cutoff is still within the tolerated window.
                        DateTime acceptedIdCutoffDate = QUATAVOUtility.CalcCutoffDate(settings.ExpiredIdAcceptRangeType, -1 * (settings.ExpiredIdAcceptRange ?? 0));

                        // We have to check if we broke through the user-defined range for accepted IDs.
                        if (DocumentExpirationDate.HasValue)
                        {
                            // If no expiration date was read, nothing is suppressed even when a
                            // range is configured.
                            if (DocumentExpirationDate.Value.CompareTo(acceptedIdCutoffDate) >= 0)
                            {
                                // The suppression alert has a null Id. When attention alerts are
                                // matched later, it only matches raw alerts whose Id is also null.
                                returnData.Add(docExpiredSuppressionAlert);
                            }
                        }
                    }
                    else
                    {
                        // user is willing to accept ANY expired ID
                        returnData.Add(docExpiredSuppressionAlert);
                    }
                }
            }

            #endregion

            // Empty when expired IDs are not accepted, the engine reports no expiry, or the
            // document is past the tolerated window.
            return returnData;
        }

        /// <summary>
        /// Provides a <see cref="RuleOverrideResult"/> object that dictates the following:
        /// 
        ///     -   If the document result can be overriden
        ///     -   What the new result record object will be
        /// </summary>
        /// <param name="DocumentId"></param>
        /// <param name="DocumentAlerts"></param>
        /// <param name="Result"></param>
        /// <param name="DocumentExpirationDate"></param>
        /// <param name="DocumentDOB"></param>
        /// <returns></returns>
        public override RuleOverrideResult ApplyDocumentStatusRules_OverrideResultCode(string DocumentId,
            IEnumerable<ZenvilixAlert> DocumentAlerts,
            PalidinAuthResult Result,
            DateTime? DocumentExpirationDate,
            DateTime? DocumentDOB)
        {
                // ToUpper throws if DocumentId is null, so callers must always pass an id.
                string documentLocator = QUATAVOUtility.GenerateDocumentLocator(DocumentId.ToUpper());
                // We cannot override result if it's unknown
                if (Result == PalidinAuthResult.Unknown)
                {
                    // An Unknown result goes back as it is, with an empty list, and no settings
                    // rules are applied to it.
                    return new RuleOverrideResult
                    {
                        DocumentLocator = documentLocator,
                        OverrideResult = PalidinAuthResult.Unknown,
                        OVERRIDE_ATTENTIONS = new List<ResultOverrideDescriptor>()
                    };
                }

                UVSettings settings = SettingsManager.SETTINGS;

                // Entries are gathered in a fixed order: settings overrides, then engine expiry
                // handling, then leftover alerts. The de-duplication at the end keeps the first
                // entry per Name and Disposition, so this order decides which entry wins.
                List<ResultOverrideDescriptor> OVERRIDE_ATTENTIONS = new List<ResultOverrideDescriptor>();

                // Expired ID is reported as an attention when the user does not accept expired IDs
                if (Program.ENGINE.ValidateExpDate() && !settings.AcceptExpiredId)
                {
                    OVERRIDE_ATTENTIONS.Add(new ResultOverrideDescriptor
                    {
                        Result = OverrideAuthResultByFilter(EnumSettingsFilters.AttentionResult),
                        Name = "Document Expired",
                        Disposition = "Check if the document has expired.",
                        Description = $"The document has expired.",
                        isOverride = true
                    });
                }

                // Report ID reaching expiration should be overridden based on user's setting.
                if (settings.ReportExpiringId)
                {
                    // The range is positive here, so the cutoff lies ahead of now. Any ID expiring
                    // between now and the cutoff is reported.
                    DateTime expiringIdReportCutoffDate = QUATAVOUtility.CalcCutoffDate(settings.ExpiringIdReportRangeType, settings.ExpiringIdReportRange ?? 0);

                    /*
                    
                    Ok, this little thing's bout to get tricky, so bear with me:

                    User can opt into reporting IDs that are about to expire
                    - How many days away from expiring?  That's up to the user via QUATAVOConfig.xml

                    Now, here's where it gets tricky:

                    There's a setting out there which allows the user to determine how he/she may deem an expiring ID in the current settings,
                    as seen in configuring the Accept Expired ID settings filter.

                    This overriding action needs to take that into account.  So this little dinosaur does that, via the DocumentExpired bool check.

                     */
                    bool DocumentExpired = DocumentExpirationDate.HasValue && DocumentExpirationDate.Value > DateTime.Now;

                    // Only expiration dates still in the future reach this check. Documents that
                    // have already expired are left to the expired-ID rules.
                    if (DocumentExpirationDate.HasValue && DocumentExpired)
                    {
                        if (DocumentExpirationDate.Value.CompareTo(expiringIdReportCutoffDate) <= 0)
                        {
                            OVERRIDE_ATTENTIONS.Add(new ResultOverrideDescriptor
                            {
                                Result = OverrideAuthResultByFilter(settings.ExpiringIdReportStatusValue),
                                Name = "Id Expires Soon",
                                Disposition = "ID is expiring soon.",
                                Description = $"The ID is expiring within {settings.ExpiringIdReportRange ?? 0} {settings.ExpiringIdReportRangeType.ToString()}",
                                isOverride = true
                            });
                        }
                    }
                }

                // Report under-age bearer should be overridden based on user's setting.
                if (settings.ReportOnAgeLimit && DocumentDOB.HasValue)
                {
                    // When no age limit is configured, 21 is used for the comparison.
                    if (SystemExtensions.Age(DocumentDOB.Value) < (settings.ReportAgeLimitValue ?? 21))
                    {
                        OVERRIDE_ATTENTIONS.Add(new ResultOverrideDescriptor
                        {
                            Result = OverrideAuthResultByFilter(settings.ReportAgeAsStatus),
                            Name = "Bearer Under-Age",
                            Disposition = "Bearer is under age limit.",
                            Description = $"The Bearer is under the age limit of {settings.ReportAgeLimitValue ?? 0}.",
                            isOverride = true
                        });
                    }
                }

                // The engine result is only the starting point. Expiry handling and alert
                // suppression below may change it.
                PalidinAuthResult FINAL_RESULT = Result;

                // Document has expired, but isn't flagged as failed via expiration.
                if (Program.ENGINE.ValidateExpDate() && FINAL_RESULT != PalidinAuthResult.Failed)
                {
                    // Any expiry the engine reports turns a non-failed result into Attention
                    // before suppression is applied.
                    FINAL_RESULT = PalidinAuthResult.Attention;

                    if (DaldaLor.Utils.SettingsManager.SETTINGS.AcceptExpiredId)
                    {
                        // the user is okay with ID expired, but the user defines a cutoff, e.g. users are ok with IDs up to 180 days old
                        if (DaldaLor.Utils.SettingsManager.SETTINGS.ExpiredIdAcceptRange.HasValue)
                        {
                            // This uses the same negated cutoff as the suppression rule. Here, a
                            // date exactly on the cutoff counts as breaking the range.
                            DateTime acceptedIdCutoffDate = QUATAVOUtility.CalcCutoffDate(settings.ExpiredIdAcceptRangeType, -1 * (settings.ExpiredIdAcceptRange ?? 0));

                            if (DocumentExpirationDate.HasValue && DocumentExpirationDate.Value.CompareTo(acceptedIdCutoffDate) <= 0)
                            {
                                // Expired document is breaking the user-defined cutoff range for expired IDs that he/she is willing to tolerate.
                                OVERRIDE_ATTENTIONS.Add(new ResultOverrideDescriptor
                                {
                                    Description = "Checked if the document is expired.",
                                    Disposition = "The document has expired",
                                    Name = "Document Expired",
                                    Result = PalidinAuthResult.Attention,
                                    isOverride = false
                                });
                            }
                            else
                            {
                                // Document is not breaking the user-defined cutoff range.
                                OVERRIDE_ATTENTIONS.Add(new ResultOverrideDescriptor
                                {
                                    Description = "Checked if the document is expired.",
                                    Disposition = "The document has expired",
                                    Name = "Document Expired",
                                    Result = PalidinAuthResult.Passed,
                                    isOverride = false
                                });
                            }
                        }
                    }
                }

                // Attention becomes Passed only when the number of suppressed alerts equals the
                // number of raw attention alerts. Otherwise only the unsuppressed ones are listed.
                if (FINAL_RESULT == PalidinAuthResult.Attention)
                {
                    // Calculate alerts returned from drarimex
                    List<ZenvilixAlert> supAlerts = ApplyDocumentStatusRules_AttentionSuppression(DocumentAlerts, DocumentExpirationDate);
                    // The query is deferred and enumerated again by Count and by foreach.
                    IEnumerable<ZenvilixAlert> rawAlerts = DocumentAlerts.Where(a => a.Result == PalidinAuthResult.Attention);

                    // Only counts are compared here, not which alerts they are.
                    if (supAlerts.Count == rawAlerts.Count())
                    {
                        FINAL_RESULT = PalidinAuthResult.Passed;
                    }
                    else
                    {
                        // Alerts are remaining after snapping out the suppression alerts.  These need to be added to the result as OVERRIDE_ATTENTIONS
                        foreach (ZenvilixAlert alert in rawAlerts)
                        {
                            // If the parsed alert is not suppressed, then it needs to be added as an OVERRIDE_ATTENTION object
                            if (!supAlerts.Any(sa => sa.Id == alert.Id))
                            {
                                OVERRIDE_ATTENTIONS.Add(new ResultOverrideDescriptor
                                {
                                    Result = alert.Result,
                                    Name = alert.DisplayName,
                                    Disposition = alert.Result.ToString(),
                                    Description = alert.Description,
                                    isOverride = false
                                });
                            }
                        }
                    }
                }
                else if (FINAL_RESULT == PalidinAuthResult.Failed)
                {
                    // Only the first failed alert is described. If the engine lists none, the
                    // descriptor fields stay null.
                    IEnumerable<ZenvilixAlert> faAlerts = DocumentAlerts.Where(a => a.Result == PalidinAuthResult.Failed);

                    OVERRIDE_ATTENTIONS.Add(new ResultOverrideDescriptor
                    {
                        Result = FINAL_RESULT,
                        Name = faAlerts.FirstOrDefault()?.DisplayName,
                        Disposition = faAlerts.FirstOrDefault()?.Disposition,
                        Description = faAlerts.FirstOrDefault()?.Description,
                        isOverride = false
                    });
                }

                RuleOverrideResult returnObj = null;

                // Any Failed entry wins outright. The attention-as-pass-or-fail setting only
                // applies when the worst entry is Attention.
                if (OVERRIDE_ATTENTIONS.Any(p => p.Result == PalidinAuthResult.Failed))
                {
                    returnObj = new RuleOverrideResult
                    {
                        DocumentLocator = documentLocator,
                        OverrideResult = PalidinAuthResult.Failed,
                        OVERRIDE_ATTENTIONS = OVERRIDE_ATTENTIONS.ToList()
                    };
                }
                else if (OVERRIDE_ATTENTIONS.Any(p => p.Result == PalidinAuthResult.Attention))

                {
                    if (settings.ReportAttentionResultsAsPassOrFail == EnumStatusSetting.Fail)
                    {
                        returnObj = new RuleOverrideResult
                        {
                            DocumentLocator = documentLocator,
                            OverrideResult = PalidinAuthResult.Failed,
                            OVERRIDE_ATTENTIONS = OVERRIDE_ATTENTIONS.ToList()
                        };
                    }
                    else if (settings.ReportAttentionResultsAsPassOrFail == EnumStatusSetting.Pass)
                    {
                        returnObj = new RuleOverrideResult
                        {
                            DocumentLocator = documentLocator,
                            OverrideResult = PalidinAuthResult.Passed,
                            OVERRIDE_ATTENTIONS = OVERRIDE_ATTENTIONS.ToList()
                        };
                    }
                    else
                    {
                        returnObj = new RuleOverrideResult
                        {
                        DocumentLocator = documentLocator,
                        OverrideResult = PalidinAuthResult.Attention,
                        OVERRIDE_ATTENTIONS = OVERRIDE_ATTENTIONS.ToList()

                        };
                    }

                }
                else
                {
                    // No Failed or Attention entries means Passed with an empty list, even if
                    // Passed entries were collected.
                    returnObj = new RuleOverrideResult
                    {
                        DocumentLocator = documentLocator,
                        OverrideResult = PalidinAuthResult.Passed,
                        OVERRIDE_ATTENTIONS = new List<ResultOverrideDescriptor>()
                    };
                }

                // Every non-passed, non-skipped engine alert is appended after the override list
                // is chosen, so these entries never affect the final result.
                var byAlert = DocumentAlerts.Where(a => a.Result != PalidinAuthResult.Passed && a.Result != PalidinAuthResult.Skipped)
                                            .Select(a => new ResultOverrideDescriptor
                                            {
                                                Description = a.Description,
                                                Disposition = a.Result.ToString(),
                                                isOverride = false,
                                                Name = a.DisplayName,
                                                Result = a.Result,
                                            });

                // Some records expired attentions are coming out of thin air (null result).  Add _that_ attention if we need to.

                bool isDocumentExpired = Program.ENGINE.ValidateExpDate();

                // The match is by name only, so any earlier "Document Expired" entry, passed or
                // attention, stops another one being added.
                bool containsDocExpiredAttentionRecord = returnObj.OVERRIDE_ATTENTIONS.Any(oa => oa.Name == $"Document Expired");

                if (isDocumentExpired && !containsDocExpiredAttentionRecord)
                {
                    // This is added before the raw alerts so that it, not an engine alert with the
                    // same name and disposition, survives de-duplication.
                    returnObj.OVERRIDE_ATTENTIONS.Add(new ResultOverrideDescriptor
                    {
                        Description = "Checked if the document is expired.s",
                        Disposition = "The document has expired",
                        Name = "Document Expired",
                        isOverride = true,
                        Result = PalidinAuthResult.Attention
                    });
                }

                returnObj.OVERRIDE_ATTENTIONS.AddRange(byAlert);

                // Fix the override attentions so they're all moved into a unique collection
                // Logic = Take the attentions you fetched.  Look for duplicates by 'name' and 'value'.  The first 
                //          instance of a 'name/value', you keep it.  The rest you drop until there is just a single occurence of 'name/value'

                List<ResultOverrideDescriptor> seriousVersionOfOverrideAttentions = returnObj.OVERRIDE_ATTENTIONS.GroupBy(a => new { a.Name, a.Disposition }).Select(g => g.FirstOrDefault()).ToList();

                // Example: two "Document Expired" entries with disposition "The document has
                // expired" collapse to the first one added.
                returnObj.OVERRIDE_ATTENTIONS = seriousVersionOfOverrideAttentions;

                return returnObj;
            }

        public string ExpiredDate="";

        /// <inheritdoc/>
        public override bool PassesFilters(DateTime scanDate, PalidinAuthResult result, EnumSettingsFilters filters, DateTime? pStart, DateTime? pEnd)
        {
            #region Date Range Validation

            // 1. Is there a defined date range?
            if (pEnd.HasValue || pStart.HasValue)
            {
                // Setting the end to 23:59:59 makes the end day inclusive, so a scan at 18:00 on
                // the end date still passes.
                if (pEnd.HasValue)
                {
                    // If the end date is defined, validate the whole shebank.
                    pEnd = pEnd.Value.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                }
                else
                {
                    // Locally defining a date based on input to the function
                    // If the date is _not_ defined, user wants ANYTHING started on the date.
                    pEnd = DateTime.Now;
                }

                // A missing end is treated as now and a missing start as the earliest date, so a
                // single bound gives an open range.
                if (!pStart.HasValue)
                {
                    pStart = DateTime.MinValue;
                }

                // Both bounds are inclusive.
                if (!(scanDate >= pStart && scanDate <= pEnd))
                {
                    // The date falls _outside_ the defined date range.
                    return false;
                }
            }

            #endregion

                // No filters selected lets every result through the date check.
                if (filters == EnumSettingsFilters.None)
                {
                    // User tapped off all filters.  Punt.
                    return true;
                }

                // Check for AuthResult.Passed
                if (result == PalidinAuthResult.Passed && filters.HasFlag(EnumSettingsFilters.PassResult))
                {
                    // Filters are flags, so several results can be selected at once. Each check
                    // tests only its own bit.
                    return true;
                }

                // Check for AuthResult.Attention
                if (result == PalidinAuthResult.Attention && filters.HasFlag(EnumSettingsFilters.AttentionResult))
                {
                    return true;
                }

                // Check for AuthResult.False
                if (result == PalidinAuthResult.Failed && filters.HasFlag(EnumSettingsFilters.FailedResult))
                {
                    return true;
                }

                // Check for Unknown
                if (result == PalidinAuthResult.Unknown && filters.HasFlag(EnumSettingsFilters.UnClassified))
                {
                    return true;
                }

                // None of the filtesrs returned true.  Punt!
                return false;

            }

        /// <inheritdoc/>
        public override bool ShouldTakeReport(DateTime scanDate, PalidinAuthResult result, bool reportAutoCollect, EnumSettingsFilters reportFilters)
        {
            if (!reportAutoCollect)
            {
                return false;
            }

            // Reports ignore dates: no range is passed, so only the result filters apply.
            return PassesFilters(scanDate, result, reportFilters, null, null);
        }

        /// <inheritdoc/>
        public override bool ShouldTakeSample(DateTime scanDate, PalidinAuthResult result, bool sampleAutoCollect, EnumSettingsFilters sampleFilters)
        {
            if (!sampleAutoCollect)
            {
                return false;
            }

            // Samples follow the same rule as reports: result filters only, no date range.
            return PassesFilters(scanDate, result, sampleFilters, null, null);
        }


        // Accountant logic -> Converts all user-defined statuses (result values) into official Zenvilix Authentication result cases.
        private static PalidinAuthResult OverrideAuthResultByFilter(EnumSettingsFilters V)
        {
            switch (V)
            {
                case EnumSettingsFilters.UnClassified:
                    return PalidinAuthResult.Unknown;
                case EnumSettingsFilters.Generic:
                    return PalidinAuthResult.Unknown;
                case EnumSettingsFilters.FailedResult:
                    return PalidinAuthResult.Failed;
                case EnumSettingsFilters.AttentionResult:
                    return PalidinAuthResult.Attention;
                case EnumSettingsFilters.PassResult:
                    return PalidinAuthResult.Passed;
                default:
                    return PalidinAuthResult.Unknown;
            }
        }


        #endregion
    }
}
