/*
 * Extension methods on the AssureID SDK document that read fields as strings or dates, compute the
 * rule-adjusted result and gather its images. GetFieldValue is the main entry point. Names
 * containing "date" go through GetFieldValueDateString and GetFieldValueDate, and the configured
 * Result name goes through OverriddenResult. Any other name is matched exactly against the
 * document's fields and then against the engine's fieldSynonyms table. Several methods read the
 * global Program.ENGINE, so it must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DaldaLor.Utils;


using SDK = AssureTec.AssureID.SDK;
using DATA_MODEL = AssureTec.AssureID.SDK.TransactionDocument;


namespace DaldaLor.Code.DocEngines.AssureId
{
    public static class AcuantExtensions
    {
        #region Extension Methods


        /// <summary>
        /// Returns the <paramref name="name"/> value from the document
        /// </summary>
        public static string GetFieldValue(this SDK.TransactionDocument.Document D, string name, string dateFomat = "d")
        {
            var ENGINE = Program.ENGINE;

            // The check ignores case and matches anywhere in the name, so a field such as "Issue
            // Date" is formatted with dateFomat rather than returned raw. A date name whose value
            // cannot be parsed returns null, not an empty string.
            if (name.ToLower().Contains("date"))
            {
                return GetFieldValueDateString(D, name, dateFomat);
            }
            else if (name == Program.ENGINE.UVFields.Result)
            {
                return D.OverriddenResult().OverrideResult.ToString();
            }

            // The match is exact and case-sensitive. When several fields share a name, the first
            // one is used.
            var field = D.Fields.OfType<DATA_MODEL.DocumentField>().ToArray().FirstOrDefault(f => f.Name == name);

            if(field != null)
                return ((DATA_MODEL.DocumentField)field).Value.ToString();
            else //added 5.15.2 to account for field name syntax changes to 100, so that these settings values stay compatible
                if (ENGINE.UVFields.fieldSynonyms.Any(s => s.Key == name))
                {
                    // Reached only when no field has the requested name and fieldSynonyms holds
                    // that key. The first matching pair supplies the alternate name, and a missing
                    // alternate field yields an empty string.
                    var field2 = D.Fields.OfType<DATA_MODEL.DocumentField>().ToArray().FirstOrDefault(f => f.Name == ENGINE.UVFields.fieldSynonyms.First(s => s.Key == name).Value);

                    if (field2 != null)
                        return ((DATA_MODEL.DocumentField)field2).Value.ToString();
                    else
                        return string.Empty;
                }
                else
                    return string.Empty;

        }


        public static string GetFieldValueDateString(this SDK.TransactionDocument.Document d, string name, string dateFomat = "d")
        {
            var dt = d.GetFieldValueDate(name);

            if (null == dt) return null;

            // With the default "d" format the result uses the current culture's short date
            // pattern.
            return dt.Value.ToString(dateFomat);

        }

        public static DateTime? GetFieldValueDate(this SDK.TransactionDocument.Document d, string name)
        {
            string dateString = string.Empty;

            // The transaction date comes from the document's timestamp rather than from a field.
            if (name == Program.ENGINE.UVFields.TransactionDate)
            {
                dateString = d.DocumentInfo.Timestamp.ToString();
            }
            else
            {
                var field = d.Fields.OfType<DATA_MODEL.DocumentField>().ToArray().FirstOrDefault(f => f.Name == name);

                if (field == null) return null;

                dateString = ((DATA_MODEL.DocumentField)field).Value.ToString();
            }

            DateTime result;

            // Parsing uses the current culture, so the same text can yield a different date, or
            // fail, under other regional settings.
            if (DateTime.TryParse(dateString, out result))
            {
                return result;
            }

            return null;
        }

        public static RuleOverrideResult OverriddenResult(this SDK.TransactionDocument.Document d)
        {
            // The document id and raw result come from d. The alerts and the expiration and birth
            // dates come from Program.ENGINE.
            return Program.ENGINE.DocumentSettingsBehaviors.ApplyDocumentStatusRules_OverrideResultCode(
                d.DocumentInfo.Id,
                Program.ENGINE.GetDocumentAlerts(true),
                Program.ENGINE.MapResultCodeToZenvilix(((int)d.DocumentInfo.Result))
                , Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.ExpirationDate)
                , Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.DateOfBirth)
                );
        }

        public static List<DATA_MODEL.DocumentField> AllPortraitImages(this SDK.TransactionDocument.Document d)
        {
            // Portraits are document fields named exactly "Photo", not entries in Images.
            var portraits = d.Fields.OfType<DATA_MODEL.DocumentField>().Where(f => f.Name == "Photo")
                .ToList();

            return portraits;
        }

        public static ICollection<BasicImage> AllImages(this SDK.TransactionDocument.Document d, bool includePortraits = false)
        {

            var rets = new List<BasicImage>();
            // Document images come first, then portraits when includePortraits is true. Each is
            // wrapped in a BasicImage.
            if (d.Images.Count > 0)
                rets.AddRange(d.Images.OfType<DATA_MODEL.DocumentImage>().Select(i => new BasicImage(i)));

            if (includePortraits)
            {
                rets.AddRange(AllPortraitImages(d).Select(i => new BasicImage(i)));
            }

            return rets;
        }

        #endregion


    }

}
