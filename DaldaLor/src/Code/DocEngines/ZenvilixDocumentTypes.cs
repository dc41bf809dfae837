using AssureTec.AssureID.SDK.TransactionDocument;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DaldaLor.Code.DocEngines.Drarimex;

namespace DaldaLor.Code.DocEngines
{
    /// <summary>
    /// A present document regoin, expressed as a name and an bitmap (clone of the actual region in case
    /// the source can modify it or dispose of it)
    /// </summary>
    public class ZenvilixDocRegion
    {
        /// <summary>
        /// Constructor that creats an instance from a source AcuantRegion. The bitmap is cloned
        /// so source instance can be disposed of.
        /// </summary>
        /// <param name="AcuantRegion"></param>
        public ZenvilixDocRegion(DocumentRegion AcuantRegion)
        {
            // The name is copied as it stands; only the bitmap is cloned.
            Name = AcuantRegion.Name;
            // The clone keeps this region's image valid after the source region is disposed of or
            // its bitmap changes.
            Bitmap = (Bitmap)AcuantRegion.Bitmap.Clone();
        }

        /// <summary>
        /// Constructor that creats an instance from a source Drarimex detail. The bitmap is converted
        /// from the detail's source image.
        /// </summary>
        /// <param name="DrarimexDetail"></param>
        public ZenvilixDocRegion(Engine.SDK.UnifiedIdentificationDocument.Classes.Detail DrarimexDetail)
        {
            Name = DrarimexDetail.Name;
            // The bitmap is null when the detail's source image holds no bytes.
            Bitmap = DrarimexDetail.SourceImage.ToBitmap();
        }

        public string Name { get; set; }
        public Bitmap Bitmap { get; }
    }

    /// <summary>
    /// Map of Acuant field extract fieldName/Value pairs
    /// </summary>
    public class ZenvilixFields
    {
        // Field symbol constants
        public virtual string DocumentClassCode { get { return "Document Class Code"; } }
        /// <summary>
        /// Each property returns a fixed field name. IsField compares names ignoring case, so a
        /// subclass that overrides one changes which names match.
        /// </summary>
        public virtual string DocumentClassName { get { return "Document Class Name"; } }
        public virtual string DocumentNumber { get { return "Document Number"; } }
        public virtual string IssuingStateName { get { return "Issuing State Name"; } }
        public virtual string IssuingStateCode { get { return "Issuing State Code"; } }
        public virtual string Surname { get { return "Surname"; } }
        public virtual string FirstName { get { return "First Name"; } }
        public virtual string FullName { get { return "Full Name"; } }
        public virtual string GivenName { get { return "Given Name"; } }
        public virtual string TransactionDate { get { return "Transaction Date"; } }
        public virtual string TransactionTime { get { return "Transaction Time"; } }
        /// <summary>
        /// TextLiteral is not in _FIELDS, so IsField returns false for "Custom Text".
        /// </summary>
        public virtual string TextLiteral { get { return "Custom Text"; } }
        public virtual string IssueDate { get { return "Issue Date"; } }
        public virtual string ExpirationDate { get { return "Expiration Date"; } }
        public virtual string DateOfBirth { get { return "Birth Date"; } }
        public virtual string Weight { get { return "Weight"; } }
        public virtual string AddressLine1 { get { return "Address Line 1"; } }
        public virtual string AddressCity { get { return "Address City"; } }
        public virtual string AddressState { get { return "Address State"; } }
        public virtual string AddressPostalCode { get { return "Address Postal Code"; } }
        /// <summary>
        /// FullName, AddressCountry, ProvinceState, ZipCode and TextLiteral are not added to
        /// _FIELDS, so IsField never matches them here.
        /// </summary>
        public virtual string AddressCountry { get { return "Country"; } }
        public virtual string Sex { get { return "Sex"; } }
        public virtual string EyeColor { get { return "Eye Color"; } }
        public virtual string HairColor { get { return "Hair Color"; } }
        public virtual string Height { get { return "Height"; } }
        public virtual string Result { get { return "Result"; } }

        public virtual string TransactionTypeName { get { return "TransactionTypeName"; } }

        /// <summary>
        /// Not from Acaunt, from driver license scan data
        /// </summary>
        public virtual string ProvinceState { get { return "ProvinceState"; } }
        public virtual string ZipCode { get { return "ZipCode"; } }


        /// <summary>
        /// _FIELDS is public and mutable. The constructor replaces it, so this initial empty list
        /// is never the one in use.
        /// </summary>
        public List<string> _FIELDS = new List<string>();
        public Dictionary<string, string> fieldSynonyms = new Dictionary<string, string>();
        /// <summary>
        /// The virtual properties are read here in the constructor. An override in a subclass is
        /// already in effect at this point, but it must not rely on that subclass's own fields,
        /// because they are not yet set.
        /// </summary>
        public ZenvilixFields()
        {
            // Result comes first. The order only matters to code that walks this list; IsField
            // does not depend on it.
            _FIELDS = new List<string>() 
                {Result,
                DocumentClassCode,
                DocumentClassName,
                DocumentNumber,
                IssuingStateName,
                IssuingStateCode, 
                Surname,
                FirstName,
                GivenName,
                TransactionDate,
                TransactionTime,
                IssueDate,
                ExpirationDate,
                DateOfBirth,
                Weight,
                Height,
                AddressLine1,
                AddressCity,
                AddressState,
                AddressPostalCode,
                Sex,
                EyeColor,
                HairColor, TransactionTypeName };

            // FirstName and GivenName are mapped to each other in both directions, so a lookup on
            // either name finds the other.
            fieldSynonyms = new Dictionary<string, string>()
            {
                {FirstName, GivenName },
                {GivenName, FirstName }
            };
        }


        /// <summary>
        /// Matching ignores case, so "first name" matches FirstName. A null test throws a
        /// NullReferenceException at ToLower.
        /// </summary>
        public bool IsField(string test)
        {
            // Every field name is lowered on each call, so a call costs one pass over the whole
            // list.
            return _FIELDS.Select(f => f.ToLower()).Contains(test.ToLower());
        }

    }

    /// <summary>
    /// Describes the override to the supplied result, and the reasons why it might be overridden.
    /// </summary>
    public class ResultOverrideDescriptor
    {
        /// <summary>
        /// The value to overridden
        /// </summary>
        public PalidinAuthResult Result { get; set; }

        /// <summary>
        /// Name of the Zenvilix alert ("Expired ID")
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// who made the clasification (Zenvilix Rule In,  Zenvilix Rule Out, Optional Human Review)
        /// </summary>
        public string Disposition { get; set; }

        /// <summary>
        /// Why the indicator is there.. "The expiration date is in the past")
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// True if the Result value was overridden due to Zenvilix rule
        /// </summary>
        public bool isOverride { get; set; }

    }

}
