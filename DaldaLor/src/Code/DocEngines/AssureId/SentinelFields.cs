/*
 * Holds document field names as public strings on a ZenvilixFields subclass. Field lookups compare
 * names exactly and case-sensitively, so each value must match the engine's field name character
 * for character.
 */
namespace DaldaLor.Code.DocEngines.AssureId
{
    public class SentinelFields : ZenvilixFields
    {
        public string DocumentClassCode = "Document Class Code";
        public string DocumentClassName = "Document Class Name";
        public string DocumentNumber = "Document Number";
        public string IssuingStateName = "Issuing State Name";
        public string IssuingStateCode = "Issuing State Code";
        public string Surname = "Surname";
        public string FirstName = "First Name";
        public string GivenName = "Given Name";
        /// <summary>
        /// When these fields serve as UVFields, this name is read from the document timestamp
        /// rather than from a field.
        /// </summary>
        public string TransactionDate = "Transaction Date";
        public string TransactionTime = "Transaction Time";
        public string TextLiteral = "Custom Text";
        public string IssueDate = "Issue Date";
        public string ExpirationDate = "Expiration Date";
        public string DateOfBirth = "Birth Date";
        public string Weight = "Weight";
        public string AddressLine1 = "Address Line 1";
        public string AddressCity = "Address City";
        public string AddressState = "Address State";
        public string AddressPostalCode = "Address Postal Code";
        public string Sex = "Sex";
        public string EyeColor = "Eye Color";
        public string HairColor = "Hair Color";
        public string Height = "Height";
        /// <summary>
        /// When these fields serve as UVFields, GetFieldValue answers this name with the overridden
        /// result instead of a field lookup.
        /// </summary>
        public string Result = "Result";
        public string TransactionTypeName = "TransactionTypeName";
    }
}
