/*
 * Carries one named value read from a document, with its DataSource, raw region bytes, optional
 * language and where it sits on a source image. Barcode derives from it, and Document keeps Detail
 * lists for machine-readable zones, magnetic stripes and other document details.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Engine.SDK.UnifiedIdentificationDocument.Enums;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes
{
    [Serializable, DataContract(IsReference = true)]
    public class Detail
    {
        [DataMember]
        public DataSource DataSource { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public byte[] RegionData { get; set; }
        /// <summary>
        /// Points at a DocumentImage object. With IsReference = true, an image shared with another
        /// Detail or a Document image list is serialized only once.
        /// </summary>
        [DataMember]
        public DocumentImage SourceImage { get; set; }
        /// <summary>
        /// Rectangle is a value type, so an unset region reads as an empty rectangle at 0,0, not
        /// null.
        /// </summary>
        [DataMember]
        public Rectangle ImageRectangle { get; set; }
        [DataMember]
        public string Language { get; set; }

        public Detail() {}

        /// <summary>
        /// Language is optional and defaults to an empty string rather than null when the caller
        /// omits it.
        /// </summary>
        public Detail(DataSource dataSource, string name, string value, byte[] regionData, Rectangle imageRectangle, DocumentImage sourceImage, string language = "")
        {
            DataSource = dataSource;
            Name = name;
            Value = value;
            RegionData = regionData;
            ImageRectangle = imageRectangle;
            SourceImage = sourceImage;
            Language = language;
        }
    }
}
