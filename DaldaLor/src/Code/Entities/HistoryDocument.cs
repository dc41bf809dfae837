/*
 * Builds one scan-history record for LiteDB from a processed document, with one constructor for an
 * AssureID transaction document and one for a Drarimex unified document. HistoryLevel chooses what
 * is copied. None returns with only empty Alerts and Images lists. Basic copies a fixed set of
 * document fields. Detailed copies the identity fields, plus whichever personal fields the
 * EnumUVFields flags select and, for enterprise tenants, all document images. For any level but
 * None, both constructors then store each overridden attention alert as a pipe-separated string
 * and serialise the selected custom field answers to JSON. DocumentLocator, and in the Drarimex
 * constructor every field value, come from the shared Program.ENGINE rather than the doc argument,
 * so the engine's current document is what gets recorded.
 */
using AssureTec.AssureID.SDK.TransactionDocument;
using LiteDB;
using System;
using System.Collections.Generic;
using System.Linq;
using DaldaLor.Code.DocEngines;
using DaldaLor.Code.DocEngines.AssureId;
using DaldaLor.Code.DocEngines.Drarimex;
using DaldaLor.Code.Entities;
using DaldaLor.Code.Enterprise;
using DaldaLor.Code.Enums;
using DaldaLor.Utils;

namespace DaldaLor.Code.Entities
{
    public class HistoryDocument
    {
        #region Constructors

        /// <summary>
        /// Leaves Alerts as an empty list rather than null; all other properties keep their
        /// defaults.
        /// </summary>
        public HistoryDocument()
        {
            Alerts = new List<string>();
        }

