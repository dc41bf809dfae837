using Engine.SDK.UnifiedIdentificationDocument;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using Engine.SDK.UnifiedIdentificationDocument.Classes.Tests;
using Engine.SDK.UnifiedIdentificationDocument.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;


namespace DaldaLor.Code.DocEngines.Drarimex
{
    /// <summary>
    /// Set of extension methods that account for various aspects of the Drarimex UIDoc classes in order
    /// to match the Zenvilix classes (rather then the other way round).
    /// </summary>
    public static class DrarimexExtensions
    {

        /// <summary>
        /// Gets the Document-based Result override
        /// </summary>
        /// <param name="D">Target document instance</param>
        /// <returns>A RuleOverrideResult for the document, or null if the document has no scan details</returns>
        public static RuleOverrideResult OverriddenResult(this Document D)
        {
            
            // Without scan details there is no scan ID to pass on, so no override is worked out
            // and the caller gets null.
            if(D.ScanDetails == null)
            {
                return null;
            }
            // The SDK result is first mapped to a Zenvilix code. That code is the default the
            // document status rules may replace. Expiry date and birth date both come from the
            // Document source only.
            return Program.ENGINE.DocumentSettingsBehaviors.ApplyDocumentStatusRules_OverrideResultCode(
                DocumentId: D.ScanDetails.ScanID.ToString(),
                DocumentAlerts: D.GetAllAlerts(),
                Result: Program.ENGINE.MapResultCodeToZenvilix((int) D.Result),
                DocumentExpirationDate: GetExpirationDateBySource(D, Engine.SDK.UnifiedIdentificationDocument.Enums.DataSource.Document),
                DocumentDOB: D.GetDOBBySource(Engine.SDK.UnifiedIdentificationDocument.Enums.DataSource.Document)
                ) ; 
           
        }

        /// <summary>
        /// Check for other overrides besides OCR and document type
        /// </summary>
        /// <param name="D"></param>
        /// <returns></returns>
        public static RuleOverrideResult OverriddenResultGeneral(this Document D)
        {
            
            // Same guard as OverriddenResult: no scan details gives null.
            if(D.ScanDetails == null)
            {
                return null;
            }
            // The mapped code is passed as the default, so the rules start from the SDK's own
            // verdict.
            PalidinAuthResult newCode = Program.ENGINE.MapResultCodeToZenvilix((int) D.Result);

            // Arguments and sources match OverriddenResult, so both methods give the same result
            // for the same document.
            return Program.ENGINE.DocumentSettingsBehaviors.ApplyDocumentStatusRules_OverrideResultCode(
                DocumentId: D.ScanDetails.ScanID.ToString(),
                DocumentAlerts: D.GetAllAlerts(),
                Result: newCode,
                DocumentExpirationDate: GetExpirationDateBySource(D, Engine.SDK.UnifiedIdentificationDocument.Enums.DataSource.Document),
                DocumentDOB: D.GetDOBBySource(Engine.SDK.UnifiedIdentificationDocument.Enums.DataSource.Document)
                );
        }

        /// <summary>
        /// Return composite of all alert classes for a Document
        /// returns composite class Alert derived from all sources - AuthenticationTests collection, DataValidationTests collection, and VerificationTest collection
        /// </summary>
        /// <param name="D"></param>
        /// <returns></returns>
        public static IEnumerable<ZenvilixAlert> GetAllAlerts(this Document D)
        {
            // Alerts are added in a fixed order: authentication, then data validation, then data
            // verification. Code that reads the result in sequence sees that order.
            List<ZenvilixAlert> result = new List<ZenvilixAlert>();
            // A null test collection adds nothing, so a document with no tests gives an empty list
            // rather than null.
            result.AddRange(D.AuthenticationTests?.Select(a => new ZenvilixAlert(a, a.ReferenceImage)) ?? Enumerable.Empty<ZenvilixAlert>());
            // Data validation tests carry no reference image, so a null image is passed. OfType
            // drops entries that are not TestBase.
            result.AddRange(D.DataValidationTests?.OfType<TestBase>().Select(a => new ZenvilixAlert(a, (byte[])null)) ?? Enumerable.Empty<ZenvilixAlert>());
            result.AddRange(D.DataVerificationTests?.Select(a => new ZenvilixAlert(a, a.ReferenceImage)) ?? Enumerable.Empty<ZenvilixAlert>());
            return result;
        }

