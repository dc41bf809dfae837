/*
 * Declares what subclasses must implement: applying document status rules, filtering scans by
 * result and period, and deciding whether to collect reports and samples. It also supplies a
 * static helper that builds a file name from a naming convention. The helper looks up every field
 * part through Program.ENGINE, so the engine must already hold a processed document.
 */
using Engine.SDK.UnifiedIdentificationDocument;
using System;
using System.Collections.Generic;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;

namespace DaldaLor.Code.DocEngines
{
    public abstract class DocumentSettingsBehaviors
    {
        /// <summary>
        /// Expiration date, birth date and the PassesFilters period bounds arrive as nullable
        /// DateTime, so implementations must handle them being absent.
        /// </summary>
        public abstract List<ZenvilixAlert> ApplyDocumentStatusRules_AttentionSuppression(IEnumerable<ZenvilixAlert> DocumentAlerts, DateTime? DocumentExpirationDate);
        public abstract RuleOverrideResult ApplyDocumentStatusRules_OverrideResultCode(string DocumentId, IEnumerable<ZenvilixAlert> DocumentAlerts, PalidinAuthResult Result, DateTime? DocumentExpirationDate, DateTime? DocumentDOB);
        public abstract bool PassesFilters(DateTime ScanDate, PalidinAuthResult Result, EnumSettingsFilters filters, DateTime? periodStart, DateTime? periodEnd);
        public abstract bool ShouldTakeReport(DateTime ScanDate, PalidinAuthResult Result, bool reportAutoCollect, EnumSettingsFilters reportFilters);
        public abstract bool ShouldTakeSample(DateTime ScanDate, PalidinAuthResult Result, bool sampleAutoCollect, EnumSettingsFilters reportFilters);
        /// <summary>
        /// Joins the parts with underscores and appends extension unchanged, so the caller supplies
        /// the dot. A part that is a field name is replaced by its current value; any other part is
        /// used literally. Empty values are skipped without leaving a double underscore. Example:
        /// the parts Surname, scan and DocumentNumber, where scan is not a field name, with Surname
        /// DOE and an empty document number, give DOE_scan, and .pdf makes DOE_scan.pdf. If every
        /// part is empty, the result is just the extension. Any exception, including one from a
        /// null list, is written to the console and yields an empty string.
        /// </summary>
        public static string ApplyNamingConvention(List<string> namingConvention, string extension)
        {
            try
            {
                System.Text.StringBuilder fileName = new System.Text.StringBuilder();

                foreach (var partname in namingConvention)
                {
                    string partValue = string.Empty;
                    if (Program.ENGINE.UVFields.IsField(partname))
                    {
                        // Any field whose name contains "date" is formatted as yyyyMMddHHmm. Note
                        // that HH is a 24-hour clock.
                        if (partname.ToLower().Contains("date"))
                        {
                            partValue = Program.ENGINE.GetFieldValueDateString(partname, "yyyyMMddHHmm");
                        }
                        else
                        {
                            partValue = Program.ENGINE.GetFieldValue(partname);
                        }
                    }
                    else
                    {
                        partValue = partname;
                    }
                    if (!string.IsNullOrEmpty(partValue))
                    {
                        if (fileName.Length > 0)
                            fileName.Append("_");
                        fileName.Append(partValue);
                    }
                }
                fileName.Append(extension);

                return fileName.ToString();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return string.Empty;
            }
        }
        
        /// <summary>
        /// FailedResult, AttentionResult and PassResult map to Failed, Attention and Passed;
        /// UnClassified, Generic and any other value map to Unknown.
        /// </summary>
        private static PalidinAuthResult OverrideAuthResultByFilter(EnumSettingsFilters filter)
        {
            switch (filter)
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
    }
}