        /// <summary>
        /// level and customFieldAnswers must be non-null: level.Value on a null HistoryLevel?
        /// throws InvalidOperationException, and Count() on a null list throws
        /// ArgumentNullException.
        /// </summary>
        public HistoryDocument(Document doc, TransactionInfo t, HistoryLevel? level, EnumUVFields customFields, List<CustomFieldAnswer> customFieldAnswers)
        {
            Alerts = new List<string>();

            // None stops here, so no transaction data, alerts or custom field answers are
            // recorded.
            if (level.Value == HistoryLevel.None) return;

            this.TransactionInfoId = t.Id;
            this.TransactionDate = t.Timestamp;
            // Taken from the engine's current overridden result rather than from doc.
            this.DocumentLocator = Program.ENGINE.GetOverriddenResult().DocumentLocator;
            this.TransactionTypeName = SettingsManager.CURRENT_PROFILE;
            this.TransactionSource = "Desktop";

            // Basic records document class, issuer, type, the document number and both dates, but
            // none of the personal fields read under Detailed.
            if (level.Value == HistoryLevel.Basic)
            {
                this.IsGenericType = doc.DocumentInfo.IsGenericType;
                this.Result = doc.OverriddenResult().OverrideResult.ToString();
                this.DocumentClassCode = doc.GetFieldValue(Program.ENGINE.UVFields.DocumentClassCode, "d");
                this.DocumentClassName = doc.GetFieldValue(Program.ENGINE.UVFields.DocumentClassName, "d");
                this.DocumentNumber = doc.GetFieldValue(Program.ENGINE.UVFields.DocumentNumber, "d");
                this.IssuingStateName = doc.GetFieldValue(Program.ENGINE.UVFields.IssuingStateName, "d");
                this.IssuingStateCode = doc.GetFieldValue(Program.ENGINE.UVFields.IssuingStateCode, "d");
                this.IssueDate = doc.GetFieldValueDate(Program.ENGINE.UVFields.IssueDate); ;
                this.ExpirationDate = doc.GetFieldValueDate(Program.ENGINE.UVFields.ExpirationDate);
                this.DocumentTypeName = doc.DocumentInfo.DocumentType.Name;
                this.DocumentTypeIssue = doc.DocumentInfo.DocumentType.Issue;
            }

            // Detailed is a separate test, not an extension of Basic: class, issuer and type are
            // always copied, while the document number and the dates are copied only when their
            // flags are set.
            if (level.Value == HistoryLevel.Detailed)
            {
                this.IsGenericType = doc.DocumentInfo.IsGenericType;
                this.Result = doc.OverriddenResult().OverrideResult.ToString();
                this.DocumentClassCode = doc.GetFieldValue(Program.ENGINE.UVFields.DocumentClassCode, "d");
                this.DocumentClassName = doc.GetFieldValue(Program.ENGINE.UVFields.DocumentClassName, "d");
                this.IssuingStateName = doc.GetFieldValue(Program.ENGINE.UVFields.IssuingStateName, "d");
                this.IssuingStateCode = doc.GetFieldValue(Program.ENGINE.UVFields.IssuingStateCode, "d");
                // This uses Name, as the Basic branch does.
                this.DocumentTypeName = doc.DocumentInfo.DocumentType.Name;
                this.DocumentTypeIssue = doc.DocumentInfo.DocumentType.Issue;

                // Each flag check reads only its own fields, and a field whose flag is absent
                // stays null. Fullname fills both Surname and FirstName (from GivenName),
                // HairAndEye fills both colours, HeightAndWeight fills both measures, and Address
                // fills all four address parts.
                if (customFields.HasFlag(EnumUVFields.DocumentNumber))
                    this.DocumentNumber = doc.GetFieldValue(Program.ENGINE.UVFields.DocumentNumber, "d");
                // IssueDate is read under the ExpirationDate flag, the same flag as
                // ExpirationDate; no other flag sets it.
                if (customFields.HasFlag(EnumUVFields.ExpirationDate))
                    this.IssueDate = doc.GetFieldValueDate(Program.ENGINE.UVFields.IssueDate);
                if (customFields.HasFlag(EnumUVFields.ExpirationDate))
                    this.ExpirationDate = doc.GetFieldValueDate(Program.ENGINE.UVFields.ExpirationDate);
                if (customFields.HasFlag(EnumUVFields.Fullname))
                    this.Surname = doc.GetFieldValue(Program.ENGINE.UVFields.Surname, "d");
                if (customFields.HasFlag(EnumUVFields.Fullname))
                    this.FirstName = doc.GetFieldValue(Program.ENGINE.UVFields.GivenName, "d");
                if (customFields.HasFlag(EnumUVFields.DateOfBirth))
                    this.BirthDate = doc.GetFieldValueDate(Program.ENGINE.UVFields.DateOfBirth);
                if (customFields.HasFlag(EnumUVFields.Sex))
                    this.Sex = doc.GetFieldValue(Program.ENGINE.UVFields.Sex, "d");
                if (customFields.HasFlag(EnumUVFields.HairAndEye))
                    this.EyeColor = doc.GetFieldValue(Program.ENGINE.UVFields.EyeColor, "d");
                if (customFields.HasFlag(EnumUVFields.HairAndEye))
                    this.HairColor = doc.GetFieldValue(Program.ENGINE.UVFields.HairColor, "d");
                if (customFields.HasFlag(EnumUVFields.HeightAndWeight))
                {
                    this.Height = doc.GetFieldValue(Program.ENGINE.UVFields.Height, "d");
                    // Heights written in feet are normalised: 5'-10 contains an apostrophe, so the
                    // hyphen becomes a space and a double quote is added, giving 5' 10". Values
                    // without an apostrophe are kept as read.
                    if (Height.Contains("'"))
                    {
                        Height = Height.Replace("-", " ");
                        Height += "\"";
                    }
                }
                if (customFields.HasFlag(EnumUVFields.HeightAndWeight))
                    this.Weight = doc.GetFieldValue(Program.ENGINE.UVFields.Weight, "d");
                if (customFields.HasFlag(EnumUVFields.Address))
                    this.AddressLine1 = doc.GetFieldValue(Program.ENGINE.UVFields.AddressLine1, "d");
                if (customFields.HasFlag(EnumUVFields.Address))
                    this.AddressCity = doc.GetFieldValue(Program.ENGINE.UVFields.AddressCity, "d");
                if (customFields.HasFlag(EnumUVFields.Address))
                    this.AddressState = doc.GetFieldValue(Program.ENGINE.UVFields.AddressState, "d");
                if (customFields.HasFlag(EnumUVFields.Address))
                    this.AddressPostalCode = doc.GetFieldValue(Program.ENGINE.UVFields.AddressPostalCode, "d");

                // Only enterprise tenants store images. The shared SettingsManager.ImagesInUse
                // flag is set before the AllImages call and cleared after it returns.
                if (TenantDetailsManager.IsEnterprise)
                {
                    SettingsManager.ImagesInUse = true;
                    Images.AddRange(doc.AllImages(true));
                    SettingsManager.ImagesInUse = false;
                }
            }

            // Runs for Basic and Detailed alike. Each overridden attention becomes
            // Name|Disposition, so an alert named Photo with disposition Caution is stored as
            // Photo|Caution.
            var overrideAlerts = doc.OverriddenResult().OVERRIDE_ATTENTIONS;
            if (overrideAlerts.Any())
            {
                Alerts.AddRange(overrideAlerts.Select(a => $"{a.Name}|{a.Disposition}"));
            }

            // If any answer is Invalid, every answer is kept; otherwise only those marked
            // SaveToDatabase are kept. With three answers, one marked SaveToDatabase and none
            // invalid, one is saved; if one were invalid, all three would be saved.
            if (customFieldAnswers.Count() > 0)
            {
                List<CustomFieldAnswer> answers = new List<CustomFieldAnswer>();

                if (customFieldAnswers.Any(a => a.Invalid))
                    answers = customFieldAnswers.ToList();
                else
                    answers = customFieldAnswers.Where(a => a.SaveToDatabase).ToList();

                // Stays null when there are no answers, so readers must allow for a missing value.
                CustomFieldAnswersJSON = Newtonsoft.Json.JsonConvert.SerializeObject(answers);
            }
        }