        /// <summary>
        /// Only data validation tests are included. A null collection gives an empty list.
        /// </summary>
        public static IEnumerable<ZenvilixAlert> GetAllDataValidation(this Document D)
        {
            List<ZenvilixAlert> result = new List<ZenvilixAlert>();
            result.AddRange(D.DataValidationTests?.Select(a => new ZenvilixAlert(a)) ?? Enumerable.Empty<ZenvilixAlert>());
            return result;
        }

        #region mostly extensions to unify how AcuantReadDoc and Acruant TransactionDocument act

        /// <summary>
        /// Returns the date value for Input Date. 
        /// </summary>
        /// <param name="D">The  Document instance for required property values</param>
        /// <param name="source">For multi-sourced results, which source to use?</param>
        /// <returns>System.DateTime representfing document issue date or if no Issue Date, null</returns>
        public static DateTime? GetIssueDateBySource(this Document D, DataSource source = DataSource.Document)
        {
            try
            {
                // Only the first entry with the requested source is used; later entries from the
                // same source are ignored. Null means no entry matched, or reading the dates
                // threw.
                return D.IssueDates.FirstOrDefault(e => e.DataSource == source)?.Date;
            }
            catch (Exception)
            {
                    return null;
            }
        }

        /// <summary>
        /// Returns the date value for Expiration Date. 
        /// </summary>
        /// <param name="D">The Document instance for required property values</param>
        /// <param name="source">For multi-sourced results, which source to use?</param>
        /// <returns>System.DateTime representfing document Expiration Date or if no Expiration Date, null</returns>
        public static DateTime? GetExpirationDateBySource(this Document D, DataSource source = DataSource.Document)
        {
            try
            {
                // Same rule as the issue date: first match by source, otherwise null.
                return D.ExpirationDates.FirstOrDefault(e => e.DataSource == source)?.Date;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the date value for Date of Birth field. ZENVILIX RULE - Take DocumentOcr source values over Manual Entry
        /// </summary>
        /// <param name="D">The  Document instance for required property values</param>
        /// <param name="source">For multi-sourced results, which source to use?</param>
        /// <returns></returns>
        public static DateTime? GetDOBBySource(this Document D, DataSource source = DataSource.Document)
        {
            try
            {
                // The birth date is passed to the override rules, so a null here reaches them as
                // "no birth date".
                return D.DatesOfBirth.FirstOrDefault(e => e.DataSource == source)?.Date;
            }
            catch (Exception)
            {
                return null;
            }
           
        }

        /// <summary>
        /// Returns the sex value by source. ZENVILIX RULE - Take DocumentOcr source values over Manual Entry
        /// </summary>
        /// <param name="D">The  Document instance for required property values</param>
        /// <param name="source">For multi-sourced results, which source to use?</param>
        /// <returns></returns>
        public static string GetSexBySource(this Document D, DataSource source = DataSource.Document)
        {
            try
            {
                // No match gives null, but an exception gives an empty string. Callers must handle
                // both.
                return D.Sexes.FirstOrDefault(e => e.DataSource == source)?.Sex.ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// returns the document number value by source. ZENVILIX RULE - Take DocumentOcr source values over Manual Entry
        /// </summary>
        /// <param name="D">The  Document instance for required property values</param>
        /// <param name="source">For multi-sourced results, which source to use?</param>
        /// <returns></returns>
        public static string GetDocumentNumberBySource(this Document D, DataSource source = DataSource.Document)
        {
            try
            {
                // No match gives null, while a thrown exception gives an empty string.
                return D.DocumentNumbers.FirstOrDefault(e => e.DataSource == source)?.Number;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the document Surname value by source. ZENVILIX RULE - Take DocumentOcr source values over Manual Entry
        /// </summary>
        /// <param name="D">The  Document instance for required property values</param>
        /// <param name="source">For multi-sourced results, which source to use?</param>
        /// <returns></returns>
        public static string GetSurnameBySource(this Document D, DataSource source = DataSource.Document)
        {
            try
            {
                // With ?. a missing name gives null; only an exception gives an empty string.
                return D.Names.FirstOrDefault(e => e.DataSource == source)?.LastName;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the document first  name value by source. ZENVILIX RULE - Take DocumentOcr source values over Manual Entry
        /// </summary>
        /// <param name="D">The  Document instance for required property values</param>
        /// <param name="source">For multi-sourced results, which source to use?</param>
        /// <returns></returns>
        public static string GetFirstNameBySource(this Document D, DataSource source = DataSource.Document)
        {
            try
            {
                // There is no ?. here. A missing name throws, the catch turns that into an empty
                // string, and so this method never returns null because no entry matched.
                return D.Names.FirstOrDefault(e => e.DataSource == source).FirstName;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the document fullName  value by source. ZENVILIX RULE - Take DocumentOcr source values over Manual Entry
        /// </summary>
        /// <param name="D">The  Document instance for required property values</param>
        /// <param name="source">For multi-sourced results, which source to use?</param>
        /// <returns></returns>
        public static string GetFullNameBySource(this Document D, DataSource source = DataSource.Document)
        {
            try
            {
                // No match gives null, an exception gives an empty string.
                return D.Names.FirstOrDefault(e => e.DataSource == source)?.FullName;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// returns the address component of a ZenvilixAddress object by source priority. ZENVILIX RULE - Take DocumentOcr source values over Manual Entry
        /// </summary>
        /// <param name="D">The  Document instance for required property values</param>
        /// <param name="addressFieldName">name of the string field in the ZenvilixAddress object corresponding to the disired address field</param>
        /// <param name="source">The source with the highest priority</param>
        /// <returns></returns>
        public static string GetAddressFieldBySource(this Document D, string addressFieldName, DataSource source = DataSource.Document)
        {
            try
            {
                // Only the first address from the requested source is read.
                Address? address = D.Addresses.FirstOrDefault(e => e.DataSource == source);
                if (address == null) { return string.Empty; }
                // The field is looked up by property name at run time, so the name must match a
                // public property of the Address type exactly, case included. An unknown name
                // makes GetProperty return null, and the exception that follows is caught and
                // gives an empty string. A null value also gives an empty string.
                return address.GetType().GetProperty(addressFieldName).GetValue(address)?.ToString() ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
        #endregion


        #region Support for legacy ZenvilixDocument

        /// <summary>
        /// Returns collection of BasicImage objects
        /// </summary>
        /// <returns></returns>
        public static ICollection<BasicImage> AllImages(this Document D, bool includePortraits = false)
        {
            // Only DocumentImage entries are kept; other processed image types are skipped.
            List<BasicImage> result = new List<BasicImage>();
            // Unless portraits are asked for, images named exactly "Signature" or "Photo" are left
            // out. The match is case-sensitive.
            if (includePortraits)
            {
                if (D.ProcessedImages.Count > 0)
                {
                    result.AddRange(D.ProcessedImages.OfType<DocumentImage>().Select(i => new BasicImage(i)));
                }
            }
            else if (D.ProcessedImages.Count > 0)
            {
                // Filtering happens after the conversion, so every image is wrapped before the
                // name check.
                result.AddRange(D.ProcessedImages.OfType<DocumentImage>().Select(i => new BasicImage(i)).Where(i => i.Name != "Signature" && i.Name != "Photo"));
            }
            return result;
        }

        #endregion

        #region Useful extension methods for the Document Data Model
        //Various opertations to help with parsing VeriDoc's massive Document class.
        /// <summary>
        /// Converts Bytestream DataImage into Bitmap
        /// </summary>
        /// <returns></returns>
        public static Bitmap? ToBitmap(this DocumentImage I)
                {
            // Empty image data gives null instead of letting the Bitmap constructor fail.
            if (I.Data.Length == 0)
            {
                return null;
            }
            using (var ms = new MemoryStream(I.Data))
            using (var decoded = new Bitmap(ms))
            {
                return new Bitmap(decoded);
            }
        }

        #endregion

    }
}
