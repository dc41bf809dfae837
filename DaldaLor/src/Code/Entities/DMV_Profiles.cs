/*
 * Holds one person profile of the kind listed in DMVModel.Profiles, with name, birth, address,
 * record and photo fields and a nested license match result. FNameConverter trims a first name
 * that holds spaces down to its first word.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace DaldaLor.Code.Entities
{
    public class DMV_Profiles
    {
        public string InternalId { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string DateOfBirths { get; set; }
        public string Sex { get; set; }
        public string Address { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string County { get; set; }
        public string Convictiontype { get; set; }
        public string Aliases { get; set; }
        public string Offenses { get; set; }
        public string PhotoUrl { get; set; }
        public string Source { get; set; }
        public string VerificationResult { get; set; }
        public DMV_DriverLicenseVerificationResult DriverLicenseVerificationResult { get; set; }

        /// <summary>
        /// Needs FirstName to be non-null, since calling Split on null throws a
        /// NullReferenceException.
        /// </summary>
        public void FNameConverter()
        {
            // convert the contents of FirstName into a list delimited by spaces
            List<string> splitNames = new List<string>();
            splitNames.AddRange(this.FirstName.Split(' '));

            List<string> matchKeys = new List<string>();

            foreach (string name in splitNames)
            {
                // Every piece contains itself, so this test is always true and every piece is
                // added, which makes matchKeys.Count equal the number of space-separated pieces.
                if (splitNames.Any(keyword => name.Contains(keyword)))
                {
                    matchKeys.Add(name);
                }
            }

            if (matchKeys.Count > 1)
            {
                // Example: "Mary Ann" splits into two pieces, so FirstName becomes "Mary", while
                // "John" stays unchanged; a leading space, as in " John", leaves an empty first
                // piece and so an empty FirstName.
                this.FirstName = this.FirstName.Split()[0];
            }
        }
    }
}