        /// <summary>
        /// Builds an entry from a Drarimex document. There is no transaction id, so
        /// TransactionInfoId is empty and the scan start time serves as the transaction date.
        /// </summary>
        public HistoryDocument(Engine.SDK.UnifiedIdentificationDocument.Document doc, HistoryLevel? level, EnumUVFields customFields, List<CustomFieldAnswer> customFieldAnswers)
        {
            // The same non-null requirements on level and customFieldAnswers apply as in the
            // AssureID constructor.
            Alerts = new List<string>();

            if (level.Value == HistoryLevel.None) return;

            this.TransactionInfoId = string.Empty;
            this.TransactionDate = doc.ScanDetails.ScanStarted;
            this.DocumentLocator = Program.ENGINE.GetOverriddenResult().DocumentLocator;
            this.TransactionTypeName = SettingsManager.CURRENT_PROFILE;
            this.TransactionSource = "Desktop";

            if (level.Value == HistoryLevel.Basic)
            {
                this.Result = doc.OverriddenResult().OverrideResult.ToString();
                // Unlike the AssureID constructor, values here come from Program.ENGINE rather
                // than doc. doc supplies only the scan start, the overridden result, images and
                // alerts. IsGenericType is never set here and stays false.
                this.DocumentClassCode = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.DocumentClassCode);
                this.DocumentClassName = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.DocumentClassName);
                this.DocumentNumber = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.DocumentNumber);
                this.IssuingStateName = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.IssuingStateName);
                this.IssuingStateCode = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.IssuingStateCode);
                this.IssueDate = Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.IssueDate); ;
                this.ExpirationDate = Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.ExpirationDate);
                this.DocumentTypeName = Program.ENGINE.GetDocumentTypeName();
                this.DocumentTypeIssue = Program.ENGINE.GetDocumentTypeIssue();
            }

            // As in the AssureID constructor, Detailed does not build on Basic, and IssueDate
            // again depends on the ExpirationDate flag.
            if (level.Value == HistoryLevel.Detailed)
            {
                this.Result = doc.OverriddenResult().OverrideResult.ToString();
                this.DocumentClassCode = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.DocumentClassCode);
                this.DocumentClassName = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.DocumentClassName);
                this.IssuingStateName = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.IssuingStateName);
                this.IssuingStateCode = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.IssuingStateCode);
                this.DocumentTypeName = Program.ENGINE.GetDocumentTypeName();
                this.DocumentTypeIssue = Program.ENGINE.GetDocumentTypeIssue();

                if (customFields.HasFlag(EnumUVFields.DocumentNumber))
                    this.DocumentNumber = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.DocumentNumber);
                if (customFields.HasFlag(EnumUVFields.ExpirationDate))
                    this.IssueDate = Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.IssueDate);
                if (customFields.HasFlag(EnumUVFields.ExpirationDate))
                    this.ExpirationDate = Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.ExpirationDate);
                if (customFields.HasFlag(EnumUVFields.Fullname))
                    this.Surname = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.Surname);
                if (customFields.HasFlag(EnumUVFields.Fullname))
                    this.FirstName = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.GivenName);
                if (customFields.HasFlag(EnumUVFields.DateOfBirth))
                    this.BirthDate = Program.ENGINE.GetFieldValueDate(Program.ENGINE.UVFields.DateOfBirth);
                if (customFields.HasFlag(EnumUVFields.Sex))
                    this.Sex = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.Sex);
                if (customFields.HasFlag(EnumUVFields.HairAndEye))
                    this.EyeColor = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.EyeColor);
                if (customFields.HasFlag(EnumUVFields.HairAndEye))
                    this.HairColor = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.HairColor);
                if (customFields.HasFlag(EnumUVFields.HeightAndWeight))
                {
                    this.Height = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.Height);
                    // The extra EndsWith check leaves values already ending in a double quote
                    // untouched: 5'-10 becomes 5' 10", while 5' 10" and 5'-10" are both kept as
                    // read.
                    if (Height.Contains("'") && !Height.EndsWith("\""))
                    {
                        Height = Height.Replace("-", " ");
                        Height += "\"";
                    }
                }
                if (customFields.HasFlag(EnumUVFields.HeightAndWeight))
                    this.Weight = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.Weight);
                if (customFields.HasFlag(EnumUVFields.Address))
                    this.AddressLine1 = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressLine1);
                if (customFields.HasFlag(EnumUVFields.Address))
                    this.AddressCity = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressCity);
                if (customFields.HasFlag(EnumUVFields.Address))
                    this.AddressState = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressState);
                if (customFields.HasFlag(EnumUVFields.Address))
                    this.AddressPostalCode = Program.ENGINE.GetFieldValue(Program.ENGINE.UVFields.AddressPostalCode);

                // Same image rule as above: enterprise tenants only, with ImagesInUse set around
                // the call.
                if (TenantDetailsManager.IsEnterprise)
                {
                    SettingsManager.ImagesInUse = true;
                    Images.AddRange(doc.AllImages(true));
                    SettingsManager.ImagesInUse = false;
                }
            }

            var overrideAlerts = doc.OverriddenResult().OVERRIDE_ATTENTIONS;
            if (overrideAlerts.Any())
            {
                // Here the alert's Description, not its Name, comes before the pipe.
                Alerts.AddRange(overrideAlerts.Select(a => $"{a.Description}|{a.Disposition}"));
            }

            if (customFieldAnswers.Count() > 0)
            {
                List<CustomFieldAnswer> answers = new List<CustomFieldAnswer>();

                if (customFieldAnswers.Any(a => a.Invalid))
                    answers = customFieldAnswers.ToList();
                else
                    answers = customFieldAnswers.Where(a => a.SaveToDatabase).ToList();

                CustomFieldAnswersJSON = Newtonsoft.Json.JsonConvert.SerializeObject(answers);
            }
        }
        #endregion

        /// <summary>
        /// LiteDB maps a property named Id to the document's _id key.
        /// </summary>
        public ObjectId Id { get; set; }
        public string TransactionInfoId { get; set; }
        public DateTime TransactionDate { get; set; }
        /// <summary>
        /// Read-only alias of TransactionDate; BsonIgnore keeps it out of the stored document.
        /// </summary>
        [BsonIgnore] public DateTime TransactionTime => this.TransactionDate;
        public string Result { get; set; }
        public string DocumentClassCode { get; set; }
        public string DocumentClassName { get; set; }
        public string DocumentNumber { get; set; }
        public string IssuingStateName { get; set; }
        public string IssuingStateCode { get; set; }
        public DateTime? IssueDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// Stored under the key LastName, so LiteDB queries must use that name rather than Surname.
        /// </summary>
        [BsonField("LastName")] public string Surname { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// Stored under the key DateOfBirth, not BirthDate.
        /// </summary>
        [BsonField("DateOfBirth")] public DateTime? BirthDate { get; set; }
        public string Sex { get; set; }
        public string EyeColor { get; set; }
        public string HairColor { get; set; }
        public string Height { get; set; }
        public string Weight { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressCity { get; set; }
        public string AddressState { get; set; }
        public string AddressPostalCode { get; set; }
        /// <summary>
        /// Each entry is label|disposition, where the label is the alert Name for AssureID and the
        /// Description for Drarimex.
        /// </summary>
        public List<string> Alerts { get; set; }
        /// <summary>
        /// Set only by the AssureID constructor at Basic or Detailed; the setter is internal to
        /// this assembly.
        /// </summary>
        public bool IsGenericType { get; internal set; }
        /// <summary>
        /// Initialised at declaration, so it is not null after construction, even at level None; it
        /// is filled only at Detailed for enterprise tenants.
        /// </summary>
        public List<BasicImage> Images { get; set; } = new List<BasicImage>();
        
        
        /// <summary>
        /// A JSON array of CustomFieldAnswer objects produced by Newtonsoft serialisation.
        /// </summary>
        public string CustomFieldAnswersJSON { get; set; }

        public string DocumentLocator { get; set; }
        public string TransactionTypeName { get; set; }
        public string TransactionSource { get; set; }
        public Guid? PalidinDocumentId { get; set; }
        public string DocumentTypeName { get; set; }
        public string DocumentTypeIssue { get; set; }
    }
}
