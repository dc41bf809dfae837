/*
 * Gathers everything known about one scanned identity document: scanner and scan details,
 * classification, raw and processed images, barcodes, machine-readable zone and magnetic stripe
 * details, the extracted personal fields, an overall result, test outcomes and a text log. Each
 * personal field (names, addresses, sexes, dates, numbers) is a collection, and each entry records
 * its own DataSource, so several readings of the same field can sit side by side. Serialization
 * goes through the private fields marked DataMember. The public properties only read or replace
 * those fields.
 */
using System.Runtime.Serialization;
using Engine.SDK.Interfaces;
using Engine.SDK.UnifiedIdentificationDocument.Classes;
using Engine.SDK.UnifiedIdentificationDocument.Enums;

namespace Engine.SDK.UnifiedIdentificationDocument
{
    using Classes.Tests;
    using System;
    using System.Collections.ObjectModel;
	
    /// <summary>
    /// IsReference = true lets one DocumentImage instance appear both in an image list and as a
    /// Detail's SourceImage, written once and restored as a single object.
    /// </summary>
    [Serializable, DataContract(IsReference = true)]
    public class Document : IUnifiedIdentificationDocument
    {
        /// <summary>
        /// These three references start as null and stay null until a caller assigns them.
        /// </summary>
        [DataMember]
        private ScannerInfo _scannerInfo;
        [DataMember]
        private ScanDetails _scanDetails;
        [DataMember]
        private ClassificationInfo _classificationInfo;
        /// <summary>
        /// Every collection starts empty so a new Document never hands out null lists. The data
        /// contract serializer does not run field initializers when it reads, so a field that is
        /// missing from the serialized data stays null.
        /// </summary>
        [DataMember]
        private Collection<DocumentImage> _rawImages = new Collection<DocumentImage>();
        [DataMember]
        private Collection<DocumentImage> _processedImages = new Collection<DocumentImage>();
        [DataMember]
        private Collection<Barcode> _barcodes = new Collection<Barcode>();
        [DataMember]
        private Collection<Detail> _mrzs = new Collection<Detail>();
        [DataMember]
        private Collection<Detail> _magStripes = new Collection<Detail>();
        [DataMember]
        private Collection<Detail> _documentDetails = new Collection<Detail>();
        [DataMember]
        private Collection<DocumentNumber> _documentNumbers = new Collection<DocumentNumber>();
        [DataMember]
        private Collection<Name> _names = new Collection<Name>();
        [DataMember]
        private Collection<Address> _addresses = new Collection<Address>();
        [DataMember]
        private Collection<DocumentSex> _sexes = new Collection<DocumentSex>();
        [DataMember]
        private Collection<DocumentDate> _datesOfBirth = new Collection<DocumentDate>();
        [DataMember]
        private Collection<DocumentDate> _expirationDates = new Collection<DocumentDate>();
        [DataMember]
        private Collection<DocumentDate> _issueDates = new Collection<DocumentDate>();
        /// <summary>
        /// Overall result of processing. It starts null and is set by whichever code evaluates the
        /// document.
        /// </summary>
        [DataMember]
        private DocumentResult _result;
        /// <summary>
        /// Outcomes of cross-matching and of authentication, data validation and verification
        /// tests, kept apart by test kind.
        /// </summary>
        [DataMember]
        private Collection<CrossMatch> _crossMatches = new Collection<CrossMatch>();
        [DataMember]
        private Collection<AuthenticationTest> _authenticationTests = new Collection<AuthenticationTest>();
        [DataMember]
        private Collection<DataValidationTest> _dataValidationTests = new Collection<DataValidationTest>();
        [DataMember]
        private Collection<VerificationTest> _dataVerificationTests = new Collection<VerificationTest>();
        /// <summary>
        /// Starts empty rather than null, so callers can append to Log without a null check.
        /// </summary>
        [DataMember]
        private string _log = string.Empty;

        /// <summary>
        /// Plain pass-through properties with no validation. A setter may store null.
        /// </summary>
        public ScannerInfo ScannerInfo
        {
            get { return _scannerInfo; }
            set { _scannerInfo = value; }
        }
        public ScanDetails ScanDetails
        {
            get { return _scanDetails; }
            set { _scanDetails = value; }
        }
        /// <summary>
        /// Getters return the live collection, so callers add items directly. A setter swaps in a
        /// whole new collection, and any earlier reference a caller holds stops tracking the
        /// document.
        /// </summary>
        public Collection<DocumentImage> RawImages
        {
            get { return _rawImages; }
            set { _rawImages = value; }
        }
        public Collection<DocumentImage> ProcessedImages
        {
            get { return _processedImages; }
            set { _processedImages = value; }
        }
        public Collection<Barcode> Barcodes
        {
            get { return _barcodes; }
            set { _barcodes = value; }
        }
        public Collection<Detail> Mrzs
        {
            get { return _mrzs; }
            set { _mrzs = value; }
        }
        public Collection<Detail> MagStripes
        {
            get { return _magStripes; }
            set { _magStripes = value; }
        }
        /// <summary>
        /// ClassificationInfo keeps no back-reference to this Document. Assigning the same instance
        /// to two documents shares it between them.
        /// </summary>
        public ClassificationInfo ClassificationInfo
        {
            get { return _classificationInfo; }
            set { _classificationInfo = value; }
        }
        public Collection<Detail> DocumentDetails
        {
            get { return _documentDetails; }
            set { _documentDetails = value; }
        }
        public Collection<DocumentNumber> DocumentNumbers
        {
            get { return _documentNumbers; }
            set { _documentNumbers = value; }
        }
        public Collection<Name> Names
        {
            get { return _names; }
            set { _names = value; }
        }
        public Collection<Address> Addresses
        {
            get { return _addresses; }
            set { _addresses = value; }
        }
        public Collection<DocumentSex> Sexes
        {
            get { return _sexes; }
            set { _sexes = value; }
        }
        public Collection<DocumentDate> DatesOfBirth
        {
            get { return _datesOfBirth; }
            set { _datesOfBirth = value; }
        }
        public Collection<DocumentDate> ExpirationDates
        {
            get { return _expirationDates; }
            set { _expirationDates = value; }
        }
        public Collection<DocumentDate> IssueDates
        {
            get { return _issueDates; }
            set { _issueDates = value; }
        }
        public DocumentResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
        public Collection<CrossMatch> CrossMatches
        {
            get { return _crossMatches; }
            set { _crossMatches = value; }
        }
        public Collection<AuthenticationTest> AuthenticationTests
        {
            get { return _authenticationTests; }
            set { _authenticationTests = value; }
        }
        public Collection<DataValidationTest> DataValidationTests
        {
            get { return _dataValidationTests; }
            set { _dataValidationTests = value; }
        }
        /// <summary>
        /// Backed by the VerificationTest collection, although the property is named
        /// DataVerificationTests.
        /// </summary>
        public Collection<VerificationTest> DataVerificationTests
        {
            get { return _dataVerificationTests; }
            set { _dataVerificationTests = value; }
        }
        /// <summary>
        /// Setting Log replaces the whole text. To add to it, concatenate onto the current value.
        /// </summary>
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
    }
}
