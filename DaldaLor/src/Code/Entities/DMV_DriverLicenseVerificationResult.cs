/*
 * Holds the per-field match results for one driver license check, covering document category, name
 * parts, dates, license number, address parts and sex code.
 */
namespace DaldaLor.Code.Entities
{
    public class DMV_DriverLicenseVerificationResult
    {
        /// <summary>
        /// Each flag is a nullable bool with three states: true for a match, false for no match,
        /// and null where no result was set.
        /// </summary>
        public bool? DocumentCategoryMatch { get; set; }
        /// <summary>
        /// Names come in exact, fuzzy primary and fuzzy alternate variants, so a name can fail the
        /// exact test and still match fuzzily.
        /// </summary>
        public bool? PersonLastNameExactMatch { get; set; }
        public bool? PersonLastNameFuzzyPrimaryMatch { get; set; }
        public bool? PersonLastNameFuzzyAlternateMatch { get; set; }
        public bool? PersonFirstNameExactMatch { get; set; }
        public bool? PersonFirstNameFuzzyPrimaryMatch { get; set; }
        public bool? PersonFirstNameFuzzyAlternateMatch { get; set; }
        public bool? PersonMiddleNameExactMatch { get; set; }
        public bool? PersonMiddleNameFuzzyPrimaryMatch { get; set; }
        public bool? PersonMiddleNameFuzzyAlternateMatch { get; set; }
        public bool? PersonMiddleInitialMatch { get; set; }
        public bool? PersonBirthDateMatch { get; set; }
        public bool? DriverLicenseIssueDateMatch { get; set; }
        public bool? DriverLicenseExpirationDateMatch { get; set; }
        public bool? DriverLicenseNumberMatch { get; set; }
        public bool? AddressLine1Match { get; set; }
        public bool? AddressLine2Match { get; set; }
        public bool? AddressCityMatch { get; set; }
        public bool? AddressStateCodeMatch { get; set; }
        /// <summary>
        /// ZIP5 and ZIP4 are separate flags, so the five-digit code can match while the four-digit
        /// extension does not.
        /// </summary>
        public bool? AddressZIP5Match { get; set; }
        public bool? AddressZIP4Match { get; set; }
        public bool? PersonSexCodeMatch { get; set; }
        public bool? AddressLine1FuzzyMatch { get; set; }
    }
}
