/*
 * Maps each field of ZenvilixFields to a fixed text label by overriding every property shown with
 * a getter-only property set to a constant string. Callers read the labels through the base type,
 * so no other logic or state is involved.
 */
namespace DaldaLor.Code.DocEngines.Drarimex
{
    /// <summary>
    /// The labels do not always follow the property names. Surname gives "Last Name", DateOfBirth
    /// gives "Birth Date", TextLiteral gives "Custom Text" and AddressLine1 gives "Address1". Some
    /// labels contain spaces and others do not: ZipCode gives "Zip Code", but AddressPostalCode
    /// gives "PostalCode" and ProvinceState gives "StateProvince". Compare label strings exactly as
    /// written here. Each value comes from its initializer when an instance is created, and no
    /// setter can change it afterwards.
    /// </summary>
    public class DrarimexFields : ZenvilixFields
    {
        #region Static Fields


        /// <inheritdoc/>
        public override string DocumentClassCode { get; } = "Document Class Code";
        /// <inheritdoc/>
        public override string DocumentClassName { get; } = "Document Class Name";
        /// <inheritdoc/>
        public override string DocumentNumber { get; } = "Document Number";
        /// <inheritdoc/>
        public override string IssuingStateName { get; } = "Issuing State Name";
        /// <inheritdoc/>
        public override string IssuingStateCode { get; } = "Issuing State Code";
        /// <inheritdoc/>
        public override string Surname { get; } = "Last Name";
        /// <inheritdoc/>
        public override string FirstName { get; } = "First Name";
        /// <inheritdoc/>
        public override string GivenName { get; } = "Given Name";
        /// <inheritdoc/>
        public override string FullName { get; } = "Full Name";
        /// <inheritdoc/>
        public override string TransactionDate { get; } = "Transaction Date";
        /// <inheritdoc/>
        public override string TransactionTime { get; } = "Transaction Time";
        /// <inheritdoc/>
        public override string TextLiteral { get; } = "Custom Text";
        /// <inheritdoc/>
        public override string IssueDate { get; } = "Issue Date";
        /// <inheritdoc/>
        public override string ExpirationDate { get; } = "Expiration Date";
        /// <inheritdoc/>
        public override string DateOfBirth { get; } = "Birth Date";
        /// <inheritdoc/>
        public override string Weight { get; } = "Weight";
        /// <inheritdoc/>
        public override string AddressLine1 { get; } = "Address1";
        /// <inheritdoc/>
        public override string AddressCity { get; } = "City";
        /// <inheritdoc/>
        public override string AddressState { get; } = "State";
        /// <inheritdoc/>
        public override string ProvinceState { get; } = "StateProvince";
        /// <inheritdoc/>
        public override string AddressCountry { get; } = "Country";
        /// <inheritdoc/>
        public override string AddressPostalCode { get; } = "PostalCode";
        /// <inheritdoc/>
        public override string ZipCode { get; } = "Zip Code";
        /// <inheritdoc/>
        public override string Sex { get; } = "Sex";
        /// <inheritdoc/>
        public override string EyeColor { get; } = "Eye Color";
        /// <inheritdoc/>
        public override string HairColor { get; } = "Hair Color";
        /// <inheritdoc/>
        public override string Height { get; } = "Height";
        /// <inheritdoc/>
        public override string Result { get; } = "Result";
        /// <inheritdoc/>
        public override string TransactionTypeName { get; } = "TransactionTypeName";
        #endregion
    }
}
