using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes.Tests
{
    /// <summary>
    /// This class is used when we dont know anything about the image which was returned as part of an Alert
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class Alert : TestBase
    {
        /// <summary>
        /// Image and ImageRectangle together identify the region the alert refers to.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DocumentImage Image { get; set; }

        [System.Runtime.Serialization.DataMember]
        public System.Drawing.Rectangle ImageRectangle { get; set; }

        public Alert() { }

        /// <summary>
        /// Name, description and result go to TestBase; only the image data is kept here.
        /// </summary>
        public Alert(string name, string description, Enums.TestResult result, DocumentImage image, System.Drawing.Rectangle imageRectangle) : base(name, description, result)
        {
            this.Image = image;
            this.ImageRectangle = imageRectangle;
        }
    }

    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class TestBase
    {
        /// <summary>
        /// Name and TestDescription carry the test identity and text; Description is still
        /// serialized so older readers keep receiving it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        /// <summary>
        /// This will be the same as TestDescription and is kept for backwards compatibility
        /// </summary>
        [Obsolete("Please use TestDescription instead")]
        [System.Runtime.Serialization.DataMember]
        public string Description { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string TestDescription { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Enums.TestResult Result { get; set; }

        public TestBase() { }
        
        /// <summary>
        /// The description argument is stored in TestDescription, and the obsolete Description is
        /// set from it as well.
        /// </summary>
        public TestBase(string name, string description, Enums.TestResult testResult)
        {
            this.Name = name;
            this.TestDescription = description;
            this.Description = description;
            this.Result = testResult;
        }
    }

    /// <summary>
    /// This class is used when Engine has authentication rules and can return AuthenticationTest as part of the alerts
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public sealed class AuthenticationTest : Alert
    {
        /// <summary>
        /// ReferenceImage holds raw bytes, while Image holds a DocumentImage.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public byte[] ReferenceImage { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Enums.AuthenticationTestType TestType { get; set; }

        public AuthenticationTest() { }

        public AuthenticationTest(string name, string description, Enums.TestResult result, DocumentImage image, System.Drawing.Rectangle imageRectangle, byte[] referenceImage, Enums.AuthenticationTestType testType) : base(name, description, result, image, imageRectangle)
        {
            this.ReferenceImage = referenceImage;
            this.TestType = testType;
        }
    }

    /// <summary>
    /// This class is used when Engine has cross match rules and can return CrossMatch as part of the alerts
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public sealed class CrossMatch : Alert
    {
        /// <summary>
        /// Field names the compared item; the two sources and values are kept in matching order,
        /// source 1 being the reference.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Field { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Enums.DataSource DataSource1 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public Enums.DataSource DataSource2 { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Source1Value { get; set; }

        [System.Runtime.Serialization.DataMember]
        public string Source2Value { get; set; }

        public CrossMatch() { }

        /// <param name="name">This is the name of the crossmatch test for which the alert is being raised</param>
        /// <param name="description">This is the description of the crossmatch test for which the alert is being raised</param>
        /// <param name="result">This is the result of the test which raised the alert</param>
        /// <param name="field">This is the name of the field which experienced a cross-match failure</param>
        /// <param name="dataSource1">This is the reference data source in a cross match test used to compare data from DataSource2 with</param>
        /// <param name="dataSource2">This is the Datasource the crossmatch fielkd was compared with.</param>
        /// <param name="source1Value">The value of the filed as read from the reference data source DataSource1</param>
        /// <param name="source2Value">The value of the filed as read from the secondary data source DataSource2</param>
        /// <param name="crossmatchRegion">The crossmatch region (PDF, MRZ, VIZ, MAG, etc.)</param>
        /// <param name="image">The region of the image which has the field which we are cross matching</param>
        public CrossMatch(string name, string description, Enums.TestResult result, string field, Enums.DataSource dataSource1, Enums.DataSource dataSource2, string source1Value, string source2Value, System.Drawing.Rectangle crossmatchRegion, DocumentImage image) : base(name, description, result, image, crossmatchRegion)
        {
            this.Field = field;
            this.DataSource1 = dataSource1;
            this.DataSource2 = dataSource2;
            this.Source1Value = source1Value;
            this.Source2Value = source2Value;
        }
    }

    /// <summary>
    /// This class is used when Engine has validation rules and can return DataValidationTest as part of the alerts
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public sealed class DataValidationTest : TestBase
    {
        /// <summary>
        /// Adds no members, so only the type tells it apart from other TestBase results.
        /// </summary>
        public DataValidationTest() { }

        public DataValidationTest(string name, string description, Enums.TestResult result) : base(name, description, result)
        { }
    }

    /// <summary>
    /// This class is only used when we know that Engine has generated all the images and so there will be extra information in the alerts.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public sealed class VerificationTest : Alert
    {
        /// <summary>
        /// Same bytes role as in AuthenticationTest, but without a test type.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public byte[] ReferenceImage { get; set; }

        public VerificationTest() { }

        public VerificationTest(string name, string description, Enums.TestResult result, DocumentImage image, System.Drawing.Rectangle imageRectangle, byte[] referenceImage) : base(name, description, result, image, imageRectangle)
        {
            this.ReferenceImage = referenceImage;
        }
    }
}
